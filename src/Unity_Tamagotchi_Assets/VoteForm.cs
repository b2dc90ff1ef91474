using UnityEngine;

// 평가 창: 게임에서 열리지 않음
public class VoteForm : MonoBehaviour {

    /// <summary>
    /// The class holds only this flag; it has no Start or Update.
    /// </summary>
    public bool isActivated;
}
