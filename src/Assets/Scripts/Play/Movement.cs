using UnityEngine;

/// <summary>
/// Moves the cow forward once StartCamera allows it, and steers it while the player holds on the
/// TurnLeft or TurnRight colliders.
/// </summary>
public class Movement : MonoBehaviour
{
	public Camera mainCamera;

	public FinishPanel FP;

	public Pouse Pouse;

	public float mSpeed;

	public StartCamera SC;

	private void Start()
	{
		Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo = default(RaycastHit);
		if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("TurnRight"))
		{
		}
	}

	private void Update()
	{
		if (!SC.canMove)
		{
			return;
		}
		// Speed grows by 0.001 per frame and is capped at 0.11, so from 0 it reaches the cap in
		// about 110 frames. While paused or finished it is not raised, and Pouse and Coins set it
		// to 0.
		if (!Pouse.isPoused && !FP.isFinished)
		{
			mSpeed += 0.001f;
		}
		if (mSpeed > 0.11f)
		{
			mSpeed = 0.11f;
		}
		// The move is per frame, not scaled by deltaTime, so ground speed depends on frame rate.
		base.transform.Translate(Vector3.forward * mSpeed);
		// Walking is restarted only when no turn clip is playing, so turns are not cut short.
		if (!base.GetComponent<Animation>().IsPlaying("CowTurnright") && !base.GetComponent<Animation>().IsPlaying("CowTurnleft"))
		{
			base.GetComponent<Animation>().Play("CowWalking");
		}
		if (Input.GetButton("Fire1") && !Pouse.isPoused)
		{
			Ray ray = mainCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo = default(RaycastHit);
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("TurnLeft"))
			{
				// Holding a turn button rotates the cow 2 degrees per frame.
				base.transform.Rotate(Vector3.down * 2f);
				if (!base.GetComponent<Animation>().IsPlaying("CowTurnleft"))
				{
					base.GetComponent<Animation>().Play("CowTurnleft");
				}
			}
			if (Physics.Raycast(ray, out hitInfo) && hitInfo.collider.name.Equals("TurnRight"))
			{
				base.transform.Rotate(Vector3.up * 2f);
				if (!base.GetComponent<Animation>().IsPlaying("CowTurnright"))
				{
					base.GetComponent<Animation>().Play("CowTurnright");
				}
			}
		}
	}
}
