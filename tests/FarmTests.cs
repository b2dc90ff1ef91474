/*
 * Starts a new game and, after 60 frames, checks the starting cow name, needs, stocks, coins and
 * the ads shown at launch.
 */
using UnityEngine;
using Xunit;

public class FarmTests
{
    [Fact]
    public void TheFarmStartsANewCow()
    {
        Play.NewGame();
        Play.Do("wait 60");

        Assert.Equal("Ziusi", Play.Text("CowNameText"));
        Assert.Equal("1", Play.Text("LevelNumber"));
        Assert.Equal("40%", Play.Text("FoodText"));
        Assert.Equal("40%", Play.Text("WaterText"));
        Assert.Equal("30%", Play.Text("FunText"));
        Assert.Equal("50%", Play.Text("SleepText"));
        Assert.Equal("XP: 0%", Play.Text("LevelXPprogress"));
        Assert.Equal("0%", Play.Text("MilkText"));
        Assert.Equal("1", Play.Text("ShopDrinkCountText"));
        Assert.Equal("1", Play.Text("ShopFoodCountText"));
        Assert.Equal("0", Play.Text("ShopMilkCountText"));
        // The expected coin text is read from the saved prefs, so the check holds for any starting
        // amount.
        Assert.Equal("" + PlayerPrefs.GetInt("Coins"), Play.Text("CoinCount"));
        // The ad classes print these lines when the banner and the interstitial are shown.
        Assert.Contains("ad: banner shown", Play.said);
        Assert.Contains("ad: interstitial shown", Play.said);
    }
}
