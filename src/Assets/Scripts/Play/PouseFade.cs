/*
 * Each frame moves the renderer's alpha up 0.05 while FadeIn is set or down 0.05 while FadeOut is
 * set, clamped to 0..1, and forces fade-in while Pouse is canceled; a full fade takes 20 frames.
 */
using UnityEngine;

public class PouseFade : MonoBehaviour
{
	public Pouse Pouse;

	public float fadeTransperance;

	public bool FadeIn;

	public bool FadeOut;

	private void Update()
	{
		if (Pouse.isCanceled)
		{
			FadeIn = true;
			FadeOut = false;
		}
		if (FadeIn)
		{
			fadeTransperance += 0.05f;
		}
		if (FadeOut)
		{
			fadeTransperance -= 0.05f;
		}
		if (fadeTransperance > 1f)
		{
			fadeTransperance = 1f;
		}
		if (fadeTransperance < 0f)
		{
			fadeTransperance = 0f;
		}
		GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, fadeTransperance);
	}
}
