/*
 * Checks how the needs fall over time and show as texts and bar textures, and how icons bob when a
 * need is low or a stock is out. Then it checks that leaving saves the needs and that coming back
 * lowers them by the time away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class NeedsTests
{
    /// <summary>
    /// Samples the object's y position once per frame, for the given number of frames.
    /// </summary>
    static List<float> Heights(string name, int frames)
    {
        List<float> heights = new List<float>();
        for (int i = 0; i < frames; i++)
        {
            Play.Do("wait 1");
            heights.Add(Play.Get(name).transform.position.y);
        }
        return heights;
    }

    /// <summary>
    /// Over 40 frames the object must move more than 0.02 and stay within low and high, with 0.005
    /// allowed either side. For 2.22 to 2.26, the lowest point may reach 2.215 and the highest
    /// 2.265.
    /// </summary>
    static void AssertBobs(string name, float low, float high)
    {
        List<float> heights = Heights(name, 40);
        Assert.True(heights.Max() - heights.Min() > 0.02f, name + " does not bob");
        Assert.InRange(heights.Min(), low - 0.005f, high);
        Assert.InRange(heights.Max(), low, high + 0.005f);
    }

    [Fact]
    public void TheNeedsFallShowAndAlarm()
    {
        Play.NewGame();
        // 6000 frames take food from 40% to 38%, water to 36%, fun to 28% and sleep to 48%, and at
        // these levels the Eat icon stays at its placed 2.24.
        Play.Do("wait 6000");
        Assert.Equal("38%", Play.Text("FoodText"));
        Assert.Equal("38%", Play.Text("FoodShadow"));
        Assert.Equal("mT8", Play.Texture("FoodProgressBar"));
        Assert.Equal("36%", Play.Text("WaterShadow"));
        Assert.Equal("28%", Play.Text("FunShadow"));
        Assert.Equal("mT6", Play.Texture("FunProgressBar"));
        Assert.Equal("48%", Play.Text("SleepShadow"));
        Assert.Equal(2.24f, Play.Get("Eat").transform.position.y);

        Play.Do("tap ShopIcon", "wait 30", "tap PotionMinusAllValues", "wait 30");
        Assert.Equal("0%", Play.Text("FoodText"));
        foreach (string icon in new[] { "Eat", "Drink", "Smile", "Sleep" }) AssertBobs(icon, 2.22f, 2.26f);
        Assert.Equal(2.24f, Play.Get("ShopIcon").transform.position.y);

        // The prefs are set directly and a level reload is requested, which takes effect during
        // the wait that follows.
        PlayerPrefs.SetInt("FirstStart", 1);
        PlayerPrefs.SetInt("WaterCount", 0);
        PlayerPrefs.SetInt("FoodCount", 3);
        Application.LoadLevel(0);
        Play.Do("wait 60");
        AssertBobs("ShopIcon", 2.22f, 2.26f);
        // With no water stock, the water item bobs 0.01 around its placed 0.1807, while the food
        // item, with 3 in stock, stays put.
        AssertBobs("WaterShop", 0.1707f, 0.1907f);
        Assert.Equal(0.1817f, Play.Get("FoodShop").transform.position.y);

        // Setting goUp starts a bounce that must rise above 2.32, dip below 2.22, and come back
        // near 2.24 within 40 frames.
        Play.Get("AlarmIcon").GetComponent<Alarming>().goUp = true;
        List<float> alarm = Heights("AlarmIcon", 40);
        Assert.True(alarm.Max() > 2.32f && alarm.Min() < 2.22f, "AlarmIcon does not bounce");
        Assert.InRange(alarm.Last(), 2.239f, 2.25f);

        Play.StartWith("int FirstStart 1", "int FoodProgressBar 15", "int FunProgressBar 15");
        Play.Do("wait 2");
        Assert.Equal("mT0", Play.Texture("FoodProgressBar"));
        Assert.Equal("mT0", Play.Texture("FunProgressBar"));
    }

    [Fact]
    public void LeavingSavesTheNeedsAndTheTime()
    {
        Play.NewGame();
        // Escape while the settings or the shop are open must not quit, and FirstStart stays 0
        // until the game pauses.
        Play.Do("wait 10", "tap Settings", "wait 5", "key escape", "tap ShopIcon", "wait 30", "key escape", "wait 5");
        Assert.False(Application.isQuit);
        Assert.Equal(0, PlayerPrefs.GetInt("FirstStart"));

        Play.Do("pause");
        Assert.Equal(40, PlayerPrefs.GetInt("FoodProgressBar"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstStart"));
        Assert.False(Application.isQuit);

        Play.Do("key escape");
        Assert.True(Application.isQuit);
        Assert.Contains("quit", Play.said);
        Assert.Equal(DateTime.Now.Year, PlayerPrefs.GetInt("AfterYear"));
        Assert.Equal(40, PlayerPrefs.GetInt("FoodProgressBar"));
        Assert.Equal(40, PlayerPrefs.GetInt("DrinkProgressBar"));
        Assert.Equal(30, PlayerPrefs.GetInt("FunProgressBar"));
        Assert.Equal(50, PlayerPrefs.GetInt("SleepProgressBar"));
        Assert.Equal(0, PlayerPrefs.GetInt("LastPlayed"));
    }

    [Fact]
    public void ComingBackLowersTheNeedsByTheTimeAway()
    {
        // The water bought raises the drink stock from 1 to 2. After 5 minutes 10 seconds away,
        // food drops 5 points, water 10, fun 20 and sleep 15, while the coins and the name are
        // kept.
        string prefs = Play.NewGame();
        Play.Do("tap ShopIcon", "wait 30", "tap WaterShop", "tap ShopX", "wait 30", "tap NameBaloon", "type Bella", "key escape");
        int coins = PlayerPrefs.GetInt("Coins");
        Play.AwayFor(new TimeSpan(0, 5, 10));

        Play.Start(prefs);
        Play.Do("wait 2");
        Assert.Equal("35%", Play.Text("FoodText"));
        Assert.Equal("30%", Play.Text("WaterText"));
        Assert.Equal("10%", Play.Text("FunText"));
        Assert.Equal("35%", Play.Text("SleepText"));
        Assert.Equal("2", Play.Text("ShopDrinkCountText"));
        Assert.Equal("" + coins, Play.Text("CoinCount"));
        Assert.Equal("Bella", Play.Text("CowNameText"));
        Assert.Equal("1", Play.Text("LevelNumber"));
        Play.Do("wait 60");
        // Fun at 10% makes Smile bob, while Eat at 35% stays still.
        AssertBobs("Smile", 2.22f, 2.26f);
        Assert.Equal(2.24f, Play.Get("Eat").transform.position.y);
    }
}
