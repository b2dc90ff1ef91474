/*
 * Taps a need button on a new cow and follows the meal through the cow's clips, the sound, the
 * texts, the stocks and the saved prefs. It then checks the cases where a meal is refused.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class FeedingTests
{
    /// <summary>
    /// Each clip's first index must be greater than the first index of the clip before it. For seen
    /// [a, b, a] and clips (b, a), b passes at index 1, but a fails because its first index, 0, is
    /// not above 1.
    /// </summary>
    static void AssertInOrder(List<string> seen, params string[] clips)
    {
        int at = -1;
        foreach (string clip in clips)
        {
            Assert.True(seen.IndexOf(clip) > at, clip + " not after the one before in " + string.Join(",", seen));
            at = seen.IndexOf(clip);
        }
    }

    // Taps the button on a new cow and follows the meal to its end.
    static void AssertMealFills(string button, string clip, string sound, string percent, string stock)
    {
        Play.NewGame();
        Play.Do("tap " + button);
        AssertInOrder(Watch.Clips("Cow", 150), "CowEatDrinkSetPose", clip);
        List<string> meal = Watch.Clips("Cow", 450);
        Assert.Equal(new[] { clip, "CowEatDrinkDeSetPose" }, meal.GetRange(0, 2));
        Assert.Contains("sound: " + sound, Play.said);
        Assert.Equal("100%", Play.Text(percent));
        Assert.Equal("0", Play.Text(stock));
        Assert.True(PlayerPrefs.GetInt("LevelXP") >= 12);
    }

    [Fact]
    public void FeedingFillsFoodFromTheStock()
    {
        AssertMealFills("Eat", "cowEat", "EatSound", "FoodText", "ShopFoodCountText");
        Assert.Equal(-5.7f, Play.Get("FeederMan").transform.position.x, 1);
        Assert.Equal(-3.6f, Play.Get("FoodBox").transform.position.x, 1);
        // 12 * 5 + 20 = 80 is the least milk progress expected after one meal.
        Assert.True(PlayerPrefs.GetInt("MilkProgressBar") >= 12 * 5 + 20);
    }

    [Fact]
    public void WateringFillsWaterFromTheStock()
    {
        AssertMealFills("Drink", "cowDrink", "DrinkSound", "WaterText", "ShopDrinkCountText");
        Assert.Equal("40%", Play.Text("FoodText"));
    }

    [Fact]
    public void FeedingIsRefusedWhenFullBusyOrOutOfStock()
    {
        Play.NewGame();
        // The drink tapped 30 frames into the meal must be refused, so water and its stock stay as
        // they started.
        Play.Do("tap Eat", "wait 30", "tap Drink", "wait 600");
        Assert.Equal("40%", Play.Text("WaterText"));
        Assert.Equal("1", Play.Text("ShopDrinkCountText"));

        Play.Do("tap Eat", "wait 30");
        Assert.Equal(-5.7f, Play.Get("FeederMan").transform.position.x, 1);

        // The food stock was spent by the first meal, so even at 0% the tap is refused and the
        // feeder stays where that meal left it.
        Play.Do("tap ShopIcon", "wait 30", "tap PotionMinusAllValues", "tap ShopX", "wait 30", "tap Eat", "wait 100");
        Assert.Equal("0%", Play.Text("FoodText"));
        Assert.Equal(-5.7f, Play.Get("FeederMan").transform.position.x, 1);
    }
}
