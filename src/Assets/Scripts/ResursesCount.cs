/*
 * Keeps the water, food and milk stock, shows it on three TextMesh labels, and handles the shop
 * clicks that trade those items for coins. Start loads the three counts from PlayerPrefs. Each
 * Update clamps the counts, rewrites and repositions the labels, and on a click raycasts from the
 * main camera; the name of the collider hit chooses the trade. Coins, cow level, owned animals and
 * owned skins are not kept in fields: every check reads PlayerPrefs, and every purchase writes
 * back to it at once. The two potions write straight into the IncomingWaterFood, Sleep and GoFun
 * meters, and the three counts are saved after every click.
 */
using UnityEngine;

public class ResursesCount : MonoBehaviour
{
    /// <summary>
    /// The two potions overwrite meters on these three objects: the food and drink durations, the
    /// sleep progress and the fun bar, setting all of them to 100 or all to 0.
    /// </summary>
    public IncomingWaterFood IncomingWaterFood;
    public Sleep Sleep;
    public GoFun GoFun;
    /// <summary>
    /// These objects carry the TextMesh labels; Update rewrites each label's text and local
    /// position every frame.
    /// </summary>
    public GameObject Water;
    public GameObject Food;
    public GameObject Milk;
    /// <summary>
    /// Stock counts. Update keeps them in 0..99, and each is persisted under a PlayerPrefs key with
    /// the same name as the field.
    /// </summary>
    public int WaterCount;
    public int FoodCount;
    public int MilkCount;
    public CowAnims CowAnims;
    bool isOnce = false;
    /// <summary>
    /// Played through this object's AudioSource, at volume scale 5, on every trade that succeeds.
    /// </summary>
    public AudioClip buyItem;

    void Start()
    {
        // GetInt returns 0 for a key that does not exist yet, so a first run starts with empty
        // stock.
        WaterCount = PlayerPrefs.GetInt("WaterCount");
        FoodCount = PlayerPrefs.GetInt("FoodCount");
        MilkCount = PlayerPrefs.GetInt("MilkCount");
    }

    void Update()
    {

        // An int below 1 is either 0 or negative, so this only raises negative counts back to 0.
        if (WaterCount < 1)
        {
            WaterCount = 0;
        }
        if (FoodCount < 1)
        {
            FoodCount = 0;
        }
        if (MilkCount < 1)
        {
            MilkCount = 0;
        }
        // Concatenating with an empty string turns the int into its decimal text.
        Water.GetComponent<TextMesh>().text = WaterCount + "";
        Food.GetComponent<TextMesh>().text = FoodCount + "";
        Milk.GetComponent<TextMesh>().text = MilkCount + "";
        // A count with two digits moves the label to a different x. The tests >9 and <10 never
        // overlap, so exactly one position applies each frame. For example, WaterCount 10 puts the
        // label at x -0.13, and 9 puts it at x 0.04.
        if (WaterCount > 9)
        {
            Water.transform.localPosition = new Vector3(-0.13f, 0.23f, -0.15f);
        }
        if (WaterCount < 10)
        {
            Water.transform.localPosition = new Vector3(0.04f, 0.23f, -0.15f);
        }
        // Caps water at 99. The buy branch below also refuses once the count reaches 99.
        if (WaterCount > 98)
        {
            WaterCount = 99;
        }
        // Food and milk follow the same two-position rule and the same cap, with their own offsets
        // and z.
        if (FoodCount > 9)
        {
            Food.transform.localPosition = new Vector3(-0.3f, 0.4f, -15.00124f);
        }
        if (FoodCount < 10)
        {
            Food.transform.localPosition = new Vector3(-0.14f, 0.4f, -15.00124f);
        }
        if (FoodCount > 98)
        {
            FoodCount = 99;
        }
        if (MilkCount > 9)
        {
            Milk.transform.localPosition = new Vector3(-0.32f, 0.4f, -15.00124f);
        }
        if (MilkCount < 10)
        {
            Milk.transform.localPosition = new Vector3(-0.17f, 0.4f, -15.00124f);
        }
        if (MilkCount > 98)
        {
            MilkCount = 99;
        }
        // Only the press frame counts, so holding the button down buys one item, not one per
        // frame. The collider names differ, so at most one branch below matches a given hit.
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("WaterShop"))
                {
                    // Water costs 10 coins. The stored balance is checked, then read again and
                    // reduced by 10. Example: 25 coins and 3 water become 15 coins and 4 water.
                    if (PlayerPrefs.GetInt("Coins") >= 10)
                    {
                        if (WaterCount < 99)
                        {
                            WaterCount += 1;
                            GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 10);
                        }
                    }
                }

                if (hit.collider.name.Equals("FoodShop"))
                {
                    // Food costs 15 coins, with the same 99 limit as water.
                    if (PlayerPrefs.GetInt("Coins") >= 15)
                    {
                        if (FoodCount < 99)
                        {
                            FoodCount += 1;
                            GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 15);
                        }
                    }
                }
                if (hit.collider.name.Equals("MilkShop"))
                {
                    // Selling milk needs no coins. It removes one milk and adds 50 coins, and does
                    // nothing when the milk count is 0.
                    if (MilkCount > 0)
                    {
                        MilkCount -= 1;
                        GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
                    }
                }
                if (hit.collider.name.Equals("PotionPlusAllValues"))
                {
                    // This potion costs 200 coins, with no level or stock requirement. It sets all
                    // four meters to 100 in one step.
                    if (PlayerPrefs.GetInt("Coins") >= 200)
                    {
                        IncomingWaterFood.mDurationFood = 100;
                        IncomingWaterFood.mDurationDrink = 100;
                        Sleep.mSleepProgress = 100;
                        GoFun.FunProgressBar = 100;
                        GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 200);
                    }
                }
                if (hit.collider.name.Equals("PotionMinusAllValues"))
                {
                    // Same price as the other potion, but it sets all four meters to 0.
                    if (PlayerPrefs.GetInt("Coins") >= 200)
                    {
                        IncomingWaterFood.mDurationFood = 0;
                        IncomingWaterFood.mDurationDrink = 0;
                        Sleep.mSleepProgress = 0;
                        GoFun.FunProgressBar = 0;
                        GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 200);
                    }
                }
                // Each animal can be bought once. It needs a CowLevel at or above a threshold,
                // enough coins, and an ownership key that is not 1. The chicken needs level 2 and
                // 500 coins; on success its key becomes 1, so later clicks do nothing.
                if (hit.collider.name.Equals("ChickenShop"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 2)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 500)
                        {
                            if (PlayerPrefs.GetInt("haveChicken") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 500);
                                PlayerPrefs.SetInt("haveChicken", 1);

                            }
                        }
                    }

                }
                // Pig: level 5 and 1000 coins, tracked by havePigs.
                if (hit.collider.name.Equals("Pig"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 5)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1000)
                        {
                            if (PlayerPrefs.GetInt("havePigs") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
                                PlayerPrefs.SetInt("havePigs", 1);

                            }
                        }
                    }

                }
                // Horse: level 11 and 1500 coins, tracked by haveHorses.
                if (hit.collider.name.Equals("Horse"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 11)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1500)
                        {
                            if (PlayerPrefs.GetInt("haveHorses") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1500);
                                PlayerPrefs.SetInt("haveHorses", 1);

                            }
                        }
                    }

                }
                // Each skin button checks the level, the price and its haveSkinN key. On success
                // it charges the price, writes N to CowSkin and marks the skin owned.
                // CowSkinLevel20 is skin 2: it needs level 8 and 1200 coins, and leaves CowSkin at
                // 2.
                if (hit.collider.name.Equals("CowSkinLevel20"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 8)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1200)
                        {
                            if (PlayerPrefs.GetInt("haveSkin2") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1200);
                                PlayerPrefs.SetInt("CowSkin", 2);
                                PlayerPrefs.SetInt("haveSkin2", 1);

                            }
                        }
                    }
                }
                // From skin 3 to skin 11, the level needed rises by 8 per skin (16 up to 80).
                // Prices rise unevenly, from 1350 up to 2200.
                if (hit.collider.name.Equals("CowSkinLevel30"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 16)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1350)
                        {
                            if (PlayerPrefs.GetInt("haveSkin3") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1350);
                                PlayerPrefs.SetInt("CowSkin", 3);
                                PlayerPrefs.SetInt("haveSkin3", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel40"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 24)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1450)
                        {
                            if (PlayerPrefs.GetInt("haveSkin4") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1450);
                                PlayerPrefs.SetInt("CowSkin", 4);
                                PlayerPrefs.SetInt("haveSkin4", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel50"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 32)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1550)
                        {
                            if (PlayerPrefs.GetInt("haveSkin5") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1550);
                                PlayerPrefs.SetInt("CowSkin", 5);
                                PlayerPrefs.SetInt("haveSkin5", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel60"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 40)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1655)
                        {
                            if (PlayerPrefs.GetInt("haveSkin6") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1655);
                                PlayerPrefs.SetInt("CowSkin", 6);
                                PlayerPrefs.SetInt("haveSkin6", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel70"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 48)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1720)
                        {
                            if (PlayerPrefs.GetInt("haveSkin7") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1720);
                                PlayerPrefs.SetInt("CowSkin", 7);
                                PlayerPrefs.SetInt("haveSkin7", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel80"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 56)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1860)
                        {
                            if (PlayerPrefs.GetInt("haveSkin8") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1860);
                                PlayerPrefs.SetInt("CowSkin", 8);
                                PlayerPrefs.SetInt("haveSkin8", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel90"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 64)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 1980)
                        {
                            if (PlayerPrefs.GetInt("haveSkin9") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1980);
                                PlayerPrefs.SetInt("CowSkin", 9);
                                PlayerPrefs.SetInt("haveSkin9", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel100"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 72)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 2100)
                        {
                            if (PlayerPrefs.GetInt("haveSkin10") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 2100);
                                PlayerPrefs.SetInt("CowSkin", 10);
                                PlayerPrefs.SetInt("haveSkin10", 1);

                            }
                        }
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel110"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 80)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 2200)
                        {
                            if (PlayerPrefs.GetInt("haveSkin11") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 2200);
                                PlayerPrefs.SetInt("CowSkin", 11);
                                PlayerPrefs.SetInt("haveSkin11", 1);

                            }
                        }
                    }
                }
                // The last skin breaks the level pattern: it needs level 99 instead of 88, and
                // costs 3000 coins.
                if (hit.collider.name.Equals("CowSkinLevel120"))
                {
                    if (PlayerPrefs.GetInt("CowLevel") >= 99)
                    {
                        if (PlayerPrefs.GetInt("Coins") >= 3000)
                        {
                            if (PlayerPrefs.GetInt("haveSkin12") != 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(buyItem, 5);
                                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 3000);
                                PlayerPrefs.SetInt("CowSkin", 12);
                                PlayerPrefs.SetInt("haveSkin12", 1);

                            }
                        }
                    }
                }


            }
            // This runs after every press, even when the ray hits nothing. The three counts live
            // in fields, while coin and ownership changes were already written to PlayerPrefs
            // directly; Save flushes all of them.
            PlayerPrefs.SetInt("WaterCount", WaterCount);
            PlayerPrefs.SetInt("FoodCount", FoodCount);
            PlayerPrefs.SetInt("MilkCount", MilkCount);
            PlayerPrefs.Save();

        }


    }


}
