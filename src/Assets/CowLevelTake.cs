using UnityEngine;
using UnityEngine.UI;

public class CowLevelTake:MonoBehaviour{
	
	
	void Update(){
	TextMesh txt=(TextMesh)gameObject.GetComponent(typeof(TextMesh));
	txt.text= ""+PlayerPrefs.GetInt("CowLevel");
	}
}
