/*
 * Sets isDrink when a click's ray hits a collider named Drink; nothing here clears it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DrinkAndEat:MonoBehaviour{
	public bool isDrink;
	
	
	void Update(){
	
		
		if(Input.GetButtonDown ("Fire1")){
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit= new RaycastHit();
			if(Physics.Raycast(ray,out hit)&&hit.collider.name.Equals("Drink")){
				isDrink=true;
			}
		}
	}
}
