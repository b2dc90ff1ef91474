/*
 * Plays the StartCamera clip on start and sets canMove once that clip stops playing.
 */
using UnityEngine;

public class StartCamera : MonoBehaviour
{
	public bool canMove;

	private void Start()
	{
		base.GetComponent<Animation>().Play("StartCamera");
	}

	private void Update()
	{
		if (!base.GetComponent<Animation>().IsPlaying("StartCamera"))
		{
			canMove = true;
		}
	}
}
