/*
 * Fades this object's material alpha in or out by 0.1 per frame, driven by Shop.ShopIsActive and
 * by clicks on the object, and copies the alpha into Shop.WhenHiden each frame.
 */
using UnityEngine;

public class FadeInOutForms : MonoBehaviour {
	
	public Shop Shop;
	
	public float fadeTransperance;
	public bool FadeIn;
	public bool FadeOut;

	/// <summary>
	/// Set while the shop is closed and cleared when a fade-in passes 1, so an open shop forces
	/// only one fade-in per opening, plus a new one after any fade-out drops below 0.
	/// </summary>
	bool isDoable = false;
	
	void Update()
	{
		if (Input.GetButtonDown("Fire1")) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
           	
			if(Physics.Raycast(ray, out hit))
			if(hit.collider.name.Equals(this.gameObject.name))
			if(!this.FadeIn)
			if(!hit.collider.name.Equals("Shop"))
			{
				this.FadeIn = false;
				this.FadeOut = true;
			}
		}
		
		if(this.Shop.ShopIsActive)	
		{
			if (isDoable == true)
			{
				this.FadeIn = true;
				this.FadeOut = false;
			}
		}
		
		if(!this.Shop.ShopIsActive)	
		{
			this.FadeIn = false;
			this.FadeOut = true;
            isDoable = true;
        }
		
		// Clamping runs before the step, so the written alpha can reach 1.1 or -0.1 for one frame.
		// At exactly 1.0 the >1 test fails, FadeIn adds 0.1, and the next frame clamps it.
		if(this.fadeTransperance > 1f)
		{
			this.FadeIn = false;
            isDoable = false;
            this.fadeTransperance = 1f;
		}
		if(this.fadeTransperance < 0f)
		{
			this.fadeTransperance = 0f;
			if(this.Shop.ShopIsActive)
			{
				this.FadeIn = true;
				this.FadeOut = false;
			}	
		}
		
		if(this.FadeIn)
			this.fadeTransperance += 0.1f;
		
		if(this.FadeOut)
			this.fadeTransperance -= 0.1f;
		
		this.Shop.WhenHiden = this.fadeTransperance;
		
		GetComponent<Renderer>().material.color = new Color(1f,1f,1f,this.fadeTransperance);
	}
}
