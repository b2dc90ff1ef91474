/*
 * Shows the saved milk percentage as text and picks one of seventeen bar textures for mProgressBar
 * by bands, mostly 5 points wide. Each frame it reads MilkProgressBar from PlayerPrefs, clamps it,
 * chooses a texture and advances a one-time fade-in of the text.
 */
using UnityEngine;

public class MilkProgress : MonoBehaviour {

    public int mMilkPrgoress;
    public GameObject mProgressBar;
    public float mTransperance;
    public bool howManyMilkMax;

    public Texture2D mT0;
    public Texture2D mT4;
    public Texture2D mT5;
    public Texture2D mT6;
    public Texture2D mT7;
    public Texture2D mT8;
    public Texture2D mT9;
    public Texture2D mT10;
    public Texture2D mT11;
    public Texture2D mT12;
    public Texture2D mT13;
    public Texture2D mT14;
    public Texture2D mT15;
    public Texture2D mT16;
    public Texture2D mT17;
    public Texture2D mT18;
    public Texture2D mT19;

    void Start () {
        howManyMilkMax = true;
    }
	
	// Update is called once per frame
	void Update () {
        // Read fresh every frame. The clamp below changes only the shown value and texture, never
        // the stored pref.
        mMilkPrgoress = PlayerPrefs.GetInt("MilkProgressBar");

        // ogranichitel milk
        if (mMilkPrgoress > 100) { mMilkPrgoress = 100; }
        if (mMilkPrgoress < 0) { mMilkPrgoress = 0; }

        // stadii molochnogo progressa
        if (mMilkPrgoress > 90) 
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT19;
        }
        // Integer bands are 91-100 for mT19, 86-90 for mT18, then 5-wide bands down to 21-25 for
        // mT5. For example, 47 passes only the >45 and <51 test and gets mT10. For whole numbers
        // the bands do not overlap, so a single texture assignment runs per frame.
        if (mMilkPrgoress > 85 && mMilkPrgoress < 91)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT18;
        }
        if (mMilkPrgoress > 80 && mMilkPrgoress < 86)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT17;
        }
        if (mMilkPrgoress > 75 && mMilkPrgoress < 81)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT16;
        }
        if (mMilkPrgoress > 70 && mMilkPrgoress < 76)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT15;
        }
        if (mMilkPrgoress > 65 && mMilkPrgoress < 71)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT14;
        }
        if (mMilkPrgoress > 60 && mMilkPrgoress < 66)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT13;
        }
        if (mMilkPrgoress > 55 && mMilkPrgoress < 61)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT12;
        }
        if (mMilkPrgoress > 50 && mMilkPrgoress < 56)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT11;
        }
        if (mMilkPrgoress > 45 && mMilkPrgoress < 51)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT10;
        }
        if (mMilkPrgoress > 40 && mMilkPrgoress < 46)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT9;
        }
        if (mMilkPrgoress > 35 && mMilkPrgoress < 41)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT8;
        }
        if (mMilkPrgoress > 30 && mMilkPrgoress < 36)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT7;
        }
        if (mMilkPrgoress > 25 && mMilkPrgoress < 31)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT6;
        }
        if (mMilkPrgoress > 20 && mMilkPrgoress < 26)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT5;
        }
        // The lowest textured band covers six values, 15 to 20, one more than the bands above it.
        if (mMilkPrgoress > 14 && mMilkPrgoress < 21)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT4;
        }
        // Below 15, including a clamped 0, the bar shows mT0.
        if (mMilkPrgoress < 15)
        {
            mProgressBar.GetComponent<Renderer>().material.mainTexture = mT0;
        }

        // Fades the text in once. Alpha rises 0.01 per frame, and howManyMilkMax clears after
        // alpha passes 1, roughly 100 frames after Start. There is no fade-out, so alpha then
        // stays just above 1.
        if (howManyMilkMax)
        {
            mTransperance += 0.01f;
        }
        if (mTransperance > 1)
        {
            howManyMilkMax = false;
        }

        // The text uses the clamped value, so a stored 130 shows as 100%.
        gameObject.GetComponent<TextMesh>().text = mMilkPrgoress + "%";
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, mTransperance);
    }
}
