/*
 * Saves the session so the next launch can age the stats. On Escape in scene 0, with settings and
 * shop closed, it writes the time from Tester, the four stat levels and the start flags, then
 * quits; on pause it writes the same set without quitting.
 */
using UnityEngine;

public class ExitApp : MonoBehaviour {
	public Settings Settings;
	public Shop Shop;
	public Tester Tester;
	public IncomingWaterFood IncomingWaterFood;
	public GoFun GoFun;
	public Sleep Sleep;
	public bool isExited;

	void Update () {
		if (!Settings.isActive && !Shop.ShopIsActive) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				if (Application.loadedLevel == 0) {
					isExited = true;
					PlayerPrefs.SetInt ("AfterSec",Tester.nowSec);
					PlayerPrefs.SetInt ("AfterMin", Tester.nowMin);
					PlayerPrefs.SetInt ("AfterHour", Tester.nowHour);
					PlayerPrefs.SetInt ("AfterDay", Tester.nowDay);
					PlayerPrefs.SetInt ("AfterMonth", Tester.nowMonth);
					PlayerPrefs.SetInt ("AfterYear", Tester.nowYear);
					PlayerPrefs.SetInt ("FoodProgressBar", IncomingWaterFood.mDurationFood);
					PlayerPrefs.SetInt ("DrinkProgressBar", IncomingWaterFood.mDurationDrink);
					PlayerPrefs.SetInt ("FunProgressBar", GoFun.FunProgressBar);
					PlayerPrefs.SetInt ("SleepProgressBar", Sleep.mSleepProgress);
					PlayerPrefs.SetInt ("StartSound", 0);
					PlayerPrefs.SetInt ("LastPlayed", 0);
					PlayerPrefs.SetInt ("FirstStart", 1);
					PlayerPrefs.Save ();
					Application.Quit ();
				}

			}
		
		
		
		}
	}

/// <summary>
/// LastPlayed 0 with FirstStart 1 makes GoFun and IncomingWaterFood subtract the Tester offset from
/// these saved levels on the next start.
/// </summary>
void OnApplicationPause(bool pauseStatus) {
      if (pauseStatus==true){
			PlayerPrefs.SetInt ("AfterSec",Tester.nowSec);
			PlayerPrefs.SetInt ("AfterMin", Tester.nowMin);
			PlayerPrefs.SetInt ("AfterHour", Tester.nowHour);
			PlayerPrefs.SetInt ("AfterDay", Tester.nowDay);
			PlayerPrefs.SetInt ("AfterMonth", Tester.nowMonth);
			PlayerPrefs.SetInt ("AfterYear", Tester.nowYear);
			PlayerPrefs.SetInt ("FoodProgressBar", IncomingWaterFood.mDurationFood);
			PlayerPrefs.SetInt ("DrinkProgressBar", IncomingWaterFood.mDurationDrink);
			PlayerPrefs.SetInt ("FunProgressBar", GoFun.FunProgressBar);
			PlayerPrefs.SetInt ("SleepProgressBar", Sleep.mSleepProgress);
			PlayerPrefs.SetInt ("StartSound", 0);
			PlayerPrefs.SetInt ("LastPlayed", 0);
			PlayerPrefs.SetInt ("FirstStart", 1);
			PlayerPrefs.Save ();
     }
     
 }
}
