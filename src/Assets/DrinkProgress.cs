/*
 * Shows drink progress from IncomingWaterFood as a percentage label and a textured bar that fade
 * in and out. Each frame it copies mDurationDrink and picks a bar texture for each 5-point band.
 * It then moves the alpha mTransperance up or down according to the howManyWaterMax and
 * howManyWaterMin flags, and applies that alpha to this object and to mBar. Start sets the fade-in
 * flag so the display appears on load, and clicking the Drink collider starts the fade-in again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DrinkProgress:MonoBehaviour{
	public int mDrinkPrgoress;
	public GameObject mBar;
	public GameObject mProgressBar;
	/// <summary>
	/// Alpha used for both materials. It rises or falls by 0.01 per frame, so a full fade takes
	/// about 100 frames.
	/// </summary>
	public float mTransperance;
	public bool howManyWaterMax;
	public bool howManyWaterMin;
	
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
	public IncomingWaterFood IncomingWaterFood;
	public GameObject DrinkObject;
	
	
	void Start(){
		howManyWaterMax=true;
	}
	
	void Update(){
	mDrinkPrgoress=IncomingWaterFood.mDurationDrink;
			ShadowProgress=mDrinkPrgoress;
			
			// Bands: below 16 shows mT0 and 16 to 20 shows mT4. After that each 5 points gets the
			// next texture, up to mT20 above 95. For example, 58 shows mT12.
			if(mDrinkPrgoress>95){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT20;
		}
		if(mDrinkPrgoress>90&&mDrinkPrgoress<96){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT19;
		}
		if(mDrinkPrgoress>85&&mDrinkPrgoress<91){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT18;
		}
		if(mDrinkPrgoress>80&&mDrinkPrgoress<86){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT17;
		}
		if(mDrinkPrgoress>75&&mDrinkPrgoress<81){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT16;
		}
		if(mDrinkPrgoress>70&&mDrinkPrgoress<76){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT15;
		}
		if(mDrinkPrgoress>65&&mDrinkPrgoress<71){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT14;
		}
		if(mDrinkPrgoress>60&&mDrinkPrgoress<66){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT13;
		}
		if(mDrinkPrgoress>55&&mDrinkPrgoress<61){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT12;
		}
		if(mDrinkPrgoress>50&&mDrinkPrgoress<56){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT11;
		}
		if(mDrinkPrgoress>45&&mDrinkPrgoress<51){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT10;
		}
	
		if(mDrinkPrgoress>40&&mDrinkPrgoress<46){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT9;
		}
		if(mDrinkPrgoress>35&&mDrinkPrgoress<41){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT8;
		}
		if(mDrinkPrgoress>30&&mDrinkPrgoress<36){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT7;
		}
		if(mDrinkPrgoress>25&&mDrinkPrgoress<31){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT6;
		}
		if(mDrinkPrgoress>20&&mDrinkPrgoress<26){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT5;
		}
		if(mDrinkPrgoress>15&&mDrinkPrgoress<21){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT4;
		}
		if(mDrinkPrgoress<16){
			mProgressBar.GetComponent<Renderer>().material.mainTexture= mT0;
		}
		
		if(Input.GetButtonDown ("Fire1")){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit= new RaycastHit();
			// Starts the fade-in again only if it is not already fading in.
			if(Physics.Raycast(ray,out hit)&&hit.collider.name.Equals("Drink")&& !howManyWaterMax){
				howManyWaterMax=true;
				howManyWaterMin=false;
			}
		}
		
		if(howManyWaterMax&&!howManyWaterMin){
			mTransperance+=0.01f;
			}
		if(howManyWaterMin){
			mTransperance-=0.01f;
		}
		
		// While drinking is reported and the alpha is above 0.99, both flags clear and the alpha
		// holds, so it never passes 1. Once drinking ends, a click on Drink fades it in past 1,
		// and the fade-out follows.
		if (IncomingWaterFood.isDrinkingProgressBar&&mTransperance>0.99f){
				howManyWaterMax=false;
				howManyWaterMin=false;
		}
		// Once the alpha goes past fully opaque, switch to fading out.
		if(mTransperance>1f){
			howManyWaterMax=false;
			howManyWaterMin=true;
			}
		// Fully faded: both flags clear and the alpha stays just below 0 until a click starts a
		// new fade-in.
		if(mTransperance<0){
			howManyWaterMax=false;
			howManyWaterMin=false;
			}
		// For example, a progress of 58 reads as 58%.
		gameObject.GetComponent<TextMesh>().text= ""+mDrinkPrgoress+"%";
		
		GetComponent<Renderer>().material.color =  new Color( 1f, 1f, 1f, mTransperance );
		mBar.GetComponent<Renderer>().material.color =  new Color( 1f, 1f, 1f, mTransperance );
	}
}
