/*
 * Handles leaving the run through the Escape key or the app being paused. On leaving, it adds the
 * star bonus to "MilkProgressBar" and moves the run's coins into the saved "Coins" total. It
 * records in "LastPlayed" how the run ended, then loads scene 0. If the pause menu is open, Escape
 * resumes the game instead, using the Pouse resume timer.
 */
using UnityEngine;

public class ExitPlay : MonoBehaviour
{
	public FinishPanel FinishPanel;

	public Pouse Pouse;

	public GameObject LoadingForm;

	public GameObject L1;

	private void Update()
	{
		// The three Escape branches are mutually exclusive. The first is mid-run, the second is
		// after finishing, and the third is while paused but not finished.
		if (Input.GetKeyDown(KeyCode.Escape) && !FinishPanel.isFinished && !Pouse.isPoused)
		{
			// Milk bonus by stars collected: 1 adds 5, 2 adds 8, 3 adds 12. A count of 0 or any
			// other value adds nothing.
			if (PlayerPrefs.GetInt("BonusStar") == 1)
			{
				PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 5);
			}
			if (PlayerPrefs.GetInt("BonusStar") == 2)
			{
				PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 8);
			}
			if (PlayerPrefs.GetInt("BonusStar") == 3)
			{
				PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 12);
			}
			LoadingForm.GetComponent<MeshRenderer>().enabled = true;
			L1.GetComponent<MeshRenderer>().enabled = false;
			// The run's coins from "mCoinCounter" are added to the saved total before the scene
			// changes, because Coins resets that key on the next load.
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + PlayerPrefs.GetInt("mCoinCounter"));
			// 2 marks a run left unfinished, and the finished branch below writes 1.
			PlayerPrefs.SetInt("LastPlayed", 2);
			PlayerPrefs.Save();
			Application.LoadLevel(0);
		}
		if (Input.GetKeyDown(KeyCode.Escape) && FinishPanel.isFinished)
		{
			if (PlayerPrefs.GetInt("BonusStar") == 1)
			{
				PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 5);
			}
			if (PlayerPrefs.GetInt("BonusStar") == 2)
			{
				PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 8);
			}
			if (PlayerPrefs.GetInt("BonusStar") == 3)
			{
				PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 12);
			}
			LoadingForm.GetComponent<MeshRenderer>().enabled = true;
			L1.GetComponent<MeshRenderer>().enabled = false;
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + PlayerPrefs.GetInt("mCoinCounter"));
			PlayerPrefs.SetInt("LastPlayed", 1);
			PlayerPrefs.Save();
			Application.LoadLevel(0);
		}
		// Setting mResumeTimer to 15 makes Pouse.Update resume the game when the countdown reaches
		// 2, about 13 frames later. This is the same path as the Resume button, but without the
		// fade.
		if (Input.GetKeyDown(KeyCode.Escape) && Pouse.isPoused && !FinishPanel.isFinished)
		{
			Pouse.isCanceled = false;
			Pouse.mResumeTimer = 15;
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		// Only a pause into the background triggers this. Returning (false) does nothing, and the
		// branches repeat the Escape handling in the same order.
		if (pauseStatus)
		{
			if (!FinishPanel.isFinished && !Pouse.isPoused)
			{
				if (PlayerPrefs.GetInt("BonusStar") == 1)
				{
					PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 5);
				}
				if (PlayerPrefs.GetInt("BonusStar") == 2)
				{
					PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 8);
				}
				if (PlayerPrefs.GetInt("BonusStar") == 3)
				{
					PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 12);
				}
				LoadingForm.GetComponent<MeshRenderer>().enabled = true;
				L1.GetComponent<MeshRenderer>().enabled = false;
				PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + PlayerPrefs.GetInt("mCoinCounter"));
				PlayerPrefs.SetInt("LastPlayed", 2);
				PlayerPrefs.Save();
				Application.LoadLevel(0);
			}
			if (FinishPanel.isFinished)
			{
				if (PlayerPrefs.GetInt("BonusStar") == 1)
				{
					PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 5);
				}
				if (PlayerPrefs.GetInt("BonusStar") == 2)
				{
					PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 8);
				}
				if (PlayerPrefs.GetInt("BonusStar") == 3)
				{
					PlayerPrefs.SetInt("MilkProgressBar", PlayerPrefs.GetInt("MilkProgressBar") + 12);
				}
				LoadingForm.GetComponent<MeshRenderer>().enabled = true;
				L1.GetComponent<MeshRenderer>().enabled = false;
				PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + PlayerPrefs.GetInt("mCoinCounter"));
				PlayerPrefs.SetInt("LastPlayed", 1);
				PlayerPrefs.Save();
				Application.LoadLevel(0);
			}
			if (Pouse.isPoused && !FinishPanel.isFinished)
			{
				Pouse.isCanceled = false;
				Pouse.mResumeTimer = 15;
			}
		}
	}
}
