/*
 * Drives the farm through Play's command runner and checks how the cow and the chicken answer
 * touches, reading printed sound lines, the clips Watch collects, text meshes and positions. Every
 * test starts its own game first, so the prefs and the printed lines of one test never reach the
 * next. Sleeping, eating and a new game without a chicken are each shown to turn some of these
 * reactions off.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayingTests
{
    /// <summary>
    /// Matches by prefix, so a sound line passes whatever text follows the sound's name.
    /// </summary>
    static bool Said(string start) { return Play.said.Any(s => s.StartsWith(start)); }

    [Fact]
    public void TheCowAnswersPatsKicksAndCuddles()
    {
        Play.NewGame();
        // The idle cow only has to play one of these four clips within 300 frames; Contains with a
        // predicate passes on the first clip that matches.
        Assert.Contains(Watch.Clips("Cow", 300), new[] { "cowDisha1", "cowDisha2", "cowDisha4", "cowHeadMove" }.Contains);

        Play.Do("tap CowHead");
        Assert.Contains("cowHead", Watch.Clips("Cow", 5));
        Assert.True(Said("sound: HeadSound"));
        // Each 80-frame wait comes between one touch and the next, and each check reads only the 5
        // frames after its own touch.
        Play.Do("wait 80", "tap CowLegs");
        Assert.Contains("cowSpuvane", Watch.Clips("Cow", 5));
        Assert.True(Said("sound: LegsSound"));
        Play.Do("wait 80", "tap cowKick");
        Assert.Contains("cowKick", Watch.Clips("Cow", 5));
        Assert.Contains("sound: cowKick", Play.said);
        Play.Do("wait 80", "hold cowGudel 200");
        Assert.True(Said("sound: cowGudelSound"));
        // On a new game, holding cowGudel for 200 frames leaves the fun label at 33%.
        Assert.Equal("33%", Play.Text("FunText"));

        Play.Do("wait 80", "tap Sleep", "wait 120");
        // Clearing the printed lines first means sounds from before sleeping cannot make the check
        // below fail.
        Play.said.Clear();
        Play.Do("tap CowHead", "tap cowKick");
        Assert.DoesNotContain("cowHead", Watch.Clips("Cow", 5));
        Assert.False(Said("sound: HeadSound") || Said("sound: cowKick"));

        // Waking, then eating with only 30 frames to wait, is enough to block the leg reaction as
        // well.
        Play.Do("tap Sleep", "wait 120", "tap Eat", "wait 30", "tap CowLegs");
        Assert.DoesNotContain("cowSpuvane", Watch.Clips("Cow", 5));
        Assert.False(Said("sound: LegsSound"));
    }

    [Fact]
    public void TheChickenLandsWalksAndIsCarried()
    {
        // These prefs give the game a chicken from the first frame.
        Play.StartWith("int FirstStart 1", "int haveChicken 1");
        Play.Do("wait 60");
        Transform chicken = Play.Get("Chicken").transform;
        float landed = chicken.position.y;
        // Within 60 frames the chicken comes to rest with y between -2.6 and -2.3.
        Assert.InRange(landed, -2.6f, -2.3f);
        List<string> clips = Watch.Clips("Chicken", 600);
        Assert.Contains("eat", clips);
        Assert.Contains("walk", clips);
        // Over 600 frames it both eats and walks, yet keeps its landed height to two decimals.
        Assert.Equal(landed, chicken.position.y, 2);

        float x = chicken.position.x;
        Play.Do("drag Chicken 10 5 20");
        Assert.Contains("sound: ChichenSound", Play.said);
        // The drag moves it about 2 to the right and 1 up, to one decimal, and plays its sound; 60
        // frames later it is back in the landing band.
        Assert.Equal(x + 2f, chicken.position.x, 1);
        Assert.Equal(landed + 1f, chicken.position.y, 1);
        Play.Do("wait 60");
        Assert.InRange(chicken.position.y, -2.6f, -2.3f);

        Play.Do("tap Sleep", "wait 5");
        Assert.False(Play.Shown("Chicken"));

        // A new game has no chicken, so it stays hidden and dragging it plays nothing.
        Play.NewGame();
        Play.Do("wait 5", "drag Chicken 10 5 20");
        Assert.False(Play.Shown("Chicken"));
        Assert.DoesNotContain("sound: ChichenSound", Play.said);
    }
}
