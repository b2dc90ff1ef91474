using UnityEngine;

public class CoinDisplayer : MonoBehaviour
{
	void Update ()
    {
        TextMesh textTest = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
        textTest.text = string.Empty + PlayerPrefs.GetInt("Coins");
    }
}
