/*
 * Keeps a draggable object inside a box of local y 0.21 to 0.29 and z -0.78 to -0.67, and sets
 * flags for other scripts. isMoveble follows whether the held pointer ray hits the Vime collider.
 * canMove is true only strictly inside the box, and canMilkAction turns on after the object drops
 * low. goUp makes the object rise 0.01 per frame until the top clamp clears it.
 */
using UnityEngine;

public class VimeCheckPoint : MonoBehaviour {

    public bool canMove;
    public bool isMoveble;
    public bool canMilkAction;
    /// <summary>
    /// Starts false, so canMilkAction cannot turn on until the object has been above 0.215 at least
    /// once.
    /// </summary>
    private bool isOnce;

    public bool goUp;
    private float newY;

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0 && isMoveble)
        {
            // deltaPosition is a Vector2, so touchDelta.z is 0 here and the drag only moves y.
            Vector3 touchDelta = Input.GetTouch(0).deltaPosition;
            transform.Translate(0, touchDelta.y * 0.005f, touchDelta.z * 0.005f);
        }        

        newY = transform.localPosition.y;

        // avtomatishe dviganiya verx
        if (goUp)
        {
            newY += 0.01f;
            transform.localPosition = new Vector3(transform.localPosition.x, newY, transform.localPosition.z);
        }

        // Pozitsi perednei storony
        if (transform.localPosition.z > -0.67f)            
        {
            transform.localPosition = new Vector3(
                transform.localPosition.x,
                transform.localPosition.y,-0.67f);

            canMove = false;
        }

        // Pozitsi zadnei storony
        if (transform.localPosition.z < -0.78f)
        {
            transform.localPosition = new Vector3(
                transform.localPosition.x,
                transform.localPosition.y, -0.78f);

            canMove = false;
        }

        // Pozitsiya snizu
        if (transform.localPosition.y < 0.21f)
        {
            transform.localPosition = new Vector3(
                transform.localPosition.x,
                0.21f, transform.localPosition.z);

            canMove = false;
        }

        // Pozitsiya sverhu
        if (transform.localPosition.y > 0.29f)
        {
            transform.localPosition = new Vector3(
                transform.localPosition.x,
                0.29f, transform.localPosition.z);

            canMove = false;
            goUp = false;
        }

        // In the overlap between 0.215 and 0.216 both tests run and the second wins, leaving the
        // flag false. canMilkAction is therefore true only at or below 0.215 after the object has
        // been above it.
        if (transform.localPosition.y < 0.216f && isOnce)
        {
            canMilkAction = true;
            isOnce = false;
        }
        if (transform.localPosition.y > 0.215f)
        {
            canMilkAction = false;
            isOnce = true;
        }

        // The clamps above run first. A clamped value sits exactly on an edge and fails these
        // strict tests, so canMove stays false for that frame.
        if (transform.localPosition.y < 0.29f)
        {
            if (transform.localPosition.y > 0.21f)
            {
                if (transform.localPosition.z < -0.67f)
                {
                    if (transform.localPosition.z > -0.78f)
                    {
                        canMove = true;
                    }
                }
            }
        }

        // GetButton is checked on every held frame, so sliding off the Vime collider while holding
        // drops isMoveble at once. Releasing always clears it.
        if (Input.GetButton("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("Vime"))
            {
                isMoveble = true;
            }
            else
            {
                isMoveble = false;
            }
        }
        if (Input.GetButtonUp("Fire1"))
        {
            isMoveble = false;
        }
    }
}
