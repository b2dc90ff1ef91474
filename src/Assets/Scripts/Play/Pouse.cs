using UnityEngine;

/// <summary>
/// Runs the pause menu. The pause button stops the cow and shows the menu. Resume and X close it,
/// and Exit leaves to scene 0 after saving coins and the star bonus. Each button starts a frame
/// countdown, so the pressed texture shows before the action. isPoused is read by Movement,
/// ExitPlay and Coins, and ExitPlay can also start mResumeTimer.
/// </summary>
public class Pouse : MonoBehaviour
{
	public GameObject PouseMenu;

	public GameObject Exit;

	public GameObject Resume;

	public GameObject X;

	public Movement Movement;

	public Camera MainCamera;

	public GameObject Cow;

	public bool isPoused;

	public bool isCanceled;

	public float isHiden;

	public Texture2D ResumeUnclicked;

	public Texture2D ResumeClicked;

	public Texture2D ExitUnclicked;

	public Texture2D ExitClicked;

	public Texture2D XUnclicked;

	public Texture2D XClicked;

	public int mResumeTimer;

	private int mExitTimer;

	private int mXTimer;

	public FinishPanel FinishPanel;

	public PouseFade PouseFade;

	public GameObject LoadingForm;

	public GameObject L1;

	private void Update()
	{
		// Countdowns stay at 0 when idle. Resume and X act while their counter is 2 or 1, so their
		// code runs on two frames. Exit acts only at 1, so it runs once.
		mResumeTimer--;
		if (mResumeTimer < 1)
		{
			mResumeTimer = 0;
		}
		if (mResumeTimer < 3 && mResumeTimer > 0)
		{
			Resume.GetComponent<Renderer>().material.mainTexture = ResumeUnclicked;
			isPoused = false;
			// Movement clamps this 0.13 back to its 0.11 cap on its next update.
			Movement.mSpeed = 0.13f;
			Cow.GetComponent<Animation>()["CowWalking"].speed = 1f;
			PouseMenu.GetComponent<MeshRenderer>().enabled = false;
			Exit.GetComponent<MeshRenderer>().enabled = false;
			Resume.GetComponent<MeshRenderer>().enabled = false;
			X.GetComponent<MeshRenderer>().enabled = false;
		}
		mExitTimer--;
		if (mExitTimer < 1)
		{
			mExitTimer = 0;
		}
		if (mExitTimer < 2 && mExitTimer > 0)
		{
			// Same milk bonus table and coin commit as ExitPlay, with "LastPlayed" set to 2 for an
			// unfinished run.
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
			Exit.GetComponent<Renderer>().material.mainTexture = ExitUnclicked;
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + PlayerPrefs.GetInt("mCoinCounter"));
			PlayerPrefs.SetInt("LastPlayed", 2);
			PlayerPrefs.Save();
			Application.LoadLevel(0);
		}
		mXTimer--;
		if (mXTimer < 1)
		{
			mXTimer = 0;
		}
		if (mXTimer < 3 && mXTimer > 0)
		{
			X.GetComponent<Renderer>().material.mainTexture = XUnclicked;
			isPoused = false;
			Movement.mSpeed = 0.13f;
			Cow.GetComponent<Animation>()["CowWalking"].speed = 1f;
			PouseMenu.GetComponent<MeshRenderer>().enabled = false;
			Exit.GetComponent<MeshRenderer>().enabled = false;
			Resume.GetComponent<MeshRenderer>().enabled = false;
			X.GetComponent<MeshRenderer>().enabled = false;
		}
		// No pause clicks are handled once the run is finished.
		if (Input.GetButtonDown("Fire1") && !FinishPanel.isFinished)
		{
			Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo = default(RaycastHit);
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("PauseButton"))
			{
				PouseMenu.GetComponent<MeshRenderer>().enabled = true;
				Exit.GetComponent<BoxCollider>().enabled = true;
				Resume.GetComponent<BoxCollider>().enabled = true;
				X.GetComponent<BoxCollider>().enabled = true;
				Exit.GetComponent<MeshRenderer>().enabled = true;
				Resume.GetComponent<MeshRenderer>().enabled = true;
				X.GetComponent<MeshRenderer>().enabled = true;
				Movement.mSpeed = 0f;
				Cow.GetComponent<Animation>()["CowWalking"].speed = 0f;
				isPoused = true;
				// isCanceled is set on opening the menu and cleared by every closing path,
				// including ExitPlay's Escape handling.
				isCanceled = true;
			}
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("Resume"))
			{
				isCanceled = false;
				PouseFade.FadeOut = true;
				PouseFade.FadeIn = false;
				mResumeTimer = 15;
				Resume.GetComponent<Renderer>().material.mainTexture = ResumeClicked;
			}
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("X"))
			{
				isCanceled = false;
				PouseFade.FadeOut = true;
				PouseFade.FadeIn = false;
				mXTimer = 15;
				X.GetComponent<Renderer>().material.mainTexture = XClicked;
			}
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("Exit"))
			{
				isCanceled = false;
				PouseFade.FadeOut = true;
				PouseFade.FadeIn = false;
				Exit.GetComponent<Renderer>().material.mainTexture = ExitClicked;
				mExitTimer = 15;
			}
		}
		// Any frame without a pause hides the menu and disables its colliders, so the buttons
		// cannot be hit. The button renderers are hidden only by the timer paths above.
		if (!isPoused)
		{
			PouseMenu.GetComponent<MeshRenderer>().enabled = false;
			Exit.GetComponent<BoxCollider>().enabled = false;
			Resume.GetComponent<BoxCollider>().enabled = false;
			X.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
