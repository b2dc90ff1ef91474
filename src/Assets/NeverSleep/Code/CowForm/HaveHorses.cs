/*
 * At Start, hides this skinned mesh when the haveHorses pref is 0 and shows it when the pref is 1;
 * any other value changes nothing.
 */
using UnityEngine;

public class HaveHorses : MonoBehaviour
{
	void Start () 
	{
		if(PlayerPrefs.GetInt("haveHorses") == 0) 
		   gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
		
		if(PlayerPrefs.GetInt("haveHorses") == 1) 
		    gameObject.GetComponent<SkinnedMeshRenderer>().enabled = true;
	}
}
