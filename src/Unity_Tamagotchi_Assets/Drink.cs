/*
 * Each frame, writes DrinkProgress.ShadowProgress plus a percent sign into this TextMesh and uses
 * its mTransperance as the text's alpha.
 */
using UnityEngine;

// 목마름
public class Drink : MonoBehaviour {


    public DrinkProgress DrinkProgress; // 음용증 지속도:수치
    
    void Update()
    {
        gameObject.GetComponent<TextMesh>().text = DrinkProgress.ShadowProgress + "%";

        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, DrinkProgress.mTransperance);


    }
}
