/*
 * Checks that Tester's subDevided counts whole minutes between the saved leave time and now.
 * StartTester empties PlayerPrefs, writes the six time parts only when a time is given, registers
 * level 0 as a single Tester object, loads it and runs one frame before handing back that Tester.
 * Parallel runs are disabled because every test shares static state: PlayerPrefs, Engine and
 * Play.said.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TesterTests
{
    static Tester StartTester(DateTime? saved)
    {
        PlayerPrefs.Load(null);
        if (saved.HasValue)
        {
            DateTime t = saved.Value;
            PlayerPrefs.SetInt("AfterSec", t.Second);
            PlayerPrefs.SetInt("AfterMin", t.Minute);
            PlayerPrefs.SetInt("AfterHour", t.Hour);
            PlayerPrefs.SetInt("AfterDay", t.Day);
            PlayerPrefs.SetInt("AfterMonth", t.Month);
            PlayerPrefs.SetInt("AfterYear", t.Year);
        }
        Engine.RegisterLevel(0, () => new GameObject("Tester").AddComponent<Tester>());
        Engine.LoadLevel(0);
        Engine.Frame();
        return GameObject.Find("Tester").GetComponent<Tester>();
    }

    [Fact]
    public void SubDevidedIsTheWholeMinutesSinceTheSavedTime()
    {
        // 5 minutes 30 seconds back gives 5, so the part minute is dropped.
        Tester tester = StartTester(DateTime.Now.AddMinutes(-5).AddSeconds(-30));
        Assert.Equal(5, tester.subDevided);
        Assert.Equal(DateTime.Now.Year, tester.nowYear);

        // No saved time, or a saved time 10 minutes ahead, both give 0.
        Assert.Equal(0, StartTester(null).subDevided);
        Assert.Equal(0, StartTester(DateTime.Now.AddMinutes(10)).subDevided);
    }
}
