/*
 * Slides this object's world y between SHADOW_Y and SHADOW_Y_MILK by SPEED per frame, using two
 * coroutines that share shadowCurrentY. Callers start a run through the public starters. Neither
 * starter stops a run already in progress, so overlapping runs would both write y each frame.
 */
using UnityEngine;
using System.Collections;

public class CowShadow : MonoBehaviour
{
    private const float SHADOW_Y = 0.001611948f;
    private const float SHADOW_Y_MILK = -0.22f;

    private float shadowCurrentY = 0;
    private const float SPEED = 0.004f;

    public void StartCoroutineMoveShadowDown()
    {
        StartCoroutine(MoveShadowDown());
    }

    public void StartCoroutineMoveShadowUp()
    {
        StartCoroutine(MoveShadowUp());
    }

    /// <summary>
    /// Snaps y to SHADOW_Y, then takes one step after each frame ends. Covering 0.221611948 at
    /// 0.004 per step takes 56 steps, which end near -0.2224, just past SHADOW_Y_MILK.
    /// </summary>
    IEnumerator MoveShadowDown()
    {
        shadowCurrentY = SHADOW_Y;
        bool move = true;

        while (move)
        {
            yield return new WaitForEndOfFrame();

            shadowCurrentY -= SPEED;

            transform.position = new Vector3(transform.position.x, shadowCurrentY, transform.position.z);

            if (shadowCurrentY < SHADOW_Y_MILK)
            {
                move = false;
            }
        }
    }

    /// <summary>
    /// Mirror of MoveShadowDown: starting from -0.22, the 56 steps end near 0.004, just above
    /// SHADOW_Y.
    /// </summary>
    IEnumerator MoveShadowUp()
    {
        shadowCurrentY = SHADOW_Y_MILK;
        bool move = true;

        while (move)
        {
            yield return new WaitForEndOfFrame();

            shadowCurrentY +=  SPEED;

            transform.position = new Vector3(transform.position.x, shadowCurrentY, transform.position.z);

            if (shadowCurrentY > SHADOW_Y)
            {
                move = false;
            }
        }
    }
}
