using UnityEngine;

/// <summary>
/// Handles a spinning bonus star that adds one to the "BonusStar" count in PlayerPrefs when the
/// player touches it.
/// </summary>
public class StarCount : MonoBehaviour
{
	public AudioClip starSound;

	public bool isOnce;

	private void Start()
	{
		// Every star resets the count on Start, so the count for the run begins at zero when the
		// scene loads.
		PlayerPrefs.SetInt("BonusStar", 0);
	}

	private void Update()
	{
		base.transform.Rotate(Vector3.up * 2f);
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.name.Equals("Player"))
		{
			if (isOnce)
			{
				base.GetComponent<AudioSource>().PlayOneShot(starSound, 5f);
				isOnce = false;
			}
			// The renderer and collider are disabled right away, so the star cannot count twice.
			// Destruction waits 1.5 seconds, which leaves time for the sound to play.
			PlayerPrefs.SetInt("BonusStar", PlayerPrefs.GetInt("BonusStar") + 1);
			PlayerPrefs.Save();
			base.gameObject.GetComponent<MeshRenderer>().enabled = false;
			base.gameObject.GetComponent<Collider>().enabled = false;
			Object.Destroy(base.gameObject, 1.5f);
		}
	}
}
