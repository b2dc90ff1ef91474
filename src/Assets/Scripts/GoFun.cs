/*
 * Keeps the fun level between 0 and 100. On the first frame it restores the saved value, adjusted
 * by how the last session ended, then lowers it by one roughly every 3000 frames.
 */
using UnityEngine;

public class GoFun : MonoBehaviour {

	public int FunProgressBar;
	public float mTimer;
	public Tester Tester;
	public int mTempFun;
	private bool isOnly;
	// Use this for initialization
	void Start () {
		isOnly = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (isOnly) {
			if(PlayerPrefs.GetInt("LastPlayed")==0 && PlayerPrefs.GetInt("FirstStart")!=0){
				FunProgressBar = PlayerPrefs.GetInt ("FunProgressBar") - Tester.subDevided*4;
			}
			if(PlayerPrefs.GetInt("LastPlayed")==1){
				FunProgressBar = PlayerPrefs.GetInt ("FunProgressBar") + 33;
			}
			if(PlayerPrefs.GetInt("LastPlayed")==2){
				// Integer division: 7 saved coins add 3.
				FunProgressBar = PlayerPrefs.GetInt ("FunProgressBar") + PlayerPrefs.GetInt("mCoinCounter")/2;
			}
			isOnly = false;
		}
		mTimer = mTimer + 0.02f;
		if (mTimer > 60f) {
			
							FunProgressBar=FunProgressBar-1;
								mTempFun++;
								mTimer = 0f;
						}
		if (FunProgressBar < 0) {
			FunProgressBar=0;
		}

		if (FunProgressBar > 100) {
			FunProgressBar=100;
		}
	}
}
