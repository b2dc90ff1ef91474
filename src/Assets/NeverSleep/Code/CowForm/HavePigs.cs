/*
 * At Start, hides this skinned mesh when the havePigs pref is 0 and shows it when the pref is 1;
 * any other value changes nothing.
 */
using UnityEngine;

public class HavePigs : MonoBehaviour
{
	void Start () 
	{
		if(PlayerPrefs.GetInt("havePigs") == 0) 
		   gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
		
		if(PlayerPrefs.GetInt("havePigs") == 1) 
		    gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
	}
}
