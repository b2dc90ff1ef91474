/*
 * Drives the sleep meter. Each frame it copies Sleep.mSleepProgress, picks a bar texture for the
 * clamped value and shows that value as a percentage. It also fades the text and bar alpha in and
 * out through the howManySleepMax and howManySleepMin flags, which clicks on Sleep, the Escape key
 * and Sleep.isSleeping change.
 */
using UnityEngine;

public class SleepProgress : MonoBehaviour {
	
	public Sleep Sleep;
	public IncomingWaterFood IncomingWaterFood;
	public DishaneAnim DishaneAnim;
	
	public int mSleepPrgoress;
	public GameObject mBar;
	public GameObject mProgressBar;
	public float mTransperance;
	
	/// <summary>
	/// Max set with Min clear raises the alpha, Min set lowers it, and both clear hold it. Start
	/// sets Max, so the meter fades in from its initial alpha.
	/// </summary>
	public bool howManySleepMax;
	public bool howManySleepMin;
	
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
	
	public int ShadowProgress;

	void Start () 
	{
		this.howManySleepMax = true;
	}

	void Update()
	{
		this.mSleepPrgoress = this.Sleep.mSleepProgress;
		// ShadowProgress takes the value before clamping, so it can lie outside 0 to 100.
		this.ShadowProgress = this.mSleepPrgoress;
		
		if(this.mSleepPrgoress > 100)
			this.mSleepPrgoress = 100;
		
		if(this.mSleepPrgoress < 0)
			this.mSleepPrgoress = 0;
		
		// Despite the indentation, these are eighteen separate ifs whose ranges are disjoint and
		// together cover 0 to 100, so exactly one texture applies. 96 to 100 give mT20, each lower
		// band of five steps down one texture to 16 to 20 for mT4, and 0 to 15 give mT0. For
		// example, 50 satisfies only 45 < 50 < 51, which gives mT10.
		if(this.mSleepPrgoress > 95)
			this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT20;
			if(this.mSleepPrgoress > 90 && this.mSleepPrgoress < 96)
				this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT19;
				if(this.mSleepPrgoress > 85 && this.mSleepPrgoress < 91)
					this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT18;
					if(this.mSleepPrgoress > 80 && this.mSleepPrgoress < 86)
						this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT17;
						if(this.mSleepPrgoress > 75 && this.mSleepPrgoress < 81)
							this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT16;
							if(this.mSleepPrgoress > 70 && this.mSleepPrgoress < 76)
								this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT15;
								if(this.mSleepPrgoress > 65 && this.mSleepPrgoress < 71)
									this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT14;
									if(this.mSleepPrgoress > 60 && this.mSleepPrgoress < 66)
										this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT13;
										if(this.mSleepPrgoress > 55 && this.mSleepPrgoress < 61)
											this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT12;
											if(this.mSleepPrgoress > 50 && this.mSleepPrgoress < 56)
												this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT11;
												if(this.mSleepPrgoress > 45 && this.mSleepPrgoress < 51)
													this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT10;
													if(this.mSleepPrgoress > 40 && this.mSleepPrgoress < 46)
														this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT9;
														if(this.mSleepPrgoress > 35 && this.mSleepPrgoress < 41)
															this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT8;
															if(this.mSleepPrgoress > 30 && this.mSleepPrgoress < 36)
																this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT7;
																if(this.mSleepPrgoress > 25 && this.mSleepPrgoress < 31)
																	this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT6;
																	if(this.mSleepPrgoress > 20 && this.mSleepPrgoress < 26)
																		this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT5;
																		if(this.mSleepPrgoress > 15 && this.mSleepPrgoress < 21)
																			this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT4;
																			if(this.mSleepPrgoress < 16)
																				this.mProgressBar.GetComponent<Renderer>().material.mainTexture = mT0;
		
		// A click on the Sleep collider restarts the fade-in only while Max is clear, and clearing
		// Min also cancels a fade-out in progress.
		if (Input.GetButtonDown("Fire1")) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
           	
			if(Physics.Raycast(ray, out hit))
			if(hit.collider.name.Equals("Sleep"))
			if(!this.howManySleepMax)
			{
				this.howManySleepMax = true;
				this.howManySleepMin = false;
			}
		}
		
		// Escape while SleepPlay is 1 clears that pref and sets Max. A fade-out already in
		// progress keeps going, because rising also needs Min clear.
		if(Input.GetKeyDown(KeyCode.Escape))
		if(PlayerPrefs.GetInt("SleepPlay") == 1)
		{
			PlayerPrefs.SetInt("SleepPlay", 0);
			this.howManySleepMax = true;
		}
		
		if(this.howManySleepMax)
		if(!this.howManySleepMin)
			this.mTransperance += 0.01f;
		
		if(this.howManySleepMin)
			this.mTransperance -= 0.01f;
		
		// This runs before the >1 test, so while the cow is sleeping the alpha stops near 1 (about
		// 100 steps of 0.01 from 0) and the meter stays visible. Otherwise the alpha passes 1 and
		// turns into a fade-out.
		if(this.Sleep.isSleeping)
		if(this.mTransperance > 0.99f)
		{
			this.howManySleepMax = false;
			this.howManySleepMin = false;
		}
		
		if(this.mTransperance > 1f)
		{
			this.howManySleepMax = false;
			this.howManySleepMin = true;
		}
		// The alpha is not clamped, so a finished fade-out leaves it just below 0.
		if(this.mTransperance < 0f)
		{
			this.howManySleepMax = false;
			this.howManySleepMin = false;
		}
		
		// The text shows the clamped value, and both materials get the same alpha.
		gameObject.GetComponent<TextMesh>().text = "" + this.mSleepPrgoress + "%";
		GetComponent<Renderer>().material.color = new Color(1f,1f,1f,this.mTransperance);
		this.mBar.GetComponent<Renderer>().material.color = new Color(1f,1f,1f,this.mTransperance);
	}
}
