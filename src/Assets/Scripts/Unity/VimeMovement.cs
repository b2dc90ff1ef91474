/*
 * Moves this object opposite to the first touch's drag on x and y, 0.005 units per pixel, only
 * while VimeCheckPoint reports that the object is grabbed and inside its box.
 */
using UnityEngine;

public class VimeMovement : MonoBehaviour {

    public GameObject VimeMove;
    public VimeCheckPoint VimeCheckPoint;

    private float newY;

    void Update()
    {
        if (Input.touchCount > 0 && VimeCheckPoint.canMove && VimeCheckPoint.isMoveble)
        {
            Vector3 touchDelta = Input.GetTouch(0).deltaPosition;
            transform.Translate( -touchDelta.x * 0.005f, -touchDelta.y * 0.005f, 0);
        }
    }
}
