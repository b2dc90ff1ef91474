/*
 * While FirstStart is 0, which includes a missing key, Start writes starting values into the
 * referenced components and prefs. Nothing here sets FirstStart, so this block repeats on every
 * start.
 */
using UnityEngine;

public class FirstStart : MonoBehaviour {
	
	public IncomingWaterFood IncomingWaterFood;
	public Tester Tester;
	public GoFun GoFun;
	public Sleep Sleep;
    public CowAnims CowAnims;

    void Start () 
	{
		if(PlayerPrefs.GetInt("FirstStart") == 0)
		{
			PlayerPrefs.SetString("CowName", "Ziusi");
			
			this.IncomingWaterFood.mDurationFood = 40;
			this.IncomingWaterFood.mDurationDrink = 40;
            this.CowAnims.milkProgress = 0;
            this.GoFun.FunProgressBar = 30;
			this.Sleep.mSleepProgress = 50;
			
			PlayerPrefs.SetInt("WaterCount", 1);
			PlayerPrefs.SetInt("FoodCount", 1);
            PlayerPrefs.SetInt("MilkCount", 0);
            PlayerPrefs.SetInt("Coins", 9696969);
		}
	}
}
