/*
 * Shows the saved cow level as text, read again from PlayerPrefs every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class CowLevelTake:MonoBehaviour{
	
	
	void Update(){
	gameObject.GetComponent<TextMesh>().text= ""+PlayerPrefs.GetInt("CowLevel");
	}
}
