/*
 * Drives the cow's sleep cycle: a sleep meter held in 0..100, a click that switches between
 * sleeping and awake, the matching animation steps, and the sun light's intensity. The saved
 * isSleeping key restores the state at Start, and the first Update adjusts the saved meter by
 * Tester.subDevided times 3. Clicking the Sleep collider flips the state, shows an interstitial ad
 * from Main, and writes isSleeping and Background. Several one-shot flags then step the animations
 * over the following frames. DishaneAnim.isSleeping is raised when the sleep pose starts and
 * lowered when the wake pose ends.
 */
using UnityEngine;

public class Sleep : MonoBehaviour
{
    /// <summary>
    /// The cow starts awake: isWakeuping is true and isSleeping is false.
    /// </summary>
    public bool isSleeping = false, isWakeuping = true;
    public Tester Tester;
    public DishaneAnim DishaneAnim;
    /// <summary>
    /// One-shot guards. isOnly plays the sleep-pose clip once, isSecondary starts the cowSleep clip
    /// once, isWakeupSecondary starts the wake pose once, and isOnce stops both click branches from
    /// running on one press.
    /// </summary>
    bool isOnce = true, isOnly = true, isSecondary = true, isWakeupSecondary;
    public GameObject Sun;
    public IncomingWaterFood IncomingWaterFood;
    /// <summary>
    /// mSleepProgress is the 0..100 meter. mCounter orders the two frames that first rewind and
    /// then stop the idle clips.
    /// </summary>
    public int mSleepProgress, mCounter;
    public bool isSleepZ;
    public bool Darkness;
    /// <summary>
    /// LightProgress is the sun intensity, kept in 0.1..0.8. mTimer is a tick that grows by 0.1 on
    /// each Update.
    /// </summary>
    public float LightProgress;
    public float mTimer;
    public int mTempSleep;
    bool StartIsOnly;
    Main main;
    void Start()
    {
        StartIsOnly = true;
        // Resuming a saved sleep: clearing isWakeuping and setting isSleepZ restart the sleep
        // sequence without a click.
        if (PlayerPrefs.GetInt("isSleeping") == 1)
        {
            isWakeuping = false;
            isOnce = true;
            isOnly = true;
            isSecondary = true;
            isSleepZ = true;
        }
        // Main is looked up once here; both click branches show its interstitial ad.
        main = GameObject.Find(MainPrefs.CAMERA_ONE).GetComponent<Main>();
    }
    void Update()
    {
        // This runs only on the first Update. Example: a saved SleepProgressBar of 60 with
        // subDevided 5 gives 45 when awake and 75 when asleep, and the clamp below keeps the
        // result in 0..100. When FirstStart is 0 and the cow is awake, the meter keeps its current
        // value.
        if (StartIsOnly)
        {
            if (PlayerPrefs.GetInt("FirstStart") != 0 && PlayerPrefs.GetInt("isSleeping") == 0)
            {
                mSleepProgress = PlayerPrefs.GetInt("SleepProgressBar") - Tester.subDevided * 3;
            }
            if (PlayerPrefs.GetInt("isSleeping") == 1)
            {
                mSleepProgress = PlayerPrefs.GetInt("SleepProgressBar") + Tester.subDevided * 3;
            }
            StartIsOnly = false;
        }
        if (isSleeping)
        {
            // While falling asleep, the light dims as the set-pose clip plays: at clip time 0.3
            // the intensity is 0.5.
            LightProgress = 0.8f - GetComponent<Animation>()["cowSleepSetPose"].time;
            // Below 0.1 seconds of clip time, as at the clip's start, the Darkness flag keeps the
            // light at the bound it last reached.
            if (!Darkness && GetComponent<Animation>()["cowSleepSetPose"].time < 0.1f)
            {
                LightProgress = 0.8f;
            }
            if (Darkness && GetComponent<Animation>()["cowSleepSetPose"].time < 0.1f)
            {
                LightProgress = 0.1f;
            }
        }
        if (isWakeuping)
        {
            // Waking brightens the light from 0.1 upward, following the wake clip's time.
            LightProgress = 0.1f + GetComponent<Animation>()["cowSleepDeSetPose"].time;
            if (!Darkness && GetComponent<Animation>()["cowSleepDeSetPose"].time < 0.1f)
            {
                LightProgress = 0.8f;
            }
            if (Darkness && GetComponent<Animation>()["cowSleepDeSetPose"].time < 0.1f)
            {
                LightProgress = 0.1f;
            }
        }
        // The clamp records which bound was hit: going below 0.1 sets Darkness, and going above
        // 0.8 clears it. Example: set-pose time 0.75 gives 0.05, which is clamped to 0.1 with
        // Darkness on.
        if (LightProgress < 0.1f)
        {
            Darkness = true;
            LightProgress = 0.1f;
        }
        if (LightProgress > 0.8f)
        {
            Darkness = false;
            LightProgress = 0.8f;
        }
        Sun.GetComponent<Light>().intensity = LightProgress;

        // The tick grows per frame, not per second. About 800 frames asleep add one point, which
        // is also counted in mTempSleep, and about 2400 frames awake remove one.
        mTimer += 0.1f;
        if (isSleeping)
        {
            if (mTimer > 80)
            {
                mSleepProgress += 1;
                mTempSleep += 1;
                mTimer = 0;
            }
            
        }
        if (!isSleeping)
        {
            if (mTimer > 240)
            {
                mSleepProgress -= 1;
                mTimer = 0;
            }
        }
        if (mSleepProgress < 0)
        {
            mSleepProgress = 0;
        }
        if (mSleepProgress > 100)
        {
            mSleepProgress = 100;
        }


        // While milking, drinking or eating, neither the click nor the animation steps below run,
        // so any sleep or wake transition waits.
        if (!DishaneAnim.isMilking && !IncomingWaterFood.isDrinkOrEat)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                // Clicks are ignored while cowHead, cowSpuvane or cowGudel is playing.
                if (!GetComponent<Animation>().IsPlaying("cowHead") &&
                !GetComponent<Animation>().IsPlaying("cowSpuvane") && !GetComponent<Animation>().IsPlaying("cowGudel"))
                {
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit = new RaycastHit();
                    if (Physics.Raycast(ray, out hit))
                    {
                        if (hit.collider.name.Equals("Sleep"))
                        {
                            // Going to sleep needs the cow awake, no wake clip playing, and the
                            // saved key at 0. Only isSleepZ is set here; isSleeping turns true two
                            // frames later.
                            if (isWakeuping && isOnce && !GetComponent<Animation>().IsPlaying("cowSleepDeSetPose") && 
                            PlayerPrefs.GetInt("isSleeping")==0)
                            {
                                main.GetInterstitialAd().ShowInterstitial();
                                PlayerPrefs.SetInt("isSleeping", 1);
                                isWakeuping = false;
                                isOnce = false;
                                isOnly = true;
                                isSecondary = true;
                                isSleepZ = true;
                                PlayerPrefs.SetInt("Background", 1);
                                PlayerPrefs.Save();
                            }
                            // Waking up needs the set-pose clip to have finished. Because the
                            // branch above clears isOnce, the two branches cannot both run on one
                            // press.
                            if (isSleeping && isOnce && !GetComponent<Animation>().IsPlaying("cowSleepSetPose"))
                            {
                                main.GetInterstitialAd().ShowInterstitial();
                                PlayerPrefs.SetInt("isSleeping", 0);
                                isSleeping = false;
                                isWakeuping = true;
                                isWakeupSecondary = true;
                                isOnce = false;
                                PlayerPrefs.SetInt("Background", 0);
                                PlayerPrefs.Save();
                            }

                        }
                    }
                    // Re-armed after every unblocked press, whether or not the ray hit anything.
                    isOnce = true;
                }
            }

            if (isSleepZ)
            {
                // A two-frame handoff. The first frame rewinds the idle clips and sets mCounter to
                // 1; the next frame stops them and sets isSleeping. The test for 1 comes first, so
                // both steps never happen in the same frame.
                if (mCounter == 1)
                {
                    GetComponent<Animation>().Stop("cowDisha1");
                    GetComponent<Animation>().Stop("cowDisha2");
                    GetComponent<Animation>().Stop("cowDisha4");
                    GetComponent<Animation>().Stop("cowHeadMove");
                    mCounter = 0;
                    isSleeping = true;
                    isSleepZ = false;
                }
                if (isSleepZ && mCounter == 0)
                {
                    GetComponent<Animation>().Rewind("cowDisha1");
                    GetComponent<Animation>().Rewind("cowDisha2");
                    GetComponent<Animation>().Rewind("cowDisha4");
                    GetComponent<Animation>().Rewind("cowHeadMove");
                    mCounter = 1;
                }
            }
            if (isSleeping)
            {
                // Plays the set pose once. When it stops playing, starts cowSleep once.
                if (isOnly)
                {
                    DishaneAnim.isSleeping = true;
                    GetComponent<Animation>().Play("cowSleepSetPose");
                    isOnly = false;
                }
                if (!GetComponent<Animation>().IsPlaying("cowSleepSetPose") && isSecondary)
                {
                    GetComponent<Animation>().Play("cowSleep");
                    isSecondary = false;
                }
            }
            if (isWakeuping)
            {
                // Stops cowSleep and starts the wake pose, once. DishaneAnim.isSleeping stays true
                // until the wake pose has finished playing.
                if (isWakeupSecondary)
                {
                    GetComponent<Animation>().Stop("cowSleep");
                    GetComponent<Animation>().Play("cowSleepDeSetPose");
                    isWakeupSecondary = false;
                }
                if (!GetComponent<Animation>().IsPlaying("cowSleepDeSetPose"))
                {
                    DishaneAnim.isSleeping = false;
                }
            }
            

        }

    }
}
