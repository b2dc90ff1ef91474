/*
 * Each frame, shows LevelProgress.ShadowProgress as an "XP: n%" label and fades it with
 * mTransperance as the alpha.
 */
using UnityEngine;

// 레벨
public class LevelP : MonoBehaviour {



    public LevelProgress LevelProgress; // 레벨 지속도:수치


    void Update()
    {
        gameObject.GetComponent<TextMesh>().text = "XP: " + LevelProgress.ShadowProgress + "%";

        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, LevelProgress.mTransperance);


    }
}
