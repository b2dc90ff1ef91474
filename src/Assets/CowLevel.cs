/*
 * Tracks the cow's level and experience, and stores both in PlayerPrefs. Each frame, Update turns
 * the activity counters held by IncomingWaterFood, CowAnims, GoFun and Sleep into XP and milk
 * progress, and resets each counter it uses. At 100 XP it shows one of two level-up popups, plays
 * a sound, signals LevelAlarming and moves up a level. The LM set is shown at milestone levels and
 * the L set otherwise. Clicking a popup button starts a short timer that swaps the button texture
 * and then hides both popups; the share button also opens a share page. The XP bar texture and the
 * saved values are refreshed every frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CowLevel:MonoBehaviour{
	public IncomingWaterFood IncomingWaterFood;
	public LevelProgress LevelProgress;
	public LevelAlarming LevelAlarming;
	public CowAnims CowAnims;
	
	public GoFun GoFun;
	public Sleep Sleep;
	
	/// <summary>
	/// Update swaps this bar's texture among mT1 to mT20, one texture per 5 XP.
	/// </summary>
	public GameObject xPprogress;
	public Texture2D mT1;
	public Texture2D mT2;
	public Texture2D mT3;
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
	
	/// <summary>
	/// L1 to L6 make up the regular level-up popup. L5 gets the OK textures and L6 the share
	/// textures, and both have BoxColliders that are switched on and off with the popup.
	/// </summary>
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	
	public GameObject L6;
	
	/// <summary>
	/// LM1 to LM7 make up the milestone popup. LM5 and LM6 are its OK and share buttons; LM7 only
	/// has its renderer switched.
	/// </summary>
	public GameObject LM1;
	public GameObject LM2;
	public GameObject LM3;
	public GameObject LM4;
	public GameObject LM5;
	public GameObject LM6;
	public GameObject LM7;
	

	public Texture2D OKClicked;
	public Texture2D OKCunlicked;
	public Texture2D ShareClicked;
	public Texture2D ShareUnClicked;
	/// <summary>
	/// Frame countdowns set to 20 by a button click. The popups close on the frame a timer reaches
	/// 1.
	/// </summary>
	int mOKTimer;
	int mShareTimer;
	
	public int levelXP;
	public int Level;
	/// <summary>
	/// Set true only when the regular popup is shown, and cleared when either button timer closes
	/// the popups.
	/// </summary>
	public bool LUpFormActived;
	public AudioClip LevelUpAudio;
	
	
	void Start(){
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run reads level 0 and XP 0.
		// The check below raises level 0 to 1.
		Level= PlayerPrefs.GetInt("CowLevel");
		levelXP= PlayerPrefs.GetInt("LevelXP");
	
		if(Level == 0){
			Level =1;
		}
	}
	
	void Update(){
	
		// Each activity counter is used once it passes its threshold. Above 4 it gives 1 XP, and a
		// milk counter above 2 adds milk progress. The counter then resets to 0 so one batch
		// counts only once. XP gains stop once Level reaches 100.
		if(IncomingWaterFood.mTempDrink>4&&Level<100){
			levelXP++;
			LevelProgress.howManyXPMax=true;
			LevelProgress.howManyXPMin=false;
			IncomingWaterFood.mTempDrink=0;
		}
		
		if(IncomingWaterFood.mTempDrinkMilk>2){
			CowAnims.milkProgress++;
			LevelProgress.howManyXPMax=true;
			LevelProgress.howManyXPMin=false;
			IncomingWaterFood.mTempDrinkMilk=0;
		}
		
		// Eating past the threshold also adds 5 milk progress, compared with 1 for fun and 1 for
		// sleep.
		if(IncomingWaterFood.mTempEat>4&&Level<100){
			levelXP++;
			LevelProgress.howManyXPMax=true;
			LevelProgress.howManyXPMin=false;
			IncomingWaterFood.mTempEat=0;
			CowAnims.milkProgress+=5;
		}
		// Unlike the other branches, this one leaves the LevelProgress flags unchanged.
		if(IncomingWaterFood.mTempEatMilk>2){
			CowAnims.milkProgress++;
			IncomingWaterFood.mTempEatMilk=0;
		}
		if(CowAnims.mTempMilk>4&&Level<100){
			levelXP++;
			LevelProgress.howManyXPMax=true;
			LevelProgress.howManyXPMin=false;
			CowAnims.mTempMilk=0;
		}
		
		if(GoFun.mTempFun>4&&Level<100){
			levelXP++;
			LevelProgress.howManyXPMax=true;
			LevelProgress.howManyXPMin=false;
			GoFun.mTempFun=0;
			CowAnims.milkProgress+=1;
		}
		
		if(Sleep.mTempSleep>4&&Level<100){
			levelXP++;
			LevelProgress.howManyXPMax=true;
			LevelProgress.howManyXPMin=false;
			Sleep.mTempSleep=0;
			CowAnims.milkProgress+=1;
		}
		
		// Level-up at 100 XP. Example: at Level 7 with levelXP 99, one counter rollover gives 100.
		// Level 7 is a milestone, so the LM popup shows, Level becomes 8 and XP returns to 0.
		if(levelXP>99 && Level<100){
			// Milestone levels show the LM popup. LUpFormActived is set only when the regular
			// popup is shown.
			if(Level==1 || Level==4 || Level==10 || Level==7 
			|| Level==15 || Level==23 || Level==31 || Level==39 || Level==47 || Level==55 || Level==63 || Level==71 || Level==79 || Level == 98){
			LM1.GetComponent<MeshRenderer>().enabled=true;
			LM2.GetComponent<MeshRenderer>().enabled=true;
			LM3.GetComponent<MeshRenderer>().enabled=true;
			LM4.GetComponent<MeshRenderer>().enabled=true;
			LM5.GetComponent<MeshRenderer>().enabled=true;
			LM6.GetComponent<MeshRenderer>().enabled=true;
			LM5.GetComponent<BoxCollider>().enabled=true;
			LM6.GetComponent<BoxCollider>().enabled=true;
			LM7.GetComponent<MeshRenderer>().enabled=true;
			}
			else{
			L1.GetComponent<MeshRenderer>().enabled=true;
			L2.GetComponent<MeshRenderer>().enabled=true;
			L3.GetComponent<MeshRenderer>().enabled=true;
			L4.GetComponent<MeshRenderer>().enabled=true;
			L5.GetComponent<MeshRenderer>().enabled=true;
			L6.GetComponent<MeshRenderer>().enabled=true;
			L5.GetComponent<BoxCollider>().enabled=true;
			L6.GetComponent<BoxCollider>().enabled=true;
			LUpFormActived =true;
			}
			// The second argument is the volume scale for this one-shot clip.
			GetComponent<AudioSource>().PlayOneShot(LevelUpAudio,5);
			LevelAlarming.goUp=true;
			LevelAlarming.isActivated=true;
			Level++;
			levelXP=0;
		}
	
		// A click casts a ray from the camera through the pointer. The name of the collider it
		// hits picks the OK or the share button, and that button gets the pressed texture in both
		// popups.
		if(Input.GetButtonDown ("Fire1")){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit= new RaycastHit();
			if(Physics.Raycast(ray,out hit)&&hit.collider.name.Equals("levelOK")){
				mOKTimer=20;
				L5.GetComponent<Renderer>().material.mainTexture=OKClicked;
				LM5.GetComponent<Renderer>().material.mainTexture=OKClicked;
			}
			if(Physics.Raycast(ray,out hit)&&hit.collider.name.Equals("levelSHARE")){
				mShareTimer=20;
				L6.GetComponent<Renderer>().material.mainTexture=ShareClicked;
				LM6.GetComponent<Renderer>().material.mainTexture=ShareClicked;
			}
		}
		
		// Timer trace: a click sets 20, and this same frame lowers it to 19. Eighteen frames later
		// it reaches 1, the only value that passes the check below, so the popups close then. At 0
		// the timer stays clamped and nothing else happens.
		mOKTimer--;
		if(mOKTimer<1){
			mOKTimer=0;
		}
		if(mOKTimer<2 && mOKTimer>0){
		L5.GetComponent<Renderer>().material.mainTexture=OKCunlicked;
		LM5.GetComponent<Renderer>().material.mainTexture=OKCunlicked;
			L1.GetComponent<MeshRenderer>().enabled=false;
			L2.GetComponent<MeshRenderer>().enabled=false;
			L3.GetComponent<MeshRenderer>().enabled=false;
			L4.GetComponent<MeshRenderer>().enabled=false;
			L5.GetComponent<MeshRenderer>().enabled=false;
			L6.GetComponent<MeshRenderer>().enabled=false;
			L5.GetComponent<BoxCollider>().enabled=false;
			L6.GetComponent<BoxCollider>().enabled=false;
			LM1.GetComponent<MeshRenderer>().enabled=false;
			LM2.GetComponent<MeshRenderer>().enabled=false;
			LM3.GetComponent<MeshRenderer>().enabled=false;
			LM4.GetComponent<MeshRenderer>().enabled=false;
			LM5.GetComponent<MeshRenderer>().enabled=false;
			LM6.GetComponent<MeshRenderer>().enabled=false;
			LM5.GetComponent<BoxCollider>().enabled=false;
			LM6.GetComponent<BoxCollider>().enabled=false;
			LM7.GetComponent<MeshRenderer>().enabled=false;
			LUpFormActived=false;
		}
		
		mShareTimer--;
		if(mShareTimer<1){
			mShareTimer=0;
		}
		// Runs the same close steps as OK, then opens the share page in the system browser with
		// the current Level added as a query value.
		if(mShareTimer<2 && mShareTimer>0){
		L6.GetComponent<Renderer>().material.mainTexture=ShareUnClicked;
		LM6.GetComponent<Renderer>().material.mainTexture=ShareUnClicked;
			L1.GetComponent<MeshRenderer>().enabled=false;
			L2.GetComponent<MeshRenderer>().enabled=false;
			L3.GetComponent<MeshRenderer>().enabled=false;
			L4.GetComponent<MeshRenderer>().enabled=false;
			L5.GetComponent<MeshRenderer>().enabled=false;
			L6.GetComponent<MeshRenderer>().enabled=false;
			L5.GetComponent<BoxCollider>().enabled=false;
			L6.GetComponent<BoxCollider>().enabled=false;
			LM1.GetComponent<MeshRenderer>().enabled=false;
			LM2.GetComponent<MeshRenderer>().enabled=false;
			LM3.GetComponent<MeshRenderer>().enabled=false;
			LM4.GetComponent<MeshRenderer>().enabled=false;
			LM5.GetComponent<MeshRenderer>().enabled=false;
			LM6.GetComponent<MeshRenderer>().enabled=false;
			LM5.GetComponent<BoxCollider>().enabled=false;
			LM6.GetComponent<BoxCollider>().enabled=false;
			LM7.GetComponent<MeshRenderer>().enabled=false;
			LUpFormActived=false;
			Application.OpenURL("http://m.facebook.com/sharer.php?u=http://cowgame.example/cow/fb_share_android_level.php?val="+Level);
		}
		
		// The bands are 5 XP wide and do not overlap. 0 to 5 shows mT1, 6 to 10 shows mT2, and so
		// on up to 96 and above for mT20. For example, 42 falls in 41 to 45 and shows mT9.
		if(levelXP>95){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT20;
		}
		if(levelXP>90&&levelXP<96){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT19;
		}
		if(levelXP>85&&levelXP<91){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT18;
		}
		if(levelXP>80&&levelXP<86){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT17;
		}
		if(levelXP>75&&levelXP<81){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT16;
		}
		if(levelXP>70&&levelXP<76){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT15;
		}
		if(levelXP>65&&levelXP<71){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT14;
		}
		if(levelXP>60&&levelXP<66){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT13;
		}
		if(levelXP>55&&levelXP<61){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT12;
		}
		if(levelXP>50&&levelXP<56){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT11;
		}
		if(levelXP>45&&levelXP<51){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT10;
		}
		if(levelXP>40&&levelXP<46){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT9;
		}
		if(levelXP>35&&levelXP<41){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT8;
		}
		if(levelXP>30&&levelXP<36){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT7;
		}
		if(levelXP>25&&levelXP<31){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT6;
		}
		if(levelXP>20&&levelXP<26){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT5;
		}
		if(levelXP>15&&levelXP<21){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT4;
		}
		if(levelXP>10&&levelXP<16){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT3;
		}
		if(levelXP>5&&levelXP<11){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT2;
		}
		if(levelXP<6){
			xPprogress.GetComponent<Renderer>().material.mainTexture= mT1;
		}
		
		
	// Clamp at the cap. Level stays at 100 and XP is held at 100, so the bar shows full. The
	// level-up block no longer runs because it needs Level below 100.
	if(Level>99){
		Level=100;
		levelXP=100;
	}	
	// Both values are written and saved every frame, so Start resumes from them.
	PlayerPrefs.SetInt("LevelXP", levelXP);
	PlayerPrefs.SetInt("CowLevel", Level);
	PlayerPrefs.Save();
	}
}
