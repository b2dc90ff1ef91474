using UnityEngine;

public class HeadWraps : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Follows only the horizontal drag of the first touch, because vertical movement is
		// multiplied by zero.
		if(Input.touchCount > 0){
			Vector2 touchDelta = Input.GetTouch(0).deltaPosition;
			transform.Translate( touchDelta.x * 1, touchDelta.y * 0, 0);
			
			
		}
	}
}
