/*
 * At Start, hides this skinned mesh when the haveChicken pref is 0 and shows it when the pref is
 * 1; any other value changes nothing.
 */
using UnityEngine;

public class HaveChicken : MonoBehaviour
{
	void Start () 
	{
		if(PlayerPrefs.GetInt("haveChicken") == 0) 
		   gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
		
		if(PlayerPrefs.GetInt("haveChicken") == 1) 
		    gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
	}
}
