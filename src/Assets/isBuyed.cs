/*
 * Each frame, reads purchase flags from PlayerPrefs and turns on the MeshRenderer of the scene
 * object tied to each flag that equals 1. Nothing here writes the flags or turns a renderer off,
 * so once a flag reads 1 the object stays shown for the rest of the scene, even if the flag later
 * changes.
 */
using UnityEngine;

public class isBuyed : MonoBehaviour
{
	public GameObject Chicken;
	public GameObject Pig;
	public GameObject Horse;
	/// <summary>
	/// Skins match by number, CowSkin1 with haveSkin1 through CowSkin12 with haveSkin12. Each field
	/// needs an assigned object with a MeshRenderer, or its line in Update throws once its flag is
	/// 1.
	/// </summary>
	public GameObject CowSkin1;
	public GameObject CowSkin2;
	public GameObject CowSkin3;
	public GameObject CowSkin4;
	public GameObject CowSkin5;
	public GameObject CowSkin6;
	public GameObject CowSkin7;
	public GameObject CowSkin8;
	public GameObject CowSkin9;
	public GameObject CowSkin10;
	public GameObject CowSkin11;
	public GameObject CowSkin12;
	
	
	// Update is called once per frame
	void Update ()
	{
		// A missing key reads as 0, so each object keeps its scene state until its flag is stored
		// as exactly 1.
		if (PlayerPrefs.GetInt("haveChicken") == 1) Chicken.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("havePigs") == 1) Pig.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveHorses") == 1) Horse.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin1") == 1) CowSkin1.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin2") == 1) CowSkin2.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin3") == 1) CowSkin3.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin4") == 1) CowSkin4.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin5") == 1) CowSkin5.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin6") == 1) CowSkin6.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin7") == 1) CowSkin7.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin8") == 1) CowSkin8.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin9") == 1) CowSkin9.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin10") == 1) CowSkin10.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin11") == 1) CowSkin11.GetComponent<MeshRenderer>().enabled = true;
		if (PlayerPrefs.GetInt("haveSkin12") == 1) CowSkin12.GetComponent<MeshRenderer>().enabled = true;
	}
}
