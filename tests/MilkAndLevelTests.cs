/*
 * Plays milking from an 80% milk bar through ten taps to a filled can, and checks that the milk
 * bubble moves when full. It then follows a meal that pushes XP past the top into the level-up
 * forms for levels 2 and 3.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MilkAndLevelTests
{
    /// <summary>
    /// Counts the printed sound lines whose clip name starts with "milk".
    /// </summary>
    static int MilkSounds() { return Play.said.Count(s => s.StartsWith("sound: milk")); }

    [Fact]
    public void MilkingFillsACan()
    {
        // Each string is a prefs line in the "int KEY VALUE" form that PlayerPrefs.Load reads.
        Play.StartWith("int FirstStart 1", "int MilkProgressBar 80", "int haveChicken 1");
        Play.Do("wait 60", "tap MilkBaloon", "wait 100");
        Assert.Equal(1, PlayerPrefs.GetInt("CowDuene"));
        Assert.Null(Play.Get("Chicken"));
        Assert.Equal(-4f, Play.Get("Cow").transform.position.z, 1);
        Assert.Equal(0.4f, Play.Get("MilkBucket").transform.position.x, 1);
        Assert.Equal(-0.22f, Play.Get(MainPrefs.COW_SHADOW).transform.position.y, 1);

        // Each tap lowers the milk bar by 5, so after the ninth it is 80 - 5 * 9 = 35 and the can
        // is still empty.
        for (int i = 1; i <= 9; i++)
        {
            Play.Do("tap Vime");
            Assert.Contains("cowDuene", Watch.Clips("Cow", 5));
            Assert.Contains("milkFull", Play.Get("MilkBucket").GetComponent<Animation>().Playing());
            Play.Do("wait 25");
            Assert.Equal(i, MilkSounds());
            Assert.Equal(80 - 5 * i, PlayerPrefs.GetInt("MilkProgressBar"));
        }
        Assert.Equal("0", Play.Text("ShopMilkCountText"));
        // The tenth tap fills the can: the stock rises to 1, the cow returns to z -7.83, and the
        // chicken shows again.
        Play.Do("tap Vime", "wait 100");
        Assert.Equal("1", Play.Text("ShopMilkCountText"));
        Assert.Equal(0, PlayerPrefs.GetInt("CowDuene"));
        Assert.Equal(-7.83f, Play.Get("Cow").transform.position.z, 1);
        Assert.Equal(0f, Play.Get(MainPrefs.COW_SHADOW).transform.position.y, 1);
        Assert.True(Play.Get("Chicken").activeSelf);

        // The bar ends at 30 = 80 - 5 * 10, and further taps add no milk sound and do not start
        // milking again.
        Play.Do("tap Vime", "wait 30", "tap MilkBaloon", "wait 30");
        Assert.Equal(10, MilkSounds());
        Assert.Equal(0, PlayerPrefs.GetInt("CowDuene"));
        Assert.Equal(30, PlayerPrefs.GetInt("MilkProgressBar"));
    }

    [Fact]
    public void TheMilkBubbleBobsWhenFull()
    {
        Play.StartWith("int FirstStart 1", "int MilkProgressBar 100");
        Play.Do("wait 10");
        float x = Play.Get("MilkBaloon").transform.position.x;
        Play.Do("wait 10");
        Assert.NotEqual(x, Play.Get("MilkBaloon").transform.position.x);
    }

    [Fact]
    public void FullXPRaisesTheLevel()
    {
        // 98 XP plus a meal crosses the top. The loop polls one frame at a time, for up to 300
        // frames, so the checks after it run right after the level changes.
        Play.StartWith("int FirstStart 1", "int LevelXP 98", "int FoodCount 1", "int FoodProgressBar 50");
        Play.Do("tap Eat");
        for (int i = 0; i < 300 && PlayerPrefs.GetInt("CowLevel") < 2; i++) Play.Do("wait 1");
        Assert.Equal(2, PlayerPrefs.GetInt("CowLevel"));
        Assert.Equal(0, PlayerPrefs.GetInt("LevelXP"));
        Assert.Contains("sound: LevelUpAudio", Play.said);
        Play.Do("wait 3");
        Assert.NotEqual(3.2491f, Play.Get("LevelIcon").transform.position.y);
        Assert.True(Play.Shown("LM1"));
        Assert.False(Play.Shown("L1"));
        Assert.Equal("Chicken", Play.Texture("LM7"));
        Assert.Equal("2", Play.Text("LevelNumber"));
        Assert.Equal("2", Play.Text("LevelUpFormLevel"));
        Play.Do("tap levelOK", "wait 30");
        Assert.False(Play.Shown("LM1"));

        // At level 3 the other form, L1, is shown instead, and its share link carries the level as
        // val=3.
        Play.StartWith("int FirstStart 1", "int CowLevel 2", "int LevelXP 98", "int FoodCount 1", "int FoodProgressBar 50");
        Play.Do("tap Eat", "wait 300");
        Assert.Equal(3, PlayerPrefs.GetInt("CowLevel"));
        Assert.True(Play.Shown("L1"));
        Assert.False(Play.Shown("LM1"));
        Play.Do("tap levelSHARE", "wait 30");
        Assert.False(Play.Shown("L1"));
        Assert.Contains(Play.said, s => s.StartsWith("link opened: ") && s.EndsWith("val=3"));
    }
}
