/*
 * Fades this object's material alpha from mTransperance down to 0, in steps of 0.1 per frame,
 * after a Fire1 click whose main-camera ray hits a collider with this object's name; a value above
 * 1 is held at 1.
 */
using UnityEngine;

public class isClicked : MonoBehaviour
{
	public float mTransperance = 0;
	public bool howManyTRMax = false;
	public bool howManyTRMin = false;
	// Update is called once per frame

	void Update ()
	{
		if (Input.GetButtonDown ("Fire1"))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals(gameObject.name) && !howManyTRMax) 
			{
				howManyTRMax = true;
				howManyTRMin = false;
			}
		}
		// The fade counts frames, not time: from 1 it takes about ten frames to pass 0, where both
		// flags clear.
		if (howManyTRMax == true && howManyTRMin == false) mTransperance -= 0.1f;
		if (howManyTRMin == true) mTransperance += 0.1f;
		if (mTransperance > 1) {
			mTransperance = 1;
			howManyTRMax = false;
			howManyTRMin = true;
		}
		if (mTransperance < 0) {
			mTransperance = 0;
			howManyTRMax = false;
			howManyTRMin = false;
		}
		
		gameObject.GetComponent<Renderer>().material.color = new Color (1, 1, 1, mTransperance);
	}
}
