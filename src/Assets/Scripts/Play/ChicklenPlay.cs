/*
 * Loops the "eat" animation and plays a clip when the player enters the trigger, but only if the
 * "haveChicken" preference is 1.
 */
using UnityEngine;

public class ChicklenPlay : MonoBehaviour
{
	public AudioClip OntoChicken;

	public bool isOnce;

	private void Update()
	{
		// The sound flag is re-armed each time the animation is restarted, so the clip can play at
		// most once per eat loop.
		if (!base.GetComponent<Animation>().IsPlaying("eat"))
		{
			base.GetComponent<Animation>().Play("eat");
			isOnce = true;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.name.Equals("Player") && isOnce && PlayerPrefs.GetInt("haveChicken") == 1)
		{
			base.GetComponent<AudioSource>().PlayOneShot(OntoChicken, 5f);
			isOnce = false;
		}
	}
}
