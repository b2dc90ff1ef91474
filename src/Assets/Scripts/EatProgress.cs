/*
 * Mirrors the food level from IncomingWaterFood into a percentage label and a segmented bar that
 * fades in and out. Each frame it copies the level, picks one bar texture in steps of five, then
 * advances a fade held in howManyFoodMax and howManyFoodMin and applies the alpha to this object
 * and to mBar. IncomingWaterFood sets howManyFoodMin to start a fade-out, and a click on the Eat
 * collider starts a fade-in.
 */
using UnityEngine;

public class EatProgress : MonoBehaviour {
	public int mEatPrgoress;
	public GameObject mBar;
	public GameObject mProgressBar;
	public float mTransperance;
	/// <summary>
	/// Fade flags: Max alone raises alpha, Min lowers it, and both false hold it; Start sets Max so
	/// the bar fades in on load.
	/// </summary>
	public bool howManyFoodMax;
	public bool howManyFoodMin;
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
	//прогрессбар
	public IncomingWaterFood IncomingWaterFood;
	// Use this for initialization
	 void Start () {
	howManyFoodMax=true;
	}
	
	// Update is called once per frame
	 void Update () {

		//задаём значение progressbar для еды
		mEatPrgoress = IncomingWaterFood.mDurationFood;
		//текстура для тени
		ShadowProgress = mEatPrgoress;

		// The bands are disjoint and cover every integer. Above 95 uses mT20, each lower step of
		// five uses the next texture down to 16–20 for mT4, and anything under 16 uses mT0; for
		// example 53 passes only the 51–55 test and shows mT11.
		if (mEatPrgoress>95) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT20;
		}
		if (mEatPrgoress>90 && mEatPrgoress <96) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT19;
		}
		if (mEatPrgoress>85 && mEatPrgoress <91) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT18;

		}
		if (mEatPrgoress>80 && mEatPrgoress <86) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT17;
		}

		if (mEatPrgoress>75 && mEatPrgoress <81) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT16;
		}

		if (mEatPrgoress>70 && mEatPrgoress <76) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT15;
		}

		if (mEatPrgoress>65 && mEatPrgoress <71) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT14;
		}

		if (mEatPrgoress>60 && mEatPrgoress <66) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT13;
		}

		if (mEatPrgoress>55 && mEatPrgoress <61) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT12;
		}

		if (mEatPrgoress>50 && mEatPrgoress <56) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT11;
		}

		if (mEatPrgoress>45 && mEatPrgoress <51) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT10;
		}

		if (mEatPrgoress>40 && mEatPrgoress <46) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT9;
		}

		if (mEatPrgoress>35 && mEatPrgoress <41) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT8;
		}

		if (mEatPrgoress>30 && mEatPrgoress <36) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT7;
		}

		if (mEatPrgoress>25 && mEatPrgoress <31) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT6;
		}

		if (mEatPrgoress>20 && mEatPrgoress <26) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT5;
		}

		if (mEatPrgoress>15 && mEatPrgoress <21) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT4;
		}

		if (mEatPrgoress<16) {
			mProgressBar.GetComponent<Renderer> ().material.mainTexture = mT0;
		}
		// A click on the Eat collider restarts the fade-in only when one is not already running.
		if (Input.GetButtonDown("Fire1")){
			Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit = new RaycastHit ();

			if (Physics.Raycast (myray, out hit) && hit.collider.name.Equals("Eat")&& !howManyFoodMax) {
				howManyFoodMax=true;
				howManyFoodMin=false;
			}
		}
		if (howManyFoodMax == true &&howManyFoodMin == false) {
			mTransperance = mTransperance + 0.01f;
		}
		if (howManyFoodMin == true) {
			mTransperance = mTransperance - 0.01f;
		}
		// While eating, the fade stops once alpha passes 0.99 so the bar stays visible; the
		// overflow check below still runs and can start a fade-out if alpha is already above 1.
		if (IncomingWaterFood.isEatingProgressBar && mTransperance > 0.99f) {
			howManyFoodMax = false;
			howManyFoodMin = false;
		}

		if (mTransperance > 1.0f) {
			howManyFoodMax = false;
			howManyFoodMin=true;
		}

		// Below zero the bar is hidden and stays idle until a click or IncomingWaterFood sets a
		// flag again.
		if (mTransperance < 0f) {
			howManyFoodMax = false;
			howManyFoodMin=false;
		}
		

		// At 0.01 per frame a full fade takes about a hundred frames.
		gameObject.GetComponent<TextMesh>().text = mEatPrgoress+"%";
		GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,mTransperance);
		mBar.GetComponent<Renderer> ().material.color = new Color (1f,1f,1f,mTransperance);


	}
}
