/*
 * Shows the saved Coins pref in this object's TextMesh, refreshed every frame.
 */
using UnityEngine;

public class CoinDisplayer : MonoBehaviour
{
	void Update ()
    {
        gameObject.GetComponent<TextMesh>().text = string.Empty + PlayerPrefs.GetInt("Coins");
    }
}
