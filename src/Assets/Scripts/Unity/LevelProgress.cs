/*
 * Shows the cow's XP percentage on a TextMesh and fades that text and mBar in and out together
 * through their material alpha. howManyXPMax drives the fade-in and howManyXPMin the fade-out.
 * Alpha moves 0.01 per frame, so each leg takes about 100 frames.
 */
using UnityEngine;

public class LevelProgress : MonoBehaviour {

    public int mXPPrgoress;
    public GameObject mBar;
    public float mTransperance;
    public bool howManyXPMax;
    public bool howManyXPMin;
    public int ShadowProgress;

    public CowLevel CowLevel;

    void Start () {
        // Begins with a fade-in, so the label appears once on load and then fades away.
        howManyXPMax = true;
    }

    void Update()
    {
        mXPPrgoress = CowLevel.levelXP;
        ShadowProgress = mXPPrgoress;       
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            // A tap on the LevelXPprogress collider restarts the fade only when it is not already
            // fading in. During a fade-out it reverses from the current alpha.
            if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("LevelXPprogress") && !howManyXPMax)
            {
                howManyXPMax = true;
                howManyXPMin = false;
            }
        }
        if (howManyXPMax && !howManyXPMin)
        {
            mTransperance += 0.01f;
        }
        if (howManyXPMin)
        {
            mTransperance -= 0.01f;
        }
        if (mTransperance > 1)
        {
            howManyXPMax = false;
            howManyXPMin = true;
        }
        // Below 0 both flags clear and alpha stops changing until the next tap.
        if (mTransperance < 0)
        {
            howManyXPMax = false;
            howManyXPMin = false;           
        }

        gameObject.GetComponent<TextMesh>().text = "XP: " + mXPPrgoress + "%";
        GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, mTransperance);
        mBar.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, mTransperance);
    }
}
