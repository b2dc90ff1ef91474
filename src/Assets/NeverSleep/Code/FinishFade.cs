/*
 * Starts a one-time fade-in of this material's alpha when the mCoinCounter pref equals exactly 50.
 */
using UnityEngine;

public class FinishFade : MonoBehaviour {

	public float fadeTransperance;
	public bool FadeIn;
	public bool FadeOut;
	private bool isOnce = true;

	void Update()
	{

		
		if(PlayerPrefs.GetInt("mCoinCounter") == 50)
		if(isOnce)
		{
			this.FadeIn = true;
			isOnce = false;
		}
		
		// Clamping comes before the step and FadeIn is never cleared, so the written alpha settles
		// at 1.05.
		if(this.fadeTransperance > 1f)
		this.fadeTransperance = 1f;
		
		if(this.fadeTransperance < 0f)
		this.fadeTransperance = 0f;
		
		
		if(this.FadeIn)
			this.fadeTransperance += 0.05f;
		
		if(this.FadeOut)
			this.fadeTransperance -= 0.05f;
		
		GetComponent<Renderer>().material.color = new Color(1f,1f,1f,this.fadeTransperance);
	}
}
