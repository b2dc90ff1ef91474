/*
 * Builds level 1 by adding the camera with its scripts, the cow, 60 coins, eight markers, three
 * parked stars, three animals, the on-screen buttons and the hidden pause and finish panels, then
 * wires each script's empty fields. Wire must come last, because it looks objects up by name and
 * makes a plain one for any name not yet added.
 */
using System.Collections.Generic;
using UnityEngine;
using static Scene;

// Level 1: the walk, as its scene holds it. The cow ("Player") walks along +z from z 0 through a row
// of coins, the star markers and the animals; the buttons sit just in front of the camera.
public static class Walk
{
    /// <summary>
    /// Maps 'Class.field' to the object that field gets. Unlisted fields take the object named like
    /// the field, so Coins.Cow gets Player rather than a new object called Cow.
    /// </summary>
    static readonly Dictionary<string, string> names = new Dictionary<string, string>
    {
        { "Coins.Cow", "Player" }, { "Coins.Target", "CoinsCounter" }, { "Coins.Share", "Shere" }, { "FinishPanel.Share", "Shere" }, { "Pouse.Cow", "Player" },
        { "GUIPlay.transformHeader", "Header" }, { "GUIPlay.transformFooter", "Footer" },
        { "BonusStars.Bonus1", "Star1" }, { "BonusStars.Bonus2", "Star2" }, { "BonusStars.Bonus3", "Star3" },
    };

    public static void Build()
    {
        GameObject camera = Add("Camera", 0f, 0f, -10f, 1f, typeof(Camera), A, typeof(MainPlay), typeof(GUIFixer),
            typeof(GUIPlay), typeof(StartCamera));
        camera.tag = "MainCamera";
        Add("Header", R);
        Add("Footer", R);
        Add("Player", 0f, 0f, 0f, 0.5f, Skin, B, A, typeof(Movement));
        Add("CoinsCounter", 1.5f, 3f, -9f, 1f, R, T, typeof(CoinsCounter), typeof(CoinScaler)).tag = "CoinCounter";
        // Coin i sits at z 3 + 2i, from z 3 for the first to z 121 for the sixtieth.
        for (int i = 0; i < 60; i++)
        {
            GameObject coin = Add("Coin", 0f, 0f, 3f + 2f * i, 0.5f, R, S, Au, typeof(Coins));
            // A trigger is needed because the engine only reports overlaps where at least one
            // collider is a trigger.
            coin.GetComponent<SphereCollider>().isTrigger = true;
        }
        Add("BonusStars", typeof(BonusStars));
        // Marker i sits at z 12i - 3, from 9 to 93, and has no components.
        for (int i = 1; i <= 8; i++) Add("m" + i, 0f, 0f, -3f + 12f * i, 1f);
        for (int i = 1; i <= 3; i++)
        {
            GameObject star = Add("Star" + i, 0f, 0f, -20f, 0.5f, R, S, Au);
            star.GetComponent<SphereCollider>().isTrigger = true;
            star.AddComponent<StarCount>().isOnce = true;
        }
        AddAnimal("Chicken", 0.8f, 40f, typeof(ChicklenPlay), typeof(HaveChicken));
        AddAnimal("Pigs", -0.8f, 60f, typeof(PigSound), typeof(HavePigs)).GetComponent<PigSound>().isOnce = true;
        AddAnimal("Horses", 0.8f, 80f, typeof(HorseSound), typeof(HaveHorses)).GetComponent<HorseSound>().isOnce = true;

        Add("TurnLeft", -1.5f, -2.5f, -9f, 0.5f, R, B);
        Add("TurnRight", 1.5f, -2.5f, -9f, 0.5f, R, B);
        Add("PauseButton", 1.5f, 2.5f, -9f, 0.3f, R, B, typeof(Pouse));
        // Hidden objects have no enabled collider or renderer, so they can't be touched or seen
        // until a script turns them back on.
        Hide(Add("PouseMenu", 0f, 0f, -8.9f, 2f, R, typeof(PouseFade)));
        Hide(Add("Resume", 0f, 0.5f, -9f, 0.3f, R, B, typeof(ButtonsTrans)));
        Hide(Add("X", 0.8f, 1f, -9f, 0.3f, R, B, typeof(ButtonsTrans)));
        Hide(Add("Exit", 0f, -0.5f, -9f, 0.3f, R, B, typeof(ButtonsTrans)));
        Hide(Add("FinishPanel", 0f, 0f, -8.9f, 2f, R, Au, typeof(FinishPanel), typeof(FinishFade)));
        Hide(Add("OK", -0.5f, -1f, -9f, 0.3f, R, B));
        Hide(Add("Shere", 0.5f, -1f, -9f, 0.3f, R, B));
        Hide(Add("LoadingForm", R));
        Add("ExitPlay", typeof(ExitPlay));
        Add("MainSound", Au, typeof(SoundActive));

        Wire(names);
    }

    // An animal beside the path, whose trigger the cow passes through.
    static GameObject AddAnimal(string name, float x, float z, params System.Type[] scripts)
    {
        // Scale 2 gives the default box a half-size of 1, so the chicken at x 0.8 spans x -0.2 to
        // 1.8. The cow's box, with half-size 0.25 at x 0, still overlaps it as it passes.
        GameObject animal = Add(name, x, 0f, z, 2f, Skin, B, A, Au);
        animal.GetComponent<BoxCollider>().isTrigger = true;
        foreach (System.Type script in scripts) animal.AddComponent(script);
        return animal;
    }
}
