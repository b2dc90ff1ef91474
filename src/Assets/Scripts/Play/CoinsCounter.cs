/*
 * Shows the run's collected coin count from PlayerPrefs, refreshed every frame.
 */
using UnityEngine;

public class CoinsCounter : MonoBehaviour
{
	private void Update()
	{
		base.gameObject.GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("mCoinCounter");
	}
}
