/*
 * Each frame, mirrors EatProgress.ShadowProgress as a percentage in this TextMesh, with
 * mTransperance as the white material's alpha.
 */
using UnityEngine;

// 배고픔
public class Eat : MonoBehaviour {



    public EatProgress EatProgress; // 포만감 지속도:수치


    void Update()
    {
        gameObject.GetComponent<TextMesh>().text = EatProgress.ShadowProgress + "%";

        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, EatProgress.mTransperance);


    }
}
