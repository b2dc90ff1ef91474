/*
 * Owns the cow's food and drink levels (0 to 100) and the walk of this object between two x
 * limits. Each frame the levels decay on frame-counted timers and rise while a feeding bar runs.
 * Unless the cow sleeps or is milked, the object walks, turns back at the right end, and takes
 * Drink or Eat clicks at the left end. It passes state through flags on CowAnims, WaterFood,
 * EatProgress and DrinkProgress and through the CowAnims and EatOrDrink prefs.
 */
using UnityEngine;

public class IncomingWaterFood : MonoBehaviour {

	public AudioClip Click;
	/// <summary>
	/// A feeding click is accepted only past the left limit, and the object turns back once past
	/// the right limit.
	/// </summary>
	float mMaxRightMan = -3.7f;
	float mMaxLeftMan = -5.7f;
	public bool isGoing = true;
	public ResursesCount ResursesCount;
	public DishaneAnim DishaneAnim;
	public DrinkProgress DrinkProgress;
	public EatProgress EatProgress;
	public Tester Tester;
	public CowKick CowKick;
	//входит-выходит мимо кормушек
	public bool isComing;
	public WaterFood WaterFood;
	public int secondaryCount;
	public int mEatDrinkCounter;

	public float mMoveSpeed =  0.04f;
	private bool isOnce = true;
	private bool EatClickable = true;
	private bool DrinkClickable = true;
	public CowAnims CowAnims;
	public GameObject Cow;
	//кормушка
	public bool isDrinkOrEat;
	public int mDurationDrink;
	public int mDurationFood;
	//colors
	public Color mColor1;
	public Color mColor2;
	//прогрессбар
	public bool isEatingProgressBar;
	public bool isDrinkingProgressBar;
	public bool canProcessEat;
	public bool canProcessDrink;
	//таймер питания
	public float mTimer ;
	public float mTimerD;
	public float mEatTimer;
	public float mDrinkTimer ;
	//счётчик 20 литров
	public int mTempDrink;
	public int mTempEat;
	
	//после пахтуна отнимаем с молока
	public int mTempDrinkMilk;
	public int mTempEatMilk;

	//только раз
	private bool isOnly;

	// Use this for initialization
	void Start () {
		isOnly = true;
		canProcessEat = false;
		canProcessDrink = false;
	}

	private const float TIMER_ANIM_SPEED = 0.09f; 
	// Update is called once per frame
	void Update () {
		if (isOnly) {
			//есть список всех параметров
			//для своих дополнительных параметров
			//есть ключ
			//"FirstStart" 
			//После смены
			//опять заходим в программу
			//Если существуют эти параметры с заданным ключом FirstStart,
			//То присваиваем своим итоговую эту разницу
			if(PlayerPrefs.GetInt("FirstStart")!=0 ){
				// Drink loses twice the offset: saved 80 and 80 with subDevided 5 give food 75 and
				// drink 70.
				mDurationFood=PlayerPrefs.GetInt ("FoodProgressBar")-Tester.subDevided;
				mDurationDrink = PlayerPrefs.GetInt ("DrinkProgressBar") - Tester.subDevided*2;
			}
			
			isOnly = false;
		}


		// Counters advance per frame, not per second: food drops by one after about 2667 frames
		// (240/0.09) and drink after about 1334, so drink drains twice as fast.
		mTimer = mTimer + TIMER_ANIM_SPEED;
		mTimerD = mTimerD + TIMER_ANIM_SPEED;



		if (mTimer > 240f) {
			mDurationFood=mDurationFood-1;
			mTimer = 0f;
		}

		if (mTimerD > 120f) {


			mDurationDrink=mDurationDrink-1;
			mTimerD = 0f;
		}
		//если процесс прогрессбар пошёл процесс
		if (isEatingProgressBar) {
			
			
			
			
			// While the bar runs, food rises by one every third frame (0.09, 0.18, 0.27 > 0.2),
			// and both tallies grow with it.
			mEatTimer = mEatTimer + TIMER_ANIM_SPEED;
			if (mEatTimer > 0.2f) {
				
				mDurationFood=mDurationFood+1;
				mTempEat++;
				mTempEatMilk++;
				mEatTimer = 0f;
			}
			
			
			
			
		}
		if (isDrinkingProgressBar) {
			
			
			
			
			mDrinkTimer = mDrinkTimer + TIMER_ANIM_SPEED;
			if (mDrinkTimer > 0.2f) {
				mDurationDrink=mDurationDrink+1;
				mTempDrink++;
				mTempDrinkMilk++;
				mDrinkTimer = 0f;
			}
			
			
		
			
		}




		
		
		
		
		// Clamping after every change keeps both levels within 0..100 at the end of the frame.
		if (mDurationDrink > 100) {
			mDurationDrink=100;
		}
		
		if (mDurationDrink < 0) {
			
			mDurationDrink=0;
		}
		
		if (mDurationFood > 100 ) {
			mDurationFood=100;
		}
		
		if (mDurationFood < 0 ) {
			
			mDurationFood=0;
		}
		if (!DishaneAnim.isSleeping && !DishaneAnim.isMilking) {
								// mEatDrinkCounter grows on each frame spent past the right limit;
								// once it is above 1, the next frame re-arms the CowAnims one-shot
								// flags and both feeder clicks.
								if (mEatDrinkCounter > 1) {
										mEatDrinkCounter = 0;
										CowAnims.isOnce = true;
										CowAnims.isOnceSec = true;

										EatClickable = true;
										DrinkClickable = true;
								}

								if (isComing) {
										if (transform.localPosition.x < mMaxRightMan) {
												transform.Translate (Vector3.forward * mMoveSpeed);
										}
			
								}

								if (isGoing) {
										if (transform.localPosition.x > mMaxLeftMan) {
												transform.Translate (Vector3.back * mMoveSpeed);
										}
			
								}
								// At the right end the object turns back unless the cow can kick,
								// in which case it waits there. secondaryCount alternates between
								// arrivals, and only the arrival that flips it from 1 to 0 stops
								// both bars and sets WaterFood.mCounter to 1.
								if (transform.localPosition.x > mMaxRightMan) {
										if (secondaryCount == 1 && isOnce && !CowKick.canKick) {
												isComing = false;
												isGoing = true;
												
												secondaryCount = 0;
														WaterFood.mCounter = 1;
														PlayerPrefs.SetInt ("CowAnims", 0);
														isOnce = false;
														isEatingProgressBar = false;
														isDrinkingProgressBar = false;
														
														
														
														
					
												}
										// The block above clears isOnce, so this branch cannot
										// fire in the same frame after secondaryCount was set to
										// 0.
										if (secondaryCount == 0 && isOnce && !CowKick.canKick) {
												isComing = false;
												isGoing = true;
												
												secondaryCount = 1;
														WaterFood.mCounter = 0;
														PlayerPrefs.SetInt ("CowAnims", 0);
														isOnce = false;
				
				
												}
										
										isOnce = true;
										mEatDrinkCounter++;
								}
			
								// The click sound plays for any press while cowGudel is not
								// playing, before the ray test.
								if (Input.GetButtonDown ("Fire1") && !Cow.GetComponent<Animation> ().IsPlaying ("cowGudel")) {
										this.GetComponent<AudioSource> ().PlayOneShot (Click, 5);
										Ray myray = Camera.main.ScreenPointToRay (Input.mousePosition);
										RaycastHit hit = new RaycastHit ();
										
										if (Physics.Raycast (myray, out hit) && hit.collider.name.Equals ("Drink")) {
												// A drink run starts only at the left end, with no
												// run active, drink below 100 and a positive saved
												// water stock; it blocks the eat click and starts
												// the drink bar.
												if (transform.localPosition.x < mMaxLeftMan && DrinkClickable && !isDrinkOrEat && mDurationDrink < 100 && PlayerPrefs.GetInt("WaterCount")>0) {
														//анимацию включить
														PlayerPrefs.SetInt ("EatOrDrink", 1);
														PlayerPrefs.Save ();
														isDrinkOrEat = true;
														isGoing = false;
														isComing = true;
														//анимация
														PlayerPrefs.SetInt ("CowAnims", 1);
														CowAnims.isEating = true;
														EatClickable = false;
														//прогрессбар
														isDrinkingProgressBar = true;
														canProcessDrink = true;
												}
										}
										if (Physics.Raycast (myray, out hit) && hit.collider.name.Equals ("Eat")) {
												// Same as the drink branch, but for food, with
												// EatOrDrink 0 and the saved food stock.
												if (transform.localPosition.x < mMaxLeftMan && EatClickable && !isDrinkOrEat && mDurationFood < 100 && PlayerPrefs.GetInt("FoodCount")>0) {
														//анимацию включить
														PlayerPrefs.SetInt ("EatOrDrink", 0);
														PlayerPrefs.Save ();
														isDrinkOrEat = true;
														isGoing = false;
														isComing = true;
														//анимация
														PlayerPrefs.SetInt ("CowAnims", 1);
														CowAnims.isEating = true;
														DrinkClickable = false;
														//прогрессбар
														isEatingProgressBar = true;
														canProcessEat = true;
												}
										}
								}

								// Once a click-started eating run has filled food to 100 and the
								// object is back at the left end, this spends one unit of
								// FoodCount, sends the object out again with the bar on, and fades
								// the eat bar out; clearing canProcessEat limits it to once per
								// click.
								if (mDurationFood == 100) {
										if (transform.localPosition.x < mMaxLeftMan && EatClickable && canProcessEat) {
												ResursesCount.FoodCount--;
												//анимацию включить
												PlayerPrefs.SetInt ("EatOrDrink", 0);
												PlayerPrefs.Save ();
												isDrinkOrEat = true;
												isGoing = false;
												isComing = true;
												//анимация
												PlayerPrefs.SetInt ("CowAnims", 1);
												CowAnims.isEating = true;
												DrinkClickable = false;
												//прогрессбар
												isEatingProgressBar = true;
												canProcessEat = false;
												
												EatProgress.howManyFoodMin = true;
												
										}
								}
								// Mirror of the food case, for drink and water stock.
								if (mDurationDrink == 100) {
										if (transform.localPosition.x < mMaxLeftMan && DrinkClickable && canProcessDrink) {
												ResursesCount.WaterCount--;
												//анимацию включить
												PlayerPrefs.SetInt ("EatOrDrink", 1);
												PlayerPrefs.Save ();
												isDrinkOrEat = true;
												isGoing = false;
												isComing = true;
												//анимация
												PlayerPrefs.SetInt ("CowAnims", 1);
												CowAnims.isEating = true;
												EatClickable = false;
												//прогрессбар
												isDrinkingProgressBar = true;
												canProcessDrink=false;
												
												DrinkProgress.howManyWaterMin = true;
												
										}
								}
				
			
			
								// The CowAnims pref drives the cow clips every frame: 0 plays them
								// at half speed, and 1 rewinds them and freezes them at speed 0.
								if (PlayerPrefs.GetInt ("CowAnims") == 0) {
										Cow.GetComponent<Animation> () ["cowDisha1"].speed = 0.5f;
										Cow.GetComponent<Animation> () ["cowDisha2"].speed = 0.5f;
				
										Cow.GetComponent<Animation> () ["cowDisha4"].speed = 0.5f;
								}
								if (PlayerPrefs.GetInt ("CowAnims") == 1) {
										Cow.GetComponent<Animation> ().Rewind ("cowDisha1");
										Cow.GetComponent<Animation> ().Rewind ("cowDisha2");
										Cow.GetComponent<Animation> ().Rewind ("cowDisha4");
				
										Cow.GetComponent<Animation> () ["cowDisha1"].speed = 0;
										Cow.GetComponent<Animation> () ["cowDisha2"].speed = 0;
				
										Cow.GetComponent<Animation> () ["cowDisha4"].speed = 0;
								}
						}








	}
}
