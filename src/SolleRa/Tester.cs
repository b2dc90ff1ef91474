/*
 * Copies the local date and time into public fields every frame. On start, if an AfterYear pref is
 * set, it also sets subDevided to the whole minutes elapsed since the saved After* time.
 */
using System;
using UnityEngine;

public class Tester : MonoBehaviour {

	public int nowSec;
	public int nowMin;
	public int nowHour;
	public int nowDay;
	public int nowMonth;
	public int nowYear;
	//minutes since the time saved on leaving
	public int subDevided;

	void Start () {
		TakeNow ();
		if (PlayerPrefs.GetInt ("AfterYear") != 0) {
			DateTime after = new DateTime (PlayerPrefs.GetInt ("AfterYear"), PlayerPrefs.GetInt ("AfterMonth"), PlayerPrefs.GetInt ("AfterDay"),
				PlayerPrefs.GetInt ("AfterHour"), PlayerPrefs.GetInt ("AfterMin"), PlayerPrefs.GetInt ("AfterSec"));
			// Fractions are cut and a future time gives 0; for example, saved 10:00:00 and now
			// 11:30:59 gives 90.
			subDevided = Math.Max (0, (int)(DateTime.Now - after).TotalMinutes);
		}
	}

	void Update () {
		TakeNow ();
	}

	void TakeNow () {
		DateTime now = DateTime.Now;
		nowSec = now.Second;
		nowMin = now.Minute;
		nowHour = now.Hour;
		nowDay = now.Day;
		nowMonth = now.Month;
		nowYear = now.Year;
	}
}
