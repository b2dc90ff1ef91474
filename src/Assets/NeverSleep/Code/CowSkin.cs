/*
 * Every frame, reads the CowSkin pref and puts the matching texture on this renderer's material: 0
 * gives DefoutSkin, and 1 to 11 give Skin1 to Skin11.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CowSkin : MonoBehaviour {

	public Texture2D DefoutSkin;
    public Texture2D Skin1;
    public Texture2D Skin2;
    public Texture2D Skin3;
    public Texture2D Skin4;
    public Texture2D Skin5;
    public Texture2D Skin6;
    public Texture2D Skin7;
    public Texture2D Skin8;
    public Texture2D Skin9;
    public Texture2D Skin10;
    public Texture2D Skin11;

    void Update () 
	{
		// GetInt returns 0 for a missing key, so a fresh install shows DefoutSkin. A value outside
		// 0 to 11 matches no line and leaves the last texture in place. Renderer.material gives
		// this renderer its own material instance, so other objects that share the material are
		// unaffected.
		if(PlayerPrefs.GetInt("CowSkin") == 0) this.GetComponent<Renderer>().material.mainTexture = DefoutSkin;
		if(PlayerPrefs.GetInt("CowSkin") == 1) this.GetComponent<Renderer>().material.mainTexture = Skin1;
        if (PlayerPrefs.GetInt("CowSkin") == 2) this.GetComponent<Renderer>().material.mainTexture = Skin2;
        if (PlayerPrefs.GetInt("CowSkin") == 3) this.GetComponent<Renderer>().material.mainTexture = Skin3;
        if (PlayerPrefs.GetInt("CowSkin") == 4) this.GetComponent<Renderer>().material.mainTexture = Skin4;
        if (PlayerPrefs.GetInt("CowSkin") == 5) this.GetComponent<Renderer>().material.mainTexture = Skin5;
        if (PlayerPrefs.GetInt("CowSkin") == 6) this.GetComponent<Renderer>().material.mainTexture = Skin6;
        if (PlayerPrefs.GetInt("CowSkin") == 7) this.GetComponent<Renderer>().material.mainTexture = Skin7;
        if (PlayerPrefs.GetInt("CowSkin") == 8) this.GetComponent<Renderer>().material.mainTexture = Skin8;
        if (PlayerPrefs.GetInt("CowSkin") == 9) this.GetComponent<Renderer>().material.mainTexture = Skin9;
        if (PlayerPrefs.GetInt("CowSkin") == 10) this.GetComponent<Renderer>().material.mainTexture = Skin10;
        if (PlayerPrefs.GetInt("CowSkin") == 11) this.GetComponent<Renderer>().material.mainTexture = Skin11;
    }
}
