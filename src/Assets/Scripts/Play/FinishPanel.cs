/*
 * Drives the end-of-run panel. When the run count reaches 50, it marks the run finished and plays
 * a sound once. It shows a texture for the number of stars collected and handles the OK and share
 * buttons through raycasts. Both buttons start frame countdowns, so the pressed texture is visible
 * before the action fires.
 */
using UnityEngine;

public class FinishPanel : MonoBehaviour
{
	public FinishFade FinishFade;

	public Texture2D NoneStars;

	public Texture2D mOneStar;

	public Texture2D mTwoStars;

	public Texture2D mThreeStars;

	public Camera MainCamera;

	public GameObject OK;

	public GameObject Share;

	public Texture2D OKclicked;

	public Texture2D SHAREclicked;

	public Texture2D SHAREunclicked;

	/// <summary>
	/// Frame countdowns. A value of 0 means idle, and each action fires when its countdown reaches
	/// 1.
	/// </summary>
	private int mTimer;

	private int mShareTimer;

	private bool isOnce = true;

	public AudioClip Finished;

	public bool isFinished;

	public GameObject LoadingForm;

	public GameObject L1;

	private void Update()
	{
		// isOnce keeps the finish sound and flag from repeating on later frames at 50.
		if (PlayerPrefs.GetInt("mCoinCounter") == 50 && isOnce)
		{
			isFinished = true;
			base.GetComponent<AudioSource>().PlayOneShot(Finished, 5f);
			isOnce = false;
		}
		// Counters are decremented before any click sets them. Example: after OK sets mTimer to
		// 20, the scene load fires 19 frames later, when the counter reads 1.
		mTimer--;
		mShareTimer--;
		if (mTimer < 1)
		{
			mTimer = 0;
		}
		if (mShareTimer < 1)
		{
			mShareTimer = 0;
		}
		if (mTimer < 2 && mTimer > 0)
		{
			LoadingForm.GetComponent<MeshRenderer>().enabled = true;
			L1.GetComponent<MeshRenderer>().enabled = false;
			Application.LoadLevel(0);
		}
		// The share URL carries a fixed value of 50 rather than the run's count.
		if (mShareTimer < 2 && mShareTimer > 0)
		{
			Share.GetComponent<Renderer>().material.mainTexture = SHAREunclicked;
			Application.OpenURL("http://m.facebook.com/sharer.php?u=http://game-share.example/cow/fb_share_android_coins.php?val=" + 50);
		}
		// Only star counts 0 to 3 have a texture. Other values leave the current one.
		if (PlayerPrefs.GetInt("BonusStar") == 0)
		{
			GetComponent<Renderer>().material.mainTexture = NoneStars;
		}
		if (PlayerPrefs.GetInt("BonusStar") == 1)
		{
			GetComponent<Renderer>().material.mainTexture = mOneStar;
		}
		if (PlayerPrefs.GetInt("BonusStar") == 2)
		{
			GetComponent<Renderer>().material.mainTexture = mTwoStars;
		}
		if (PlayerPrefs.GetInt("BonusStar") == 3)
		{
			GetComponent<Renderer>().material.mainTexture = mThreeStars;
		}
		if (Input.GetButtonDown("Fire1"))
		{
			Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo = default(RaycastHit);
			// OK commits the run the same way ExitPlay does: coins are added, the star bonus goes
			// into "MilkProgressBar", and "LastPlayed" is set to 1. It then starts the fade and
			// the load countdown.
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("OK"))
			{
				PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + PlayerPrefs.GetInt("mCoinCounter"));
				PlayerPrefs.Save();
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
				PlayerPrefs.SetInt("LastPlayed", 1);
				PlayerPrefs.Save();
				FinishFade.FadeIn = false;
				FinishFade.FadeOut = true;
				OK.GetComponent<Renderer>().material.mainTexture = OKclicked;
				mTimer = 20;
			}
			// The collider name checked here is "Shere", so the share object's collider must carry
			// that name.
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("Shere"))
			{
				Share.GetComponent<Renderer>().material.mainTexture = SHAREclicked;
				mShareTimer = 10;
			}
		}
	}
}
