/*
 * Shows the fun level from GoFun as a percentage label and a textured bar, with the same bands and
 * fade flags as the food bar. A click on the Smile collider, when the cow is not sleeping, feeding
 * or being milked, requests an interstitial ad through Main, shows a loading form, saves the
 * session and loads scene 1. Clicks on Smile or cowGudel, or Escape while FunPlay is 1, start one
 * fade-in and fade-out cycle.
 */
using UnityEngine;

public class FunProgress : MonoBehaviour {

	public Sleep Sleep;
	public Tester Tester;
	public IncomingWaterFood IncomingWaterFood;
	public DishaneAnim DishaneAnim;
	public SleepProgress SleepProgress;
	public GoFun GoFun;
	//счётчик columnProgress
	public int mFunPrgoress;
	public GameObject mBar;
	public GameObject mProgressBar;
	public float mTransperance;
	public bool howManyFunMax;
	public bool howManyFunMin;
	public Texture2D mT0;
	public Texture2D mT4;
	public Texture2D mT5;
	public Texture2D mT6;
	public Texture2D mT7;
	public Texture2D mT8;
	public Texture2D mT9;
	public Texture2D mT10;
	public Texture2D mT11;
	public Texture2D mT12;
	public Texture2D mT13;
	public Texture2D mT14;
	public Texture2D mT15;
	public Texture2D mT16;
	public Texture2D mT17;
	public Texture2D mT18;
	public Texture2D mT19;
	public Texture2D mT20;
	//для тени
	public int ShadowProgress;

	//игра
	public GameObject LoadingForm;
	
	/// <summary>
	/// These are hidden behind the loading form when scene 1 is launched.
	/// </summary>
	public GameObject T1;
	public GameObject T2;
	public GameObject T3;
	public GameObject T4;
	public GameObject T5;
	public GameObject T6;
	public GameObject T7;
	public GameObject T8;
	public GameObject T9;

	public bool rayCastOne;
	//загрузка
	private Main main;



	// Use this for initialization
	void Start () {
		howManyFunMax = true;
		rayCastOne = true;
		// The Smile click uses this reference to request the ad.
		main = GameObject.Find (MainPrefs.CAMERA_ONE).GetComponent<Main> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Launching needs no sleep, no active feeding run and no milking.
		if (Input.GetButtonDown ("Fire1")&& !Sleep.isSleeping && !IncomingWaterFood.isDrinkOrEat && !DishaneAnim.isMilking) {
			
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit = new RaycastHit ();
			
			// Launching clears rayCastOne, so a second click cannot repeat the ad request, save
			// and scene load.
			if (Physics.Raycast (myray, out hit) && hit.collider.name.Equals("Smile")&& rayCastOne) {
				//запуск рекламы
				main.GetInterstitialAd ().RequestInterstitial ();
				//запуск загрузки
				LoadingForm.GetComponent<MeshRenderer>().enabled=true;
				T1.GetComponent <MeshRenderer> ().enabled = false;
				
				T2.GetComponent <MeshRenderer> ().enabled = false;
				T3.GetComponent <MeshRenderer> ().enabled = false;
				T4.GetComponent <MeshRenderer> ().enabled = false;
				T5.GetComponent <MeshRenderer> ().enabled = false;
				T6.GetComponent <MeshRenderer> ().enabled = false;
				T7.GetComponent <MeshRenderer> ().enabled = false;
				T8.GetComponent <MeshRenderer> ().enabled = false;
				T9.GetComponent <MeshRenderer> ().enabled = false;
				//запуск игры
				rayCastOne = false;
				// Same keys as the exit save, so the next start can age the levels, but StartSound
				// and LastPlayed are not written here.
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
				PlayerPrefs.SetInt ("FirstStart", 1);
				PlayerPrefs.Save ();
				Application.LoadLevel (1);
			}
		}
		
		
		//задаём значение progressbar для Fun
		mFunPrgoress = GoFun.FunProgressBar;
		//текстура для тени
		ShadowProgress = mFunPrgoress;

		// Clamped to 0..100 so exactly one texture band below matches.
		if (mFunPrgoress >100) {
			mFunPrgoress=100;
		}

		if (mFunPrgoress < 0) {
			mFunPrgoress=0;
		}
		
		// Above 95 gives mT20, 16 to 20 gives mT4, and under 16 gives mT0; for example 88 shows
		// mT18.
		if (mFunPrgoress>95) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT20;
		}
		if (mFunPrgoress>90 && mFunPrgoress <96) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT19;
		}
		if (mFunPrgoress>85 && mFunPrgoress <91) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT18;

		}
		if (mFunPrgoress>80 && mFunPrgoress <86) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT17;
		}
		
		if (mFunPrgoress>75 && mFunPrgoress <81) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT16;
		}
		
		if (mFunPrgoress>70 && mFunPrgoress <76) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT15;
		}
		
		if (mFunPrgoress>65 && mFunPrgoress <71) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT14;
		}
		
		if (mFunPrgoress>60 && mFunPrgoress <66) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT13;
		}
		
		if (mFunPrgoress>55 && mFunPrgoress <61) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT12;
		}
		
		if (mFunPrgoress>50 && mFunPrgoress <56) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT11;
		}
		
		if (mFunPrgoress>45 && mFunPrgoress <51) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT10;
		}
		
		if (mFunPrgoress>40 && mFunPrgoress <46) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT9;
		}
		
		if (mFunPrgoress>35 && mFunPrgoress <41) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT8;
		}
		
		if (mFunPrgoress>30 && mFunPrgoress <36) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT7;
		}
		
		if (mFunPrgoress>25 && mFunPrgoress <31) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT6;
		}
		
		if (mFunPrgoress>20 && mFunPrgoress <26) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT5;
		}
		
		if (mFunPrgoress>15 && mFunPrgoress <21) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT4;
		}
		
		if (mFunPrgoress<16) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT0;
		}
		
		if (Input.GetButtonDown("Fire1")){
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit = new RaycastHit ();
			
			// Clicks on Smile or cowGudel show the bar only when it is idle, with both fade flags
			// false.
			if (Physics.Raycast (myray, out hit) && hit.collider.name.Equals("Smile")&& !howManyFunMax && !howManyFunMin) {
				howManyFunMax=true;
			
			}

			if (Physics.Raycast (myray, out hit) && hit.collider.name.Equals("cowGudel")&& !howManyFunMax && !howManyFunMin) {
				howManyFunMax=true;
				
			}

		}
		// Escape while FunPlay is 1 clears that flag and shows the bar again.
		if (Input.GetKeyDown (KeyCode.Escape) && PlayerPrefs.GetInt("FunPlay")==1) {
					
				PlayerPrefs.SetInt ("FunPlay", 0);
				howManyFunMax=true;
			
			

		}



		
		// Unlike the food bar there is no hold while active: the bar fades in past 1, fades
		// straight out and stops below 0, about a hundred frames each way.
		if (howManyFunMax == true &&howManyFunMin == false) {
			mTransperance = mTransperance + 0.01f;
		}
		if (howManyFunMin == true && howManyFunMax == false) {
			mTransperance = mTransperance - 0.01f;
		}
		

		
		if (mTransperance > 1.0f) {
			howManyFunMax = false;
			howManyFunMin=true;
		}
		
		if (mTransperance < 0f) {
			howManyFunMax = false;
			howManyFunMin=false;
		}
		
		
		// The label and the bar share the same alpha.
		gameObject.GetComponent<TextMesh>().text = mFunPrgoress+"%";
		GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,mTransperance);
		mBar.GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,mTransperance);

	}
}
