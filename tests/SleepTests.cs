/*
 * Checks the cow's sleep: tapping Sleep stores isSleeping and Background, poses the cow and turns
 * the scene to night, and a second tap reverses it. Interstitials counts the "ad: interstitial
 * shown" lines. A cow left asleep while the player is away comes back still asleep, with the sleep
 * bar raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SleepTests
{
    static int Interstitials() { return Play.said.Count(s => s == "ad: interstitial shown"); }

    [Fact]
    public void TheCowSleepsAndWakes()
    {
        Play.NewGame();
        Play.Do("tap Sleep");
        // On a new game two interstitials have been shown by the first sleep tap, and waking shows
        // a third.
        Assert.Equal(2, Interstitials());
        Assert.Equal(1, PlayerPrefs.GetInt("isSleeping"));
        Assert.Equal(1, PlayerPrefs.GetInt("Background"));
        List<string> clips = Watch.Clips("Cow", 120);
        Assert.Equal("cowSleepSetPose", clips[0]);
        Assert.Contains("cowSleep", clips);
        Assert.Equal("Night", Play.Texture("BackGround"));
        Assert.False(Play.Shown("Butterfly"));
        Assert.True(Play.Shown("SleepZ"));
        // The sun is 0.1 at night and 0.8 by day.
        Assert.Equal(0.1f, Play.Get("Sun").GetComponent<Light>().intensity, 3);
        Assert.True(Play.Get("NightSound").GetComponent<AudioSource>().enabled);
        Play.Do("wait 480");
        Assert.Equal(new List<string> { "cowSleep" }, Play.Get("Cow").GetComponent<Animation>().Playing());
        Play.Do("wait 1120");
        // After 1600 frames asleep on a new game the sleep bar reads 52%.
        Assert.Equal("52%", Play.Text("SleepText"));

        Play.Do("tap Sleep");
        Assert.Equal(3, Interstitials());
        Assert.Equal("cowSleepDeSetPose", Watch.Clips("Cow", 5)[0]);
        Play.Do("wait 120");
        Assert.Equal(0, PlayerPrefs.GetInt("Background"));
        Assert.Equal("Day", Play.Texture("BackGround"));
        Assert.Equal(0.8f, Play.Get("Sun").GetComponent<Light>().intensity, 3);

        // Right after eating, Sleep starts no sleep and shows no interstitial.
        Play.Do("tap Eat", "wait 20", "tap Sleep", "wait 20");
        Assert.Equal(3, Interstitials());
        Assert.Equal(0, PlayerPrefs.GetInt("isSleeping"));
    }

    [Fact]
    public void ASleepingCowComesBackRested()
    {
        string prefs = Play.NewGame();
        Play.Do("tap Sleep", "wait 10", "key escape");
        // Escape comes before AwayFor, so the saved leave time written then is moved 2 minutes 10
        // seconds back.
        Play.AwayFor(new TimeSpan(0, 2, 10));

        Play.Start(prefs);
        List<string> clips = Watch.Clips("Cow", 120);
        Assert.Contains("cowSleep", clips);
        // After that absence the restarted game shows sleep at 56%, still at night.
        Assert.Equal("56%", Play.Text("SleepText"));
        Assert.Equal("Night", Play.Texture("BackGround"));
        Assert.True(Play.Shown("SleepZ"));
    }
}
