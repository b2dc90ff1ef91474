/*
 * Builds level 0 in code. Each Scene.Add call makes a named object at a position and scale, with
 * its components in the listed order. Hide turns off the renderers and colliders of objects that
 * scripts show later, and a few behaviours get fields or settings set directly. Everything must
 * exist before the final Wire call, which fills each behaviour's still-null public fields from the
 * scene. Wire uses names to turn a "Class.field" key into an object name, and makes a plain
 * renderer object for any name not yet added. The names map is shared state, and Build adds the
 * isBuyed entries to it before wiring.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using static Scene;

// Level 0: the farm, as its scene holds it. Buttons sit on the screen plane (z -6.83), the shop's
// items behind it (z -0.61), the cow's touch areas in front of them and below the shop.
public static class Farm
{
    /// <summary>
    /// Keys are a behaviour's type name and field name joined by a dot, and values are object
    /// names. Only GameObject and Transform fields use the looked-up name, since Wire fills other
    /// field types without it.
    /// </summary>
    static readonly Dictionary<string, string> names = new Dictionary<string, string>
    {
        { "Settings.ButtonLinkEULA", MainPrefs.BUTTON_EULA }, { "Settings.MorningSound", "DaySound" },
        { "Shop.ShopObject", "Shop" }, { "Shop.ShopWater", "WaterShop" }, { "Shop.ShopFood", "FoodShop" },
        { "Shop.ShopMilk", "MilkShop" }, { "Shop.PotionUP", "PotionPlusAllValues" },
        { "Shop.PotionDown", "PotionMinusAllValues" }, { "Shop.ChickenTrigger", "ChickenShop" },
        { "Shop.PigTrigger", "Pig" }, { "Shop.HorseTrigger", "Horse" }, { "Shop.DefoutSkin", "CowSkinLevel10" },
        { "Shop.Page1", "1PAGE" }, { "Shop.Page2", "2PAGE" }, { "ScrollFX.Page1", "1PAGE" }, { "ScrollFX.Page2", "2PAGE" },
        { "ResursesCount.Water", "ShopDrinkCountText" }, { "ResursesCount.Food", "ShopFoodCountText" },
        { "ResursesCount.Milk", "ShopMilkCountText" },
        { "CowAnims.milkBucket", "MilkBucket" }, { "Milk.mMilkBucket", "MilkBucket" }, { "Milk.mChicken", "Chicken" },
        { "EatProgress.mBar", "FoodBar" }, { "EatProgress.mProgressBar", "FoodProgressBar" },
        { "DrinkProgress.mBar", "WaterBar" }, { "DrinkProgress.mProgressBar", "WaterProgressBar" },
        { "FunProgress.mBar", "FunBar" }, { "FunProgress.mProgressBar", "FunProgressBar" },
        { "SleepProgress.mBar", "SleepBar" }, { "SleepProgress.mProgressBar", "SleepProgressBar" },
        { "LevelProgress.mBar", "LevelBar" }, { "MilkProgress.mProgressBar", "MilkProgressBar" },
    };

    public static void Build()
    {
        // The camera sits at z -10, beyond even the cow's touch areas at -7.9, and carries the
        // game's main scripts on the same object.
        GameObject camera = Add(MainPrefs.CAMERA_ONE, 0f, 0f, -10f, 1f, typeof(Camera), typeof(GUIFixer), typeof(StartMovement),
            typeof(Main), typeof(NeverDarken));
        // Set before Wire runs, since Wire hands Camera.main to every null camera field.
        camera.tag = "MainCamera";
        // With no position or size given, it sits at the origin with scale 1 and holds only
        // scripts.
        Add(MainPrefs.BADGE_IMAGES, typeof(AdMobInterstitialAd), typeof(AdMobBannerAd), typeof(iOSLocalNotification), typeof(Badge));
        // Screen buttons take a MeshRenderer and a BoxCollider (R, B) on the screen plane, and the
        // click effect is added last, after both.
        Add(Badge.BUTTON_BADGE_1, 1.2f, 2.24f, -6.83f, 0.1f, R, B, typeof(ClickEffectButtonAction));
        Add(Badge.BUTTON_BADGE_2, 1.35f, 2.24f, -6.83f, 0.1f, R, B, typeof(ClickEffectButtonAction));
        // One object at the origin carries the game-wide scripts. Wire gives a behaviour field of
        // one of these types the first instance found in object order, so a later object with the
        // same script would not be picked.
        Add("Game", typeof(FirstStart), typeof(Tester), typeof(ExitApp), typeof(GoFun), typeof(DrinkAndEat), typeof(VoteForm),
            typeof(ButtonClicked), typeof(CowLoading));

        // Only the Settings button starts visible. The balloon and its buttons, the about form,
        // and its EULA and close buttons stay hidden until a script shows them.
        Add("Settings", 1.0f, 3.2f, -6.83f, 0.1f, R, B, typeof(Settings));
        Hide(Add("SettingsBaloon", 2.0f, 1.5f, -6.8f, 1f, R));
        Hide(Add("SettingsSound", 1.7f, 1.8f, -6.83f, 0.15f, R, B));
        Hide(Add("SettingsFacebook", 2.0f, 1.8f, -6.83f, 0.15f, R, B));
        Hide(Add("SettingsMoreGames", 2.3f, 1.8f, -6.83f, 0.15f, R, B));
        // MainPrefs.BUTTON_EULA also names the object that Wire hands to Settings.ButtonLinkEULA
        // through the names map.
        Hide(Add(MainPrefs.BUTTON_EULA, 1.7f, 1.4f, -6.83f, 0.15f, R, B, typeof(ClickEffectButtonAction)));
        Hide(Add("SettingsX", 2.4f, 2.1f, -6.83f, 0.15f, R, B));
        Hide(Add("AboutForm", 2.0f, 1.0f, -6.8f, 0.5f, R));
        Hide(Add("EULA", 1.9f, 1.0f, -6.83f, 0.1f, R, B));
        Hide(Add("AboutX", 2.2f, 1.2f, -6.83f, 0.1f, R, B));
        // The sounds are audio sources at the origin, and Settings.MorningSound is wired to
        // DaySound by name.
        Add("MainSound", Au);
        Add("NightSound", Au);
        Add("DaySound", Au);

        // The shop panel uses the Vector3 overload for its flat 2.4 by 0.8 by 0.01 scale. Its
        // items sit just behind it, at z about -0.61, with sphere colliders (S).
        Add("Shop", 0f, 0f, -0.5f, new Vector3(2.4f, 0.8f, 0.01f), R, B, typeof(Shop), typeof(FadeInOutForms));
        // AddComponent on the returned object adds the alarm script after the renderer and
        // collider, so isOnce is set on it before Wire runs.
        Add("WaterShop", -0.0643f, 0.1807f, -0.6136f, 0.06f, R, S).AddComponent<ShopWaterAlarming>().isOnce = true;
        Add("FoodShop", 0.0154f, 0.1817f, -0.6136f, 0.06f, R, S).AddComponent<ShopFoodAlarming>().isOnce = true;
        Add("MilkShop", 0.097f, 0.1834f, -0.6136f, 0.06f, R, S).AddComponent<ShopMilkAlarming>().isOnce = true;
        Add("PotionPlusAllValues", -0.3f, 0f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        Add("PotionMinusAllValues", -0.2f, 0f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        Add("ChickenShop", -0.1f, 0f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        Add("Pig", 0f, 0f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        Add("Horse", 0.1f, 0f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        Add("CowSkinLevel10", 0.2f, 0f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        // Skins 20 to 120, in steps of 10, form a row at y -0.15. For example, i = 2 gives
        // "CowSkinLevel20" at x -0.7 + 0.2 = -0.5, and i = 12 gives "CowSkinLevel120" at x 0.5.
        // Skin 10 is placed separately above, with no SkinActived.
        for (int i = 2; i <= 12; i++)
            Add("CowSkinLevel" + i * 10, -0.7f + 0.1f * i, -0.15f, -0.61f, 0.06f, R, S, typeof(SkinActived), typeof(FadeInOutForms));
        Add("ShopX", 0.5f, 0.3f, -0.61f, 0.06f, R, S);
        Add("1PAGE", 0.3f, -0.3f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        Add("2PAGE", 0.4f, -0.3f, -0.61f, 0.06f, R, S, typeof(FadeInOutForms));
        // ScrollFX.Page1 and Page2 are wired to the 1PAGE and 2PAGE buttons, the same objects the
        // Shop gets.
        Add("ShopPages", -0.042f, 0f, -0.6f, 1f, typeof(ScrollFX));
        // Each count gets a hidden icon and a hidden TextMesh named with "Text" added, such as
        // "ShopDrinkCountText". ResursesCount's Water, Food and Milk fields are wired to these
        // text objects.
        foreach (string count in new[] { "ShopMilkCount", "ShopFoodCount", "ShopDrinkCount" })
        {
            Hide(Add(count, R));
            Hide(Add(count + "Text", R, T));
        }

        Add("Resurses", Au, typeof(ResursesCount), typeof(UseSkin));
        Add("isRequers", R, typeof(isRequers));
        Add("LevelText", R, T);
        Add("Buyed", typeof(isBuyed));
        // GetFields with no flags lists isBuyed's public fields. For a field X, this makes a
        // hidden "BuyedX" object and maps "isBuyed.X" to it, so a GameObject or Transform field of
        // that name is wired to it. Using the indexer rather than Add keeps a repeated key from
        // throwing.
        foreach (FieldInfo owned in typeof(isBuyed).GetFields())
        {
            names["isBuyed." + owned.Name] = "Buyed" + owned.Name;
            Hide(Add("Buyed" + owned.Name, R));
        }

        // The feeder and the food box stand at z -5, left of the cow. The feeder starts at x -5.8
        // turned 90 degrees about y, and the box is turned -90 degrees about z.
        GameObject man = Add("FeederMan", -5.8f, -1f, -5f, 1f, R, Au, typeof(IncomingWaterFood));
        man.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        GameObject box = Add("FoodBox", -3.6f, -1.2f, -5f, 1f, R, typeof(WaterFood));
        box.transform.rotation = Quaternion.Euler(0f, 0f, -90f);

        // The cow stands at z -7.83, nearer the camera than the screen buttons. GetComponent
        // returns its first Animation, the one added here through A.
        Animation cow = Add("Cow", 0f, -1f, -7.83f, 1f, Skin, A, Au, typeof(CowSkin), typeof(CowAnims), typeof(CowHeadFinger),
            typeof(CowKick), typeof(cowGudel), typeof(DishaneAnim), typeof(Sleep), typeof(CowDuene)).GetComponent<Animation>();
        // The eating, drinking and sleeping clips are set to loop, so they repeat instead of
        // playing once.
        foreach (string looping in new[] { "cowEat", "cowDrink", "cowSleep" }) cow[looping].wrapMode = WrapMode.Loop;
        // The touch areas have only a box collider, with no renderer, at z -7.9 just in front of
        // the cow. Two of them carry tags, which FindWithTag matches only on active objects.
        Add("CowHead", -0.5f, -0.8f, -7.9f, 0.3f, B).tag = "HeadFinger";
        Add("CowLegs", 0f, -1.5f, -7.9f, 0.3f, B).tag = "Spuvane";
        Add("cowKick", 0.5f, -1.5f, -7.9f, 0.3f, B);
        Add("cowGudel", 0f, -0.8f, -7.9f, 0.3f, B);
        Add(MainPrefs.COW_SHADOW, 0f, 0.001611948f, -7.5f, 1f, R, typeof(CowShadow));
        Add("Vime", 3f, 0.25f, -0.7f, 0.05f, R, B, typeof(VimeCheckPoint));
        Add("VimeMove", R, typeof(VimeMovement));
        Add("MilkBucket", 2.2f, -1.5f, -5f, 1f, R, A, typeof(MilkBucket));
        Add("MilkBaloon", -0.5825f, 3.168f, -6.83f, 0.1f, R, B, typeof(Milk));
        Add("MilkText", R, T, typeof(MilkProgress));
        Add("MilkShadow", R, T, typeof(MilkP));
        Add("Sun", typeof(Light));
        Add("SleepZ", R, typeof(SleepZ));
        Add("BackGround", 0f, 0f, 5f, 1f, R, typeof(BackGround));
        Add("Butterfly", Skin);
        Add("Clouds", R, typeof(Clouds));
        // The land is a wide, thin trigger box with no renderer: 40 units across and 0.4 high, at
        // y -2.8.
        Add("Land", -2f, -2.8f, -2f, new Vector3(40f, 0.4f, 1f), B).GetComponent<BoxCollider>().isTrigger = true;
        // Rotation is set on the returned object's transform in the same statement, turning the
        // chicken -90 degrees about y.
        Add("Chicken", 3f, -1.5f, -2f, 0.3f, Skin, B, A, Au, typeof(Chicklen)).transform.rotation = Quaternion.Euler(0f, -90f, 0f);
        Add("HeadWraps", typeof(HeadWraps));

        Add("LevelIcon", -0.9699f, 3.2491f, -6.83f, 0.1f, R, typeof(LevelAlarming));
        Add("CowLevel", Au, typeof(CowLevel));
        Add("LevelNumber", R, T, typeof(CowLevelTake));
        Add("LevelXPprogress", -0.75f, 3.35f, -6.83f, 0.1f, R, T, B, typeof(LevelProgress));
        Add("LevelShadow", R, T, typeof(LevelP));
        Add("LevelUpFormLevel", R, T, typeof(LevelUpFormLevel));
        Add("LevelUpformTwo", R, T, typeof(LevelUpformTwo));
        // GameObject.Find skips inactive objects and returns the first match, so this must come
        // after CowLevel is added above.
        CowLevel level = GameObject.Find("CowLevel").GetComponent<CowLevel>();
        // Each field is given its object directly, so Wire later skips these fields because they
        // are no longer null. Hide returns the object it hid, so one call both hides and assigns.
        level.L1 = Hide(Add("L1", -2f, 0.5f, -6.9f, 1f, R));
        level.L2 = Hide(Add("L2", R));
        level.L3 = Hide(Add("L3", R));
        level.L4 = Hide(Add("L4", R));
        level.L5 = Hide(Add("levelOK", -2.2f, 0.3f, -6.83f, 0.15f, R, B));
        level.L6 = Hide(Add("levelSHARE", -1.8f, 0.3f, -6.83f, 0.15f, R, B));
        level.LM1 = Hide(Add("LM1", -2f, 0.5f, -6.9f, 1f, R));
        level.LM2 = Hide(Add("LM2", R));
        level.LM3 = Hide(Add("LM3", R));
        level.LM4 = Hide(Add("LM4", R));
        // Both forms get their own "levelOK" and "levelSHARE" objects under the same names, so a
        // lookup by name finds only the first one added.
        level.LM5 = Hide(Add("levelOK", -2.2f, 0.3f, -6.83f, 0.15f, R, B));
        level.LM6 = Hide(Add("levelSHARE", -1.8f, 0.3f, -6.83f, 0.15f, R, B));
        level.LM7 = Hide(Add("LM7", R, typeof(LevelFormUnlicked)));

        // Each need has a percentage text and a shadow text. The bar fields of these progress
        // scripts map to names like "FoodBar" that Build never adds, so Wire makes them as plain
        // renderer objects at the origin.
        Add("FoodText", R, T, typeof(EatProgress));
        Add("FoodShadow", R, T, typeof(Eat));
        Add("WaterText", R, T, typeof(DrinkProgress));
        Add("WaterShadow", R, T, typeof(Drink));
        Add("FunText", R, T, typeof(FunProgress));
        Add("FunShadow", R, T, typeof(SmileP));
        Add("SleepText", R, T, typeof(SleepProgress));
        Add("SleepShadow", R, T, typeof(SleepP));
        // The four need icons share y 2.24 on the screen plane, with x stepping by about 0.13.
        Add("Drink", -0.8467f, 2.24f, -6.83f, 0.1f, R, B).AddComponent<WaterAlarming>().isOnce = true;
        Add("Eat", -0.7163f, 2.24f, -6.83f, 0.1f, R, B).AddComponent<FoodAlarming>().isOnce = true;
        Add("Smile", -0.5882f, 2.24f, -6.83f, 0.1f, R, B).AddComponent<FunAlarming>().isOnce = true;
        Add("Sleep", -0.4604f, 2.24f, -6.83f, 0.1f, R, B).AddComponent<SleepAlarming>().isOnce = true;
        Add("ShopIcon", -0.97895f, 2.24f, -6.83f, 0.1f, R, B, typeof(ShopAlarming));
        // AlarmIcon has no collider, unlike the icons before it.
        Add("AlarmIcon", 1.6f, 2.24f, -6.83f, 0.1f, R, typeof(Alarming));

        Add("CoinCount", R, T, typeof(CoinDisplayer));
        Add("NameBaloon", 0.3f, 2.9f, -6.83f, 0.1f, R, T, B, typeof(SetCowName));
        Add("CowNameText", R, T, typeof(CowName));
        Add("isClicked", R, typeof(isClicked));
        Add("SponsoredVideo", 0.8f, 2.9f, -6.83f, 0.1f, R, B, typeof(VungleAndroidVideo));
        Add("countNumber", R, T);
        Hide(Add("LoadingForm", R));
        Add("DownMovement", 0f, -3.2f, -6.9f, 1f, R);
        Add("UpMovement", 0f, -2.4f, -6.9f, 1f, R);

        // Must run last: Named only finds objects added so far and otherwise adds a new one, and a
        // behaviour field takes the first instance of its type across all objects.
        Wire(names);
    }
}
