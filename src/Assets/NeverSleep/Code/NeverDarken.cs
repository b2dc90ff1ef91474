/*
 * Start sets the device screen to never dim or sleep, which is a global setting.
 */
using UnityEngine;

public class NeverDarken : MonoBehaviour {

	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
