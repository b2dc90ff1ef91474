/*
 * Drives the cow's eating, drinking and milking reactions each frame from flags held by other
 * components and from PlayerPrefs keys. Eating and drinking start from
 * IncomingWaterFood.secondaryCount and the EatOrDrink key. Milking is driven by clicks while the
 * CowDuene key is 1: each hit on the collider named Vime plays the milking clip, advances the
 * bucket clip and drains milkProgress. A frame counter picks which of four milk meshes to show,
 * and after ten clicks the session ends, RC.MilkCount grows and the shadow is moved. milkProgress
 * is restored in Start and written back to PlayerPrefs at the end of every Update.
 */
using UnityEngine;

public class CowAnims : MonoBehaviour {

    public IncomingWaterFood IncomingWaterFood;
    public ResursesCount RC;
    public WaterFood WaterFood;
    public bool isEating = false;
    /// <summary>
    /// isOnce and isOnceSec let the set-pose and de-set-pose transitions fire once; this class only
    /// clears them, so replaying a transition needs another component to set them back.
    /// </summary>
    public bool isOnce = true;
    public bool isOnceSec = true;
    /// <summary>
    /// Blocks a new milking click until the cowDuene clip has finished while DishaneAnim.isMilking
    /// is true.
    /// </summary>
    bool isOnceThr = true;
    public bool isOnceFour = true;
    public GameObject milkBucket;
    public int milkCounter = 0;
    public DishaneAnim DishaneAnim;
    public GameObject Vime;
    public int milkProgress = 0;
    public bool Milking = false;
    /// <summary>
    /// Frames counted in the current milking spurt; it selects which MilkVime mesh is visible.
    /// </summary>
    public int MilkingCount = 0;
    public GameObject MilkVime1, MilkVime2, MilkVime3, MilkVime4;
    public int mTempMilk = 0;
    /// <summary>
    /// Frames left in which the last click keeps draining milkProgress.
    /// </summary>
    public int mMilkTimer = 0;

    public AudioClip milkOne;
    public AudioClip milkTwo;
    public AudioClip milkThree;
    int randomSound = 0;
    public AudioClip EatSound;
    public AudioClip DrinkSound;

    void Start()
    {
        // GetInt returns 0 for a missing key, so on the first run the saved bar is not read and
        // milkProgress keeps its inspector value.
        if (PlayerPrefs.GetInt("FirstStart") != 0)
        {
            milkProgress = PlayerPrefs.GetInt("MilkProgressBar");
        }
    }

	void Update () {

        //едим-пьём запускаем пререход

        if (IncomingWaterFood.secondaryCount == 1 && isOnce)
        {
            GetComponent<Animation>().Play("CowEatDrinkSetPose");
            isOnce = false;
        }

        //едим-пьём- перебиваем в зад переход

        if (WaterFood.mGoBack && isOnceSec)
        {
            GetComponent<Animation>().Stop("cowDrink");
            GetComponent<Animation>().Stop("cowEat");
            GetComponent<AudioSource>().Stop();
            GetComponent<Animation>().Play("CowEatDrinkDeSetPose");
            isOnceSec = false;
        }

        //едим пьём
        if(IncomingWaterFood.secondaryCount == 1 && isEating && !GetComponent<Animation>().IsPlaying("CowEatDrinkSetPose"))
        {
            if(PlayerPrefs.GetInt("EatOrDrink") == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(EatSound, 5f);
                GetComponent<Animation>().Play("cowEat");
                isEating = false;
            }

            if(PlayerPrefs.GetInt("EatOrDrink") == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(DrinkSound, 5f);
                GetComponent<Animation>().Play("cowDrink");
                isEating = false;
            }
        }

        if (Input.GetMouseButtonDown(MainPrefs.MOUSE_BUTTON_LEFT) && PlayerPrefs.GetInt("CowDuene") == 1 && isOnceThr)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Random.Range with int bounds excludes the upper bound, so randomSound is 0, 1 or 2,
            // one value per milking clip.
            randomSound = Random.Range(0, 3);

            if ((Physics.Raycast(ray, out hit)) && (hit.collider.name.Equals("Vime")) && !GetComponent<Animation>().IsPlaying("cowDuene"))
            {
                if (randomSound == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(milkOne, 5f);
                }

                if (randomSound == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(milkTwo, 5f);
                }

                if (randomSound == 2)
                {
                    GetComponent<AudioSource>().PlayOneShot(milkThree, 5f);
                }

                GetComponent<Animation>().Play("cowDuene");
                // Speeds are set after Play; the cow clip runs at 2.5 while the bucket fills at
                // 0.7.
                GetComponent<Animation>()["cowDuene"].speed = 2.5f;
                milkBucket.GetComponent<Animation>().Play("milkFull");
                milkBucket.GetComponent<Animation>()["milkFull"].speed = 0.7f;
                milkCounter++;
                // Each click starts five frames of drain, e.g. milkProgress 40 falls to 35 over
                // the next five Updates.
                mMilkTimer = 5;
                mTempMilk++;
                Milking = true;
                isOnceThr = false;
            }
        }

        //прогрессбар для доения
        
        if(milkProgress < 0)
        {
            milkProgress = 0;
        }
        //ограничение верхней границы шкалы доения
        if (milkProgress > 100)
        {
            milkProgress = 100;
        }
        

        if (milkCounter == 0)
        {
            MilkingCount = 0;
        }

        // Example: counts 0–5 show no mesh, 6–9 MilkVime1, 10–14 MilkVime2, 15–19 MilkVime3, 20–24
        // MilkVime4; at 25 the count resets and Milking stops, leaving MilkVime4 shown until the
        // next frame hides all four.
        if (Milking && milkCounter != 0)
        {
            MilkingCount ++;
        }

        if(mMilkTimer > 0)
        {
            mMilkTimer--;
            milkProgress--;
        }

        if(MilkingCount < 6)
        {
            MilkVime1.GetComponent<MeshRenderer>().enabled = false;
            MilkVime2.GetComponent<MeshRenderer>().enabled = false;
            MilkVime3.GetComponent<MeshRenderer>().enabled = false;
            MilkVime4.GetComponent<MeshRenderer>().enabled = false;
        }

        if(MilkingCount > 5 && MilkingCount < 10)
        {
            MilkVime1.GetComponent<MeshRenderer>().enabled = true;
            MilkVime2.GetComponent<MeshRenderer>().enabled = false;
            MilkVime3.GetComponent<MeshRenderer>().enabled = false;
            MilkVime4.GetComponent<MeshRenderer>().enabled = false;
        }

        if (MilkingCount > 9 && MilkingCount < 15)
        {
            MilkVime1.GetComponent<MeshRenderer>().enabled = false;
            MilkVime2.GetComponent<MeshRenderer>().enabled = true;
            MilkVime3.GetComponent<MeshRenderer>().enabled = false;
            MilkVime4.GetComponent<MeshRenderer>().enabled = false;
        }

        if (MilkingCount > 14 && MilkingCount < 20)
        {
            MilkVime1.GetComponent<MeshRenderer>().enabled = false;
            MilkVime2.GetComponent<MeshRenderer>().enabled = false;
            MilkVime3.GetComponent<MeshRenderer>().enabled = true;
            MilkVime4.GetComponent<MeshRenderer>().enabled = false;
        }

        if (MilkingCount > 19 && MilkingCount < 25)
        {
            MilkVime1.GetComponent<MeshRenderer>().enabled = false;
            MilkVime2.GetComponent<MeshRenderer>().enabled = false;
            MilkVime3.GetComponent<MeshRenderer>().enabled = false;
            MilkVime4.GetComponent<MeshRenderer>().enabled = true;
        }

        if (MilkingCount > 24)
        {
            MilkingCount = 0;
            Milking = false;
        }

        // When the cow clip ends during a milking session, the bucket clip is frozen where it
        // stands and another click is accepted.
        if (GetComponent<Animation>().IsPlaying("cowDuene") == false && DishaneAnim.isMilking)
        {
            milkBucket.GetComponent<Animation>()["milkFull"].speed = 0f;
            isOnceThr = true;
        }
        
        if(milkCounter > 9 && isOnceFour == true)
        {
            isOnceFour = false;
        }

        // The tenth counted click completes a session: one unit of milk is added, CowDuene goes to
        // 0 so objects running CowDuene move back, and the bucket clip is reset.
        if(milkCounter > 9)
        {
            RC.MilkCount ++;
            PlayerPrefs.SetInt("CowDuene", 0);
            milkBucket.GetComponent<Animation>().Rewind("milkFull");
            DishaneAnim.isMilking = false;
            milkCounter = 0;
            GameObject.Find(MainPrefs.COW_SHADOW).GetComponent<CowShadow>().StartCoroutineMoveShadowUp();
        }

        //program complited

        if (milkProgress < 1)
        {
            PlayerPrefs.SetInt("CowDuene", 0);
            milkBucket.GetComponent<Animation>().Rewind("milkFull");
            DishaneAnim.isMilking = false;
            milkCounter = 0;
        }

        // Written every frame so the bar survives a restart and is read back in Start.
        PlayerPrefs.SetInt("MilkProgressBar", milkProgress);
        PlayerPrefs.Save();
    }

}
