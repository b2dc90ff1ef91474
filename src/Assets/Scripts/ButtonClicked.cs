/*
 * Fades groups of on-screen objects out and back in when their icon is clicked. On the Fire1 press
 * it raycasts from the mouse and matches the hit collider's name against seven fixed names, each
 * tied to one group. Every group has its own alpha and a pair of phase flags. The Max flag drives
 * the fade-out, and reaching zero hands over to the Min flag, which drives the fade-in until the
 * alpha passes one and both flags clear. Update writes each alpha into the white tint of the
 * group's renderers every frame, even while the group is idle.
 */
using UnityEngine;

public class ButtonClicked : MonoBehaviour
{
    /// <summary>
    /// Current alpha of the Drink group, kept in 0..1 by the clamps in Update and reset to 1 in
    /// Start.
    /// </summary>
    public float mTransperanceD;
    /// <summary>
    /// True while the Drink group is fading out; set by a click on "Drink", cleared when alpha
    /// drops below zero or passes one.
    /// </summary>
    public bool howManyTRMaxD = false;
    /// <summary>
    /// True while the Drink group is fading back in; set when the fade-out bottoms out, cleared by
    /// a new click or when alpha passes one.
    /// </summary>
    public bool howManyTRMinD = false;
    public GameObject mDrink1;
    public GameObject mDrink2;
    public GameObject mDrink3;

    /// <summary>
    /// Eat group state, driven by clicks on "Eat" with the same rules as the Drink fields.
    /// </summary>
    public float mTransperanceE;
    public bool howManyTRMaxE = false;
    public bool howManyTRMinE = false;
    public GameObject mEat1;
    public GameObject mEat2;
    public GameObject mEat3;

    /// <summary>
    /// Fun group state, driven by clicks on the collider named "Smile".
    /// </summary>
    public float mTransperanceF;
    public bool howManyTRMaxF = false;
    public bool howManyTRMinF = false;
    public GameObject mFun1;
    public GameObject mFun2;
    public GameObject mFun3;

    /// <summary>
    /// Sleep group state, driven by clicks on "Sleep".
    /// </summary>
    public float mTransperanceS;
    public bool howManyTRMaxS = false;
    public bool howManyTRMinS = false;
    public GameObject mSleep1;
    public GameObject mSleep2;
    public GameObject mSleep3;

    /// <summary>
    /// Shop group state, driven by clicks on "ShopIcon"; this group has two objects.
    /// </summary>
    public float mTransperanceShop;
    public bool howManyTRMaxShop = false;
    public bool howManyTRMinShop = false;
    public GameObject mShop1;
    public GameObject mShop2;

    /// <summary>
    /// Milk group state, driven by clicks on "MilkBaloon" and applied to six objects.
    /// </summary>
    public float mTransperanceM;
    public bool howManyTRMaxM = false;
    public bool howManyTRMinM = false;
    public GameObject milk1;
    public GameObject milk2;
    public GameObject milk3;
    public GameObject milk4;
    public GameObject milk5;
    public GameObject milk6;

    /// <summary>
    /// State for the single object driven by clicks on "SponsoredVideo".
    /// </summary>
    public float mTransperanceSV;
    public bool howManyTRMaxSV = false;
    public bool howManyTRMinSV = false;
    public GameObject SV;

    // Use this for initialization
    void Start()
    {
        // Every group starts fully opaque and idle, whatever alpha the Inspector holds.
        mTransperanceE = 1;
        mTransperanceD = 1;
        mTransperanceF = 1;
        mTransperanceS = 1;
        mTransperanceShop = 1;
        mTransperanceM = 1;
        mTransperanceSV = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // GetButtonDown is true only on the frame of the press, so holding the button does not
        // retrigger a fade.
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // hit.collider.name is the name of the GameObject carrying the collider, so scene
            // objects must keep these exact names for clicks to register.
            if (Physics.Raycast(ray, out hit))
            {
                // A click is ignored while the group is already fading out; a click during the
                // fade-in clears Min and restarts the fade-out from the current alpha rather than
                // from one.
                if (hit.collider.name.Equals("Drink") && howManyTRMaxD == false)
                {
                    howManyTRMaxD = true;
                    howManyTRMinD = false;
                }
            }
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("Eat") && howManyTRMaxE == false)
                {
                    howManyTRMaxE = true;
                    howManyTRMinE = false;
                }
            }
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("Smile") && howManyTRMaxF == false)
                {
                    howManyTRMaxF = true;
                    howManyTRMinF = false;
                }
            }
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("Sleep") && howManyTRMaxS == false)
                {
                    howManyTRMaxS = true;
                    howManyTRMinS = false;
                }
            }
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("ShopIcon") && howManyTRMaxShop == false)
                {
                    howManyTRMaxShop = true;
                    howManyTRMinShop = false;
                }
            }
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("MilkBaloon") && howManyTRMaxM == false)
                {
                    howManyTRMaxM = true;
                    howManyTRMinM = false;
                }
            }
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("SponsoredVideo") && howManyTRMaxSV == false)
                {
                    howManyTRMaxSV = true;
                    howManyTRMinSV = false;
                }
            }
        }

        // fade action
        if (howManyTRMaxD && !howManyTRMinD)
        {
            // The step is a fixed 0.1 per frame, not scaled by Time.deltaTime, so speed depends on
            // frame rate: from 1 the alpha falls below zero after roughly ten frames.
            mTransperanceD = mTransperanceD - 0.1f;
        }
        // Fade-in also moves 0.1 per frame, so a full out-and-back cycle takes around twenty
        // frames, about a third of a second at 60 fps.
        if (howManyTRMinD)
        {
            mTransperanceD = mTransperanceD + 0.1f;
        }
        // Passing one ends the cycle: alpha is clamped and both flags clear, leaving the group
        // idle until the next click.
        if (mTransperanceD > 1)
        {
            mTransperanceD = 1;
            howManyTRMaxD = false;
            howManyTRMinD = false;
        }
        // Dropping below zero is the turning point: the clamp holds the group fully transparent
        // for this frame, and setting Min makes the next frame start the fade-in.
        if (mTransperanceD < 0)
        {
            mTransperanceD = 0;
            howManyTRMaxD = false;
            howManyTRMinD = true;
        }
        // Assigning through Renderer.material gives each renderer its own material instance, so
        // only these objects change, not others sharing the material.
        mDrink1.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceD);
        mDrink2.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceD);
        mDrink3.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceD);
        // fade action
        if (howManyTRMaxE && !howManyTRMinE)
        {
            // The Eat, Fun, Sleep, Shop, Milk and SponsoredVideo blocks below repeat the Drink
            // cycle step for step with their own fields.
            mTransperanceE = mTransperanceE - 0.1f;
        }
        if (howManyTRMinE)
        {
            mTransperanceE = mTransperanceE + 0.1f;
        }
        if (mTransperanceE > 1)
        {
            mTransperanceE = 1;
            howManyTRMaxE = false;
            howManyTRMinE = false;
        }
        if (mTransperanceE < 0)
        {
            mTransperanceE = 0;
            howManyTRMaxE = false;
            howManyTRMinE = true;
        }
        mEat1.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceE);
        mEat2.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceE);
        mEat3.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceE);

        // fade action
        if (howManyTRMaxF && !howManyTRMinF)
        {
            mTransperanceF = mTransperanceF - 0.1f;
        }
        if (howManyTRMinF)
        {
            mTransperanceF = mTransperanceF + 0.1f;
        }
        if (mTransperanceF > 1)
        {
            mTransperanceF = 1;
            howManyTRMaxF = false;
            howManyTRMinF = false;
        }
        if (mTransperanceF < 0)
        {
            mTransperanceF = 0;
            howManyTRMaxF = false;
            howManyTRMinF = true;
        }
        mFun1.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceF);
        mFun2.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceF);
        mFun3.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceF);
        // fade action
        if (howManyTRMaxS && !howManyTRMinS)
        {
            mTransperanceS = mTransperanceS - 0.1f;
        }
        if (howManyTRMinS)
        {
            mTransperanceS = mTransperanceS + 0.1f;
        }
        if (mTransperanceS > 1)
        {
            mTransperanceS = 1;
            howManyTRMaxS = false;
            howManyTRMinS = false;
        }
        if (mTransperanceS < 0)
        {
            mTransperanceS = 0;
            howManyTRMaxS = false;
            howManyTRMinS = true;
        }
        mSleep1.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceS);
        mSleep2.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceS);
        mSleep3.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceS);

        // fade action
        if (howManyTRMaxShop && !howManyTRMinShop)
        {
            mTransperanceShop = mTransperanceShop - 0.1f;
        }
        if (howManyTRMinShop)
        {
            mTransperanceShop = mTransperanceShop + 0.1f;
        }
        if (mTransperanceShop > 1)
        {
            mTransperanceShop = 1;
            howManyTRMaxShop = false;
            howManyTRMinShop = false;
        }
        if (mTransperanceShop < 0)
        {
            mTransperanceShop = 0;
            howManyTRMaxShop = false;
            howManyTRMinShop = true;
        }
        mShop1.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceShop);
        mShop2.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceShop);
        // fade action
        if (howManyTRMaxM && !howManyTRMinM)
        {
            mTransperanceM = mTransperanceM - 0.1f;
        }
        if (howManyTRMinM)
        {
            mTransperanceM = mTransperanceM + 0.1f;
        }
        if (mTransperanceM > 1)
        {
            mTransperanceM = 1;
            howManyTRMaxM = false;
            howManyTRMinM = false;
        }
        if (mTransperanceM < 0)
        {
            mTransperanceM = 0;
            howManyTRMaxM = false;
            howManyTRMinM = true;
        }
        // All six Milk objects take the one alpha, so they always fade together.
        milk1.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceM);
        milk2.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceM);
        milk3.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceM);
        milk4.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceM);
        milk5.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceM);
        milk6.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceM);

        if (howManyTRMaxSV && !howManyTRMinSV)
        {
            mTransperanceSV = mTransperanceSV - 0.1f;
        }
        if (howManyTRMinSV)
        {
            mTransperanceSV = mTransperanceSV + 0.1f;
        }
        if (mTransperanceSV > 1)
        {
            mTransperanceSV = 1;
            howManyTRMaxSV = false;
            howManyTRMinSV = false;
        }
        if (mTransperanceSV < 0)
        {
            mTransperanceSV = 0;
            howManyTRMaxSV = false;
            howManyTRMinSV = true;
        }
        SV.GetComponent<Renderer>().material.color = new Color(1, 1, 1, mTransperanceSV);
    }
}
