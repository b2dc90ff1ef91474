/*
 * Handles a collectible coin. Touching the player bumps the run's coin count in PlayerPrefs,
 * pulses the counter icon and sends the coin flying toward the counter before it is destroyed.
 * Every coin also checks each frame for the 50-coin total that stops the cow and shows the finish
 * panel.
 */
using UnityEngine;

public class Coins : MonoBehaviour
{
	public bool isHited;

	public Transform Target;

	public int moveSpeed = 30;

	public int mCounter;

	public Movement Movement;

	public Pouse Pouse;

	public GameObject Cow;

	public GameObject FinishPanel;

	public GameObject OK;

	public GameObject Share;

	public AudioClip GetCoin;

	public CoinScaler CoinScaler;

	private void Start()
	{
		// Every coin resets the run count on Start, so the count begins at zero when the scene
		// loads.
		PlayerPrefs.SetInt("mCoinCounter", 0);
		Target = GameObject.FindWithTag("CoinCounter").transform;
	}

	private void Update()
	{
		mCounter = PlayerPrefs.GetInt("mCoinCounter");
		// Vector3.down with no scale spins the coin one degree per frame.
		base.transform.Rotate(Vector3.down);
		if (isHited)
		{
			base.transform.LookAt(Target);
			base.transform.Translate(Vector3.forward * moveSpeed * Time.deltaTime);
			base.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		// The check needs exactly 50. Every coin still in the scene then repeats the same stop
		// each frame.
		if (PlayerPrefs.GetInt("mCoinCounter") == 50)
		{
			FinishPanel.GetComponent<MeshRenderer>().enabled = true;
			OK.GetComponent<MeshRenderer>().enabled = true;
			Share.GetComponent<MeshRenderer>().enabled = true;
			Movement.mSpeed = 0f;
			Pouse.isPoused = true;
			Cow.GetComponent<Animation>()["CowWalking"].speed = 0f;
			OK.GetComponent<BoxCollider>().enabled = true;
			Share.GetComponent<BoxCollider>().enabled = true;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.name.Equals("Player"))
		{
			base.GetComponent<AudioSource>().PlayOneShot(GetCoin, 5f);
			CoinScaler.isScaled = true;
			// The count is kept in PlayerPrefs rather than in a field, so the counter text,
			// FinishPanel and ExitPlay can all read it.
			PlayerPrefs.SetInt("mCoinCounter", PlayerPrefs.GetInt("mCoinCounter") + 1);
			isHited = true;
			PlayerPrefs.Save();
			// The delay leaves 0.3 seconds for the flight and the sound before the object goes.
			Object.Destroy(base.gameObject, 0.3f);
		}
	}
}
