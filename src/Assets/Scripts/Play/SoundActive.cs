using UnityEngine;

/// <summary>
/// Enables the scene music when "GlobalSound" is 0 and disables it when it is 1. Any other value
/// leaves the scene's setting.
/// </summary>
public class SoundActive : MonoBehaviour
{
	public Camera MainCamera;

	public GameObject MainSound;

	private void Start()
	{
		if (PlayerPrefs.GetInt("GlobalSound") == 1)
		{
			MainSound.GetComponent<AudioSource>().enabled = false;
		}
		if (PlayerPrefs.GetInt("GlobalSound") == 0)
		{
			MainSound.GetComponent<AudioSource>().enabled = true;
		}
	}
}
