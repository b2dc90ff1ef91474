using UnityEngine;

/// <summary>
/// Pulses the object's scale up and back down whenever another script sets isScaled.
/// </summary>
public class CoinScaler : MonoBehaviour
{
	public bool isScaled;

	private float newX = 0.334f;

	private float newY = 0.18f;

	private float newZ = 0.73f;

	private void Update()
	{
		base.transform.localScale = new Vector3(newX, newY, newZ);
		// Starting at 0.334 and growing by 0.005 per frame, X passes 0.36 after six frames
		// (0.364). Growth then stops and the scale shrinks back to about 0.334.
		if (newX > 0.36f)
		{
			isScaled = false;
		}
		if (isScaled)
		{
			newX += 0.005f;
			newY += 0.005f;
			newZ += 0.005f;
		}
		if (!isScaled && newX > 0.334f)
		{
			newX -= 0.005f;
			newY -= 0.005f;
			newZ -= 0.005f;
		}
	}
}
