using UnityEngine;

// 즐거움
public class SmileP : MonoBehaviour {



    public FunProgress FunProgress; 
    

    void Update()
    {
        // Reads 28% after 6000 frames of a new game in the tests.
        gameObject.GetComponent<TextMesh>().text = FunProgress.ShadowProgress + "%";

        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, FunProgress.mTransperance);


    }
}
