/*
 * Checks the settings balloon, renaming the cow, the sponsored video and the two badges by
 * tapping, typing and pressing keys, then reading PlayerPrefs, printed lines and renderer state.
 * Tests that keep the path returned by NewGame call Play.Start on it again to show that a choice
 * survives a restart. MusicOn reports whether the MainSound audio source is enabled; Active reads
 * activeSelf from the object found by name in Engine.objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SettingsTests
{
    static bool MusicOn() { return Play.Get("MainSound").GetComponent<AudioSource>().enabled; }

    static bool Active(string name) { return Engine.objects.Find(o => o.name == name).activeSelf; }

    [Fact]
    public void TheSettingsTurnTheSoundAndOpenLinks()
    {
        string prefs = Play.NewGame();
        // Before the balloon is opened its buttons do nothing: GlobalSound stays 0 and no link is
        // printed.
        Play.Do("wait 5", "tap SettingsSound", "tap SettingsFacebook", "wait 20");
        Assert.Equal(0, PlayerPrefs.GetInt("GlobalSound"));
        Assert.DoesNotContain(Play.said, s => s.StartsWith("link opened"));

        Play.Do("tap Settings", "wait 5");
        Assert.True(Play.Shown("SettingsBaloon") && Play.Shown("SettingsSound"));
        // GlobalSound 1 means the music is off: one tap stores 1, disables MainSound and shows the
        // SettingsSoundOn texture, and a second tap stores 0 and enables it again.
        Play.Do("tap SettingsSound");
        Assert.Equal(1, PlayerPrefs.GetInt("GlobalSound"));
        Assert.False(MusicOn());
        Assert.Equal("SettingsSoundOn", Play.Texture("SettingsSound"));
        Play.Do("tap SettingsSound");
        Assert.Equal(0, PlayerPrefs.GetInt("GlobalSound"));
        Assert.True(MusicOn());
        // A third tap leaves the sound off, which the restart at the end checks; both link buttons
        // print their link once the balloon is open.
        Play.Do("tap SettingsSound", "tap SettingsFacebook", "wait 20", "tap SettingsMoreGames", "wait 20");
        Assert.Contains("link opened: https://www.facebook.com/ExampleStudio", Play.said);
        Assert.Contains("link opened: " + MainPrefs.URL_MORE_GAMES, Play.said);
        // The X hides the balloon and its buttons; escape also closes it and does not quit the
        // application.
        Play.Do("tap SettingsX", "wait 20");
        Assert.False(Play.Shown("SettingsBaloon") || Play.Shown("SettingsSound"));
        Play.Do("tap Settings", "wait 5", "key escape", "wait 5");
        Assert.False(Play.Shown("SettingsBaloon"));
        Assert.False(Application.isQuit);

        // Restarting on the same prefs file keeps the music off and the button texture in step
        // with it.
        Play.Start(prefs);
        Play.Do("wait 5");
        Assert.False(MusicOn());
        Assert.Equal("SettingsSoundOn", Play.Texture("SettingsSound"));
    }

    [Fact]
    public void TheCowIsRenamed()
    {
        string prefs = Play.NewGame();
        // A name typed into the balloon and left with escape shows on CowNameText, is stored under
        // CowName and is still shown after a restart.
        Play.Do("tap NameBaloon", "type Bella", "wait 2", "key escape");
        Assert.Equal("Bella", Play.Text("CowNameText"));
        Assert.Equal("Bella", PlayerPrefs.GetString("CowName"));
        Play.Start(prefs);
        Play.Do("wait 2");
        Assert.Equal("Bella", Play.Text("CowNameText"));
        // A ten-letter name is stored as its first eight letters.
        Play.Do("tap NameBaloon", "type Margarethe", "wait 2");
        Assert.Equal("Margaret", PlayerPrefs.GetString("CowName"));
    }

    [Fact]
    public void TheSponsoredVideoRewardsCoins()
    {
        Play.NewGame();
        Play.Do("wait 5");
        int coins = PlayerPrefs.GetInt("Coins");
        // One finished video adds between 20 and 44 coins; countNumber shows exactly the coins
        // gained and countBox is visible, its alpha above 0.2.
        Play.Do("tap SponsoredVideo", "wait 30");
        Assert.Contains("ad: video shown", Play.said);
        Assert.InRange(PlayerPrefs.GetInt("Coins") - coins, 20, 44);
        Assert.Equal("" + (PlayerPrefs.GetInt("Coins") - coins), Play.Text("countNumber"));
        Assert.True(Play.Get("countBox").GetComponent<Renderer>().material.color.a > 0.2f);

        coins = PlayerPrefs.GetInt("Coins");
        // After 200 frames a skipped video adds no coins and leaves countBox at alpha 0; the
        // result is set back to Finished because it is static and later tests share it.
        Play.Do("wait 200");
        Advertisement.result = ShowResult.Skipped;
        Play.Do("tap SponsoredVideo", "wait 30");
        Advertisement.result = ShowResult.Finished;
        Assert.Equal(coins, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0f, Play.Get("countBox").GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void ABadgeOpensItsLinkOnceAndTheEulaOpens()
    {
        string prefs = Play.NewGame();
        // Tapping a badge prints its link once and deactivates its button.
        Play.Do("tap " + Badge.BUTTON_BADGE_1, "wait 20");
        Assert.Contains("link opened: " + Badge.url_1, Play.said);
        Assert.False(Active(Badge.BUTTON_BADGE_1));
        Play.Do("tap " + Badge.BUTTON_BADGE_2, "wait 20", "tap Settings", "wait 5", "tap Button_EULA", "wait 20", "key escape");
        Assert.Contains("link opened: " + Badge.url_2, Play.said);
        // The EULA link is checked only by its prefix and its file name at the end.
        Assert.Contains(Play.said, s => s.StartsWith("link opened: ") && s.EndsWith("eula.html"));

        // After a restart both badge buttons are still inactive, so the taps were stored.
        Play.Start(prefs);
        Play.Do("wait 2");
        Assert.False(Active(Badge.BUTTON_BADGE_1));
        Assert.False(Active(Badge.BUTTON_BADGE_2));
    }
}
