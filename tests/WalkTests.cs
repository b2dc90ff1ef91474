/*
 * Covers the walk entered by tapping Smile, which loads level 1: layout for the screen height,
 * coins collected on the way, the finish panel and share link, pausing, resuming and leaving, and
 * which animals appear. WalkedTo reads the Player's z as the distance walked. Rewards are checked
 * after the game is back on level 0, in Coins, the milk and fun bars and LastPlayed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WalkTests
{
    static float WalkedTo() { return Play.Get("Player").transform.position.z; }

    [Fact]
    public void TheWalkCollectsFiftyCoinsAndGoesBack()
    {
        Play.StartWith("int FirstStart 1", "int FunProgressBar 40");
        // Screen.height is changed after the start, and with 1440 the DownMovement bar sits near y
        // -2.82 and the walk uses a Header height of 0.17 and a field of view of 68.
        Screen.height = 1440;
        Play.Do("wait 60");
        Assert.Equal(-2.82f, Play.Get("DownMovement").transform.position.y, 1);
        Play.Do("tap Smile");
        Assert.Contains("ad: interstitial requested", Play.said);
        Assert.Equal(1, Application.loadedLevel);
        // Entering the walk leaves FunProgressBar and FirstStart as they were.
        Assert.Equal(40, PlayerPrefs.GetInt("FunProgressBar"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstStart"));
        Assert.Equal(0.17f, Play.Get("Header").transform.position.y);
        Assert.Equal(68f, Camera.main.fieldOfView);

        Play.Do("wait 200");
        Assert.Contains("sound: GetCoin", Play.said);
        // While walking, CoinsCounter always shows the mCoinCounter pref.
        Assert.Equal("" + PlayerPrefs.GetInt("mCoinCounter"), Play.Text("CoinsCounter"));
        Play.Do("wait 1000");
        // After 1200 frames the walk has finished with 50 coins and three stars.
        Assert.Equal("50", Play.Text("CoinsCounter"));
        Assert.Contains("sound: Finished", Play.said);
        Assert.True(Play.Shown("FinishPanel"));
        Assert.Equal("mThreeStars", Play.Texture("FinishPanel"));
        float z = WalkedTo();
        // Sharing leaves the Player where it is and prints a link ending in val=50, the coins
        // collected.
        Play.Do("tap Shere", "wait 20");
        Assert.Equal(z, WalkedTo());
        Assert.Contains(Play.said, s => s.StartsWith("link opened: ") && s.EndsWith("val=50"));

        // OK returns to level 0 and banks the 50 coins, with the milk bar at 12, LastPlayed 1 and
        // fun at 73%.
        Play.Do("tap OK", "wait 30");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(12, PlayerPrefs.GetInt("MilkProgressBar"));
        Assert.Equal(1, PlayerPrefs.GetInt("LastPlayed"));
        Assert.Equal("73%", Play.Text("FunText"));

        // Leaving a finished walk by escape or by pausing the app gives the same coins and milk as
        // OK.
        foreach (string leave in new[] { "key escape", "pause" })
        {
            Play.StartWith("int FirstStart 1", "int FunProgressBar 40");
            Play.Do("tap Smile", "wait 1200", leave, "wait 2");
            Assert.Equal(0, Application.loadedLevel);
            Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
            Assert.Equal(12, PlayerPrefs.GetInt("MilkProgressBar"));
        }

        Play.StartWith("int FirstStart 1");
        Play.Do("tap Smile", "wait 2");
        Vector3 star = Play.Get("Star1").transform.position;
        foreach (float aside in new[] { 0f, 3f, 0f })
        {
            // Putting the Player on Star1, 3 to the side, then on it again, one frame each, sets
            // BonusStar.
            Play.Get("Player").transform.position = star + new Vector3(aside, 0f, 0f);
            Play.Do("wait 1");
        }
        Assert.Equal(1, PlayerPrefs.GetInt("BonusStar"));
    }

    [Fact]
    public void TheWalkPausesResumesAndExits()
    {
        Play.StartWith("int FirstStart 1", "int FunProgressBar 40");
        Play.Do("tap Smile", "wait 400", "hold TurnLeft 30");
        // Holding TurnLeft for 30 frames takes the Player below x -1 and plays CowTurnleft.
        Assert.True(Play.Get("Player").transform.position.x < -1f);
        Assert.Contains("CowTurnleft", Watch.Clips("Player", 1));

        Play.Do("tap PauseButton", "wait 20");
        float z = WalkedTo();
        Play.Do("wait 20");
        // While paused z does not change over 20 frames and Resume is almost fully opaque.
        Assert.Equal(z, WalkedTo());
        Assert.True(Play.Get("Resume").GetComponent<Renderer>().material.color.a > 0.9f);
        Play.Do("tap Resume", "wait 30");
        Assert.True(WalkedTo() > z);
        Assert.False(Play.Shown("PouseMenu"));
        // Escape in the pause menu also resumes, so z goes on rising by more than 1.
        Play.Do("tap PauseButton", "wait 20", "key escape", "wait 30");
        Assert.True(WalkedTo() > z + 1f);

        Play.Do("tap PauseButton", "wait 20", "tap Exit", "wait 30");
        int coins = PlayerPrefs.GetInt("mCoinCounter");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("LastPlayed"));
        // Exit banks mCoinCounter into Coins, sets LastPlayed to 2 and adds half the coins to fun
        // with integer division: 7 coins from 40 gives 43%.
        Assert.Equal(40 + coins / 2 + "%", Play.Text("FunText"));

        // Escape or an app pause early in a walk also returns to level 0, and LastPlayed stays 2.
        Play.Do("tap Smile", "wait 100", "key escape", "wait 2");
        Assert.Equal(0, Application.loadedLevel);
        Play.Do("tap Smile", "wait 100", "pause", "wait 2");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("LastPlayed"));

        // Leaving at every frame count from 120 to 144 must still bank exactly the counter and the
        // matching fun, whichever frame the exit falls on.
        for (int frames = 120; frames < 145; frames++)
        {
            Play.StartWith("int FirstStart 1", "int FunProgressBar 40");
            Play.Do("tap Smile", "wait " + frames, "key escape", "wait 2");
            coins = PlayerPrefs.GetInt("mCoinCounter");
            Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
            Assert.Equal(40 + coins / 2 + "%", Play.Text("FunText"));
        }
    }

    [Fact]
    public void TheAnimalsShowAndCallOnlyWhenOwned()
    {
        // With GlobalSound 1 the walk's music is off, and each owned animal is shown and plays its
        // call.
        Play.StartWith("int FirstStart 1", "int haveChicken 1", "int havePigs 1", "int haveHorses 1", "int GlobalSound 1");
        Play.Do("tap Smile", "wait 1000");
        Assert.False(Play.Get("MainSound").GetComponent<AudioSource>().enabled);
        foreach (string animal in new[] { "Chicken", "Pigs", "Horses" })
            Assert.True(Play.Shown(animal));
        Assert.Contains("sound: OntoChicken", Play.said);
        Assert.Contains("sound: OntoPig", Play.said);
        Assert.Contains("sound: OntoHorse", Play.said);

        // Without those prefs the music is on, the animals stay hidden and no call sound is
        // printed.
        Play.StartWith("int FirstStart 1");
        Play.Do("tap Smile", "wait 1000");
        Assert.True(Play.Get("MainSound").GetComponent<AudioSource>().enabled);
        foreach (string animal in new[] { "Chicken", "Pigs", "Horses" })
            Assert.False(Play.Shown(animal));
        Assert.DoesNotContain(Play.said, s => s.StartsWith("sound: Onto"));
    }
}
