/*
 * Each frame, sets this renderer's texture from the CowLevel pref when it equals one of fourteen
 * listed levels: 2, 5 and 11 give Chicken, Pig and Horse; 8 to 80 in steps of 8 give m1 to m10;
 * and 99 gives m11.
 */
using UnityEngine;

public class LevelFormUnlicked : MonoBehaviour {
	
	public Texture2D Chicken;
	public Texture2D Pig;
	public Texture2D Horse;
	public Texture2D m1;
    public Texture2D m2;
    public Texture2D m3;
    public Texture2D m4;
    public Texture2D m5;
    public Texture2D m6;
    public Texture2D m7;
    public Texture2D m8;
    public Texture2D m9;
    public Texture2D m10;
    public Texture2D m11;

    void Update ()
    {
        // An unlisted level matches no line and leaves the texture unchanged. For example, after
        // level 2 a level of 3 keeps Chicken while this component lives, but a freshly loaded
        // scene at level 3 shows the material's assigned texture.
        if(PlayerPrefs.GetInt("CowLevel") == 2) this.GetComponent<Renderer>().material.mainTexture = Chicken;
		if(PlayerPrefs.GetInt("CowLevel") == 5) this.GetComponent<Renderer>().material.mainTexture = Pig;
		if(PlayerPrefs.GetInt("CowLevel") == 11) this.GetComponent<Renderer>().material.mainTexture = Horse;
		if(PlayerPrefs.GetInt("CowLevel") == 8) this.GetComponent<Renderer>().material.mainTexture = m1;
        if(PlayerPrefs.GetInt("CowLevel") == 16) this.GetComponent<Renderer>().material.mainTexture = m2;
        if(PlayerPrefs.GetInt("CowLevel") == 24) this.GetComponent<Renderer>().material.mainTexture = m3;
        if(PlayerPrefs.GetInt("CowLevel") == 32) this.GetComponent<Renderer>().material.mainTexture = m4;
        if(PlayerPrefs.GetInt("CowLevel") == 40) this.GetComponent<Renderer>().material.mainTexture = m5;
        if(PlayerPrefs.GetInt("CowLevel") == 48) this.GetComponent<Renderer>().material.mainTexture = m6;
        if(PlayerPrefs.GetInt("CowLevel") == 56) this.GetComponent<Renderer>().material.mainTexture = m7;
        if(PlayerPrefs.GetInt("CowLevel") == 64) this.GetComponent<Renderer>().material.mainTexture = m8;
        if(PlayerPrefs.GetInt("CowLevel") == 72) this.GetComponent<Renderer>().material.mainTexture = m9;
        if(PlayerPrefs.GetInt("CowLevel") == 80) this.GetComponent<Renderer>().material.mainTexture = m10;
        if(PlayerPrefs.GetInt("CowLevel") == 99) this.GetComponent<Renderer>().material.mainTexture = m11;
     }
}
