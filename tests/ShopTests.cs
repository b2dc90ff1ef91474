/*
 * Exercises the shop through taps and checks item counts, coins, buy sounds and the alpha of
 * labels that fade in and out. Alpha reads the material colour's alpha of a named object, used
 * here to tell shown from faded; Buys counts the "sound: buyItem" lines, one per purchase. Most
 * tests preload coins, the cow's level and stock through StartWith so that a purchase is
 * affordable or not.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
    static float Alpha(string name) { return Play.Get(name).GetComponent<Renderer>().material.color.a; }

    static int Buys() { return Play.said.Count(s => s == "sound: buyItem"); }

    [Fact]
    public void TheShopOpensAndCloses()
    {
        Play.NewGame();
        Play.Do("wait 5");
        // The count labels stay hidden until the shop is open.
        Assert.False(Play.Shown("ShopDrinkCountText") || Play.Shown("ShopMilkCountText"));
        Play.Do("tap ShopIcon", "wait 20");
        Assert.True(Play.Shown("Shop") && Play.Shown("WaterShop") && Play.Shown("ShopX") && Play.Shown("ShopDrinkCountText"));
        Assert.Equal("0", Play.Text("ShopMilkCountText"));
        Assert.Equal(1f, Alpha("PotionPlusAllValues"), 1);
        Play.Do("tap WaterShop");
        Assert.Equal("2", Play.Text("ShopDrinkCountText"));
        // Once ShopX has closed the shop for 30 frames, further taps on items and the potion are
        // ignored, so only the first water purchase counts.
        Play.Do("tap ShopX", "wait 30", "tap WaterShop", "tap PotionMinusAllValues");
        Assert.False(Play.Shown("Shop") || Play.Shown("WaterShop") || Play.Shown("ShopDrinkCountText") || Play.Shown("ShopFoodCountText"));
        Assert.True(Alpha("PotionPlusAllValues") <= 0f);
        Assert.Equal(1, Buys());

        // Escape closes the shop without quitting; a later FoodShop tap is ignored, leaving the
        // new game's food count at 1.
        Play.Do("tap ShopIcon", "wait 20", "key escape", "wait 30", "tap FoodShop");
        Assert.False(Application.isQuit);
        Assert.False(Play.Shown("Shop"));
        Assert.Equal("1", Play.Text("ShopFoodCountText"));
    }

    [Fact]
    public void BuyingAndSellingTakeAndGiveCoins()
    {
        // Worked numbers: from 1000 coins and one milk, buying water and food and selling the milk
        // ends at 1025, so together they net 25; the two potions then bring it to 625, costing 400
        // between them, and all five actions play the buy sound.
        Play.StartWith("int FirstStart 1", "int Coins 1000", "int MilkCount 1", "int FoodProgressBar 50");
        Play.Do("tap ShopIcon", "wait 20", "tap WaterShop", "tap FoodShop", "tap MilkShop");
        Assert.Equal("1", Play.Text("ShopDrinkCountText"));
        Assert.Equal("1", Play.Text("ShopFoodCountText"));
        Assert.Equal("0", Play.Text("ShopMilkCountText"));
        Assert.Equal("1025", Play.Text("CoinCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("WaterCount"));
        Play.Do("tap PotionPlusAllValues", "wait 30");
        // The plus-all potion brings food and sleep to 100%; the minus-all potion drops fun to 0%.
        Assert.Equal("100%", Play.Text("FoodText"));
        Assert.Equal("100%", Play.Text("SleepText"));
        Play.Do("tap PotionMinusAllValues", "wait 30");
        Assert.Equal("0%", Play.Text("FunText"));
        Assert.Equal(625, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(5, Buys());

        // After 100 frames the page buttons leave ShopPages near x -0.814 for page two and near
        // -0.042 for page one.
        Play.Do("tap 2PAGE", "wait 100");
        Assert.Equal(-0.814f, Play.Get("ShopPages").transform.position.x, 2);
        Play.Do("tap 1PAGE", "wait 100");
        Assert.Equal(-0.042f, Play.Get("ShopPages").transform.position.x, 2);

        // With 5 coins and no milk, neither the milk nor the water tap buys anything; coins stay 5
        // and clickedObject is shown.
        Play.StartWith("int FirstStart 1", "int Coins 5");
        Play.Do("tap ShopIcon", "wait 20", "tap MilkShop", "tap WaterShop", "wait 30");
        Assert.Equal(0, Buys());
        Assert.Equal("0", Play.Text("ShopDrinkCountText"));
        Assert.Equal("5", Play.Text("CoinCount"));
        Assert.True(Alpha("clickedObject") > 0.2f);
    }

    [Fact]
    public void UnlockingNeedsTheLevelAndTheCoins()
    {
        // At level 1 the chicken cannot be bought even with 5000 coins; LevelText fades in showing
        // "Level 2".
        Play.StartWith("int FirstStart 1", "int CowLevel 1", "int Coins 5000");
        Play.Do("tap ShopIcon", "wait 20", "tap ChickenShop", "wait 30");
        Assert.Equal(0, PlayerPrefs.GetInt("haveChicken"));
        Assert.Equal("Level 2", Play.Text("LevelText"));
        Assert.True(Alpha("LevelText") > 0.2f);

        // At level 5 the chicken costs 500: 600 coins leave 100 and BuyedChicken shows.
        Play.StartWith("int FirstStart 1", "int CowLevel 5", "int Coins 600");
        Play.Do("tap ShopIcon", "wait 20", "tap ChickenShop", "wait 5");
        Assert.Equal(1, PlayerPrefs.GetInt("haveChicken"));
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.True(Play.Shown("BuyedChicken"));
        // A second chicken tap and a pig tap cost nothing and pigs stay unowned, so there is still
        // a single buy sound.
        Play.Do("tap ChickenShop", "tap Pig", "wait 30");
        Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("havePigs"));
        Assert.True(Alpha("clickedObject") > 0.2f);
        Assert.Equal(1, Buys());
    }

    [Fact]
    public void AnOwnedSkinIsWorn()
    {
        // At level 8, CowSkinLevel20 costs 1200 (2000 down to 800), sets haveSkin2 and dresses the
        // cow in Skin1.
        Play.StartWith("int FirstStart 1", "int CowLevel 8", "int Coins 2000");
        Play.Do("tap ShopIcon", "wait 20", "tap CowSkinLevel20", "wait 2");
        Assert.Equal(1, PlayerPrefs.GetInt("haveSkin2"));
        Assert.Equal(800, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("Skin1", Play.Texture("Cow"));
        // Tapping CowSkinLevel10 puts the default texture back at no cost.
        Play.Do("wait 30", "tap CowSkinLevel10", "wait 2");
        Assert.Equal("DefoutSkin", Play.Texture("Cow"));
        // Tapping the owned skin again charges nothing, and CowSkinLevel30 is not bought here.
        Play.Do("wait 30", "tap CowSkinLevel20", "tap CowSkinLevel30", "wait 2");
        Assert.Equal("Skin1", Play.Texture("Cow"));
        Assert.Equal(800, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, PlayerPrefs.GetInt("haveSkin3"));
    }
}
