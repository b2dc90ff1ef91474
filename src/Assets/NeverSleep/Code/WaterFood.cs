/*
 * Slides this box between the local x limits mMinBox and mMaxBox at IncomingWaterFood.mMoveSpeed.
 * It goes forward while isComing is set, goes back once isGoing is set with mCounter at 1, and
 * shows the Eat or Drink texture chosen by the EatOrDrink pref.
 */
using UnityEngine;

public class WaterFood : MonoBehaviour {
	
	public bool mGoFwd = false;
	public bool mGoBack = false;
	
	public IncomingWaterFood IncomingWaterFood;
	
	public int mCounter;
	
	public Texture Eat;
	public Texture Drink;
	
	private float mMaxBox = -1.6f;
	private float mMinBox = -3.6f;
	
	void Update ()
	{
		// Moves along its own up axis but tests its parent-space x, so the object's rotation must
		// turn that movement into a change of x for the limits to stop it.
		if(this.mGoFwd)
		if(this.transform.localPosition.x < mMaxBox)
			this.transform.Translate(Vector3.up * this.IncomingWaterFood.mMoveSpeed);
		
		if(this.mGoBack)
		if(this.transform.localPosition.x > mMinBox)
			this.transform.Translate(Vector3.down * this.IncomingWaterFood.mMoveSpeed);
		
		if(this.IncomingWaterFood.isComing) 
		{
			this.mGoBack = false;
			this.mGoFwd = true;	
		}

		if(this.IncomingWaterFood.isGoing)
		if(this.mCounter == 1)
		{
			this.mGoFwd = false;
			this.mGoBack = true;
			this.IncomingWaterFood.isDrinkOrEat = false;
		}
		
		// Values of EatOrDrink other than 0 or 1 leave the texture unchanged.
		if(PlayerPrefs.GetInt("EatOrDrink") == 0) this.GetComponent<Renderer>().material.mainTexture = this.Eat;
		
		if(PlayerPrefs.GetInt("EatOrDrink") == 1) this.GetComponent<Renderer>().material.mainTexture = this.Drink;
	}
}
