/*
 * Drives two popups that fade in and out by 0.01 per frame in response to shop clicks. A Fire1
 * click is cast as a ray from the main camera through the mouse and matched by collider name. A
 * click is taken only while both popups are nearly hidden, with alpha below 0.1. The first popup
 * shows the CowLevel an item needs when the stored level is below it. The second, on
 * clickedObject, appears when stored Coins fall short of an item's price. Both read PlayerPrefs
 * and write nothing back.
 */
using UnityEngine;


public class isRequers : MonoBehaviour
{
	/// <summary>
	/// Alpha of the level popup, applied to LevelText, isRequeredText and this object's own
	/// renderer together.
	/// </summary>
	public float fadeTransperance = 0f;
	public bool FadeIn = false;
	public bool FadeOut = false;
	public bool isClicked = false;
	public GameObject LevelText;
	public GameObject isRequeredText;
	/// <summary>
	/// The level shown in the popup. It keeps the last requirement clicked and is redrawn every
	/// frame, even while the popup is hidden.
	/// </summary>
	public int LevelCount;
	
	/// <summary>
	/// This is the second channel's alpha, for clickedObject. mTimer holds it at full before the
	/// fade out, and isOnce arms that hold.
	/// </summary>
	public float fadeTransperance2 = 0f;
	public bool FadeIn2 = false;
	public bool FadeOut2 = false;
	public bool isClicked2 = false;
	public GameObject clickedObject;
	public int mTimer;
	public bool isOnce = false;
	
	void Update () 
	{
		// Each branch casts its own ray, but every branch tests a different collider name, so at
		// most one sets LevelCount per click. The number compared with CowLevel is the one shown:
		// a Horse click with CowLevel 7 shows "Level 11".
		if (Input.GetButtonDown("Fire1") && fadeTransperance < 0.1f && fadeTransperance2 < 0.1f)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("ChickenShop") && 
				PlayerPrefs.GetInt("CowLevel") < 2) 
			{
				isClicked = true;
				LevelCount = 2;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("Pig") &&
				PlayerPrefs.GetInt("CowLevel") < 5) 
			{
				isClicked = true;
				LevelCount = 5;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("Horse") && 
				PlayerPrefs.GetInt("CowLevel") < 11) 
			{
				isClicked = true;
				LevelCount = 11;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel20") && 
				PlayerPrefs.GetInt("CowLevel") < 8) 
			{
				isClicked = true;
				LevelCount = 8;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel30") && 
				PlayerPrefs.GetInt("CowLevel") < 16) 
			{
				isClicked = true;
				LevelCount = 16;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel40") && 
				PlayerPrefs.GetInt("CowLevel") < 24) 
			{
				isClicked = true;
				LevelCount = 24;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel50") && 
				PlayerPrefs.GetInt("CowLevel") < 32) 
			{
				isClicked = true;
				LevelCount = 32;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel60") && 
				PlayerPrefs.GetInt("CowLevel") < 40) 
			{
				isClicked = true;
				LevelCount = 40;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel70") && 
				PlayerPrefs.GetInt("CowLevel") < 48) 
			{
				isClicked = true;
				LevelCount = 48;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel80") && 
				PlayerPrefs.GetInt("CowLevel") < 56) 
			{
				isClicked = true;
				LevelCount = 56;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel90") && 
				PlayerPrefs.GetInt("CowLevel") < 64) 
			{
				isClicked = true;
				LevelCount = 64;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel100") && 
				PlayerPrefs.GetInt("CowLevel") < 72) 
			{
				isClicked = true;
				LevelCount = 72;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel110") && 
				PlayerPrefs.GetInt("CowLevel") < 80) 
			{
				isClicked = true;
				LevelCount = 80;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel120") && 
				PlayerPrefs.GetInt("CowLevel") < 99) 
			{
				isClicked = true;
				LevelCount = 99;
			}
		}
		// Two-digit levels shift both texts to make room. LevelCount 16 places them at x -0.24 and
		// 0.15, while 8 places them at -0.22 and 0.14.
		if (LevelCount > 9) 
		{
			LevelText.transform.localPosition = new Vector3(-0.24f, 0.62f, -0.47f);
			isRequeredText.transform.localPosition = new Vector3(0.15f, 0.62f, -0.46f);
		}
		if (LevelCount < 10) 
		{
			LevelText.transform.localPosition = new Vector3(-0.22f, 0.62f, -0.47f);
			isRequeredText.transform.localPosition = new Vector3(0.14f, 0.62f, -0.46f);
		}
		LevelText.GetComponent<TextMesh>().text = "Level " + LevelCount;
		
		// The click flag only starts the fade and is cleared at once. A new click can restart the
		// fade only after the gate at the top lets one through again.
		if (isClicked) 
		{
			FadeIn = true;
			FadeOut = false;
			isClicked = false;	
		}
		// The fade turns around just under full. From 0 the alpha climbs for about 99 frames to
		// pass 0.98, then FadeOut lowers it at the same rate. FadeOut stays set after the alpha
		// reaches 0.
		if (fadeTransperance > 0.98f) {
			FadeIn = false;
			FadeOut = true;
		}
		
		// Clamping runs before the step, so the alpha written below can be up to 0.01 outside 0 to
		// 1.
		if (fadeTransperance > 1) fadeTransperance = 1f;
		if (fadeTransperance < 0) fadeTransperance = 0;
		if (FadeIn) fadeTransperance += 0.01f;
		if (FadeOut) fadeTransperance -= 0.01f;
		LevelText.GetComponent<Renderer>().material.color = new Color(1, 1, 1, fadeTransperance);
		isRequeredText.GetComponent<Renderer>().material.color = new Color(1, 1, 1, fadeTransperance);
		GetComponent<Renderer>().material.color = new Color (1, 1, 1, fadeTransperance);
		
		
		
		// Uses the same 0.1 gate as the first block. For animals and skins the CowLevel test is
		// the reverse of the first block's, so one click starts only one of the two popups.
		if (Input.GetButtonDown("Fire1") && fadeTransperance2 < 0.1f && fadeTransperance < 0.1f)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			// Plain shop items check only the coin balance against their price: 10 for WaterShop,
			// 200 for each potion collider and 15 for FoodShop.
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("WaterShop") && 
				PlayerPrefs.GetInt("Coins") < 10) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("PotionMinusAllValues") &&
				PlayerPrefs.GetInt("Coins") < 200) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("PotionPlusAllValues") && 
				PlayerPrefs.GetInt("Coins") < 200) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("FoodShop") &&
				PlayerPrefs.GetInt("Coins") < 15) 
			{
				isClicked2 = true;
			}
			
			// Animals and skins also need the level met and the item not yet owned. A ChickenShop
			// click with CowLevel 3, 400 Coins and haveChicken 0 raises this popup; with 600 Coins
			// it does not.
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("ChickenShop") && PlayerPrefs.GetInt("CowLevel") >= 2
				&& PlayerPrefs.GetInt("Coins") < 500 && PlayerPrefs.GetInt("haveChicken") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("Pig") && PlayerPrefs.GetInt("CowLevel") >= 5
				&& PlayerPrefs.GetInt("Coins") < 1000 && PlayerPrefs.GetInt("havePigs") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("Horse") && PlayerPrefs.GetInt("CowLevel") >= 11
				&& PlayerPrefs.GetInt("Coins") < 1500 && PlayerPrefs.GetInt("haveHorses") != 1) 
			{
				isClicked2 = true;
			}
			// CowSkinLevel20 pairs with haveSkin2, CowSkinLevel30 with haveSkin3, and so on up to
			// CowSkinLevel120 with haveSkin12; no branch checks haveSkin1.
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel20") && PlayerPrefs.GetInt("CowLevel") >= 8
				&& PlayerPrefs.GetInt("Coins") < 1200 && PlayerPrefs.GetInt("haveSkin2") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel30") && PlayerPrefs.GetInt("CowLevel") >= 16
				&& PlayerPrefs.GetInt("Coins") < 1350 && PlayerPrefs.GetInt("haveSkin3") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel40") && PlayerPrefs.GetInt("CowLevel") >= 24
				&& PlayerPrefs.GetInt("Coins") < 1450 && PlayerPrefs.GetInt("haveSkin4") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel50") && PlayerPrefs.GetInt("CowLevel") >= 32
				&& PlayerPrefs.GetInt("Coins") < 1550 && PlayerPrefs.GetInt("haveSkin5") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel60") && PlayerPrefs.GetInt("CowLevel") >= 40
				&& PlayerPrefs.GetInt("Coins") < 1655 && PlayerPrefs.GetInt("haveSkin6") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel70") && PlayerPrefs.GetInt("CowLevel") >= 48
				&& PlayerPrefs.GetInt("Coins") < 1720 && PlayerPrefs.GetInt("haveSkin7") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel80") && PlayerPrefs.GetInt("CowLevel") >= 56
				&& PlayerPrefs.GetInt("Coins") < 1860 && PlayerPrefs.GetInt("haveSkin8") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel90") && PlayerPrefs.GetInt("CowLevel") >= 64
				&& PlayerPrefs.GetInt("Coins") < 1980 && PlayerPrefs.GetInt("haveSkin9") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel100") && PlayerPrefs.GetInt("CowLevel") >= 72
				&& PlayerPrefs.GetInt("Coins") < 2100 && PlayerPrefs.GetInt("haveSkin10") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel110") && PlayerPrefs.GetInt("CowLevel") >= 80
				&& PlayerPrefs.GetInt("Coins") < 2200 && PlayerPrefs.GetInt("haveSkin11") != 1) 
			{
				isClicked2 = true;
			}
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("CowSkinLevel120") && PlayerPrefs.GetInt("CowLevel") >= 99
				&& PlayerPrefs.GetInt("Coins") < 3000 && PlayerPrefs.GetInt("haveSkin12") != 1) 
			{
				isClicked2 = true;
			}
		}
		// mTimer counts down once per frame and never drops below 0. Set to 80 at full alpha, it
		// reaches 1 after 79 frames. Only the value 1 switches the popup to fade out and re-arms
		// isOnce.
		mTimer = mTimer-1;
		if (mTimer < 1) mTimer = 0;
		if (mTimer < 2 && mTimer > 0) {
			FadeIn2 = false;
			FadeOut2 = true;
			isOnce = true;
		}
		if (isClicked2)
		{
			FadeIn2 = true;
			FadeOut2 = false;
			isClicked2 = false;
		}
		// The hold starts only when isOnce is true. While it is false, FadeIn2 stays set and the
		// clamp keeps the alpha at about 1.
		if (fadeTransperance2 > 0.99f && isOnce) 
		{
			mTimer = 80;
			isOnce = false;
		}
		
		if (fadeTransperance2 > 1) fadeTransperance2 = 1f;
		if (fadeTransperance2 < 0) fadeTransperance2 = 0;
		if (FadeIn2) fadeTransperance2 += 0.01f;
		if (FadeOut2) fadeTransperance2 -= 0.01f;
		clickedObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, fadeTransperance2);
	}
}
