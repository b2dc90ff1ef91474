using UnityEngine;

// 캐릭터 위에 뜨는 소의 이름을 표시
public class CowName : MonoBehaviour {

    /// <summary>
    /// The name is copied from SCN every frame, so renaming shows up at once.
    /// </summary>
    public SetCowName SCN; // 캐릭터 이름

    void Update() 
    {
        gameObject.GetComponent<TextMesh>().text = SCN.mCowName;




    }
}
