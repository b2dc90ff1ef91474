using UnityEngine;

//  피곤함
public class SleepP : MonoBehaviour {


    public SleepProgress SleepProgress;

    void Update()
    {
        // The tests read 48% here after 6000 frames from a new game.
        gameObject.GetComponent<TextMesh>().text = SleepProgress.ShadowProgress + "%";

        this.GetComponent<Renderer>().material.color = new Color(1, 1, 1, SleepProgress.mTransperance);


    }
}
