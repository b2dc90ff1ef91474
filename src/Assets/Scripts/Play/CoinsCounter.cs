using UnityEngine;

public class CoinsCounter : MonoBehaviour
{
	private void Update()
	{
		TextMesh textMesh = (TextMesh)base.gameObject.GetComponent(typeof(TextMesh));
		textMesh.text = string.Empty + PlayerPrefs.GetInt("mCoinCounter");
	}
}
