/*
 * Drifts the object left and right along local x by 0.001 per frame, turning around past maxX or
 * minX. With both direction flags false, as by default, it stays at newX until one is set.
 */
using UnityEngine;

public class Clouds : MonoBehaviour
{
    public float maxX = 7.0306f;
    public float minX = -9.527f;
    public bool goLeft = false;
    public bool goRight = false;
    public float newX = -2.249f;

    void Update()
    {
        // Position is applied before the step, so the screen lags newX by one frame.
        transform.localPosition = new Vector3(newX, transform.localPosition.y, transform.localPosition.z);
        if (goRight)
        {
            newX = newX + 0.001f;
        }
        if (goLeft)
        {
            newX = newX - 0.001f;
        }
        if (transform.localPosition.x > maxX)
        {
            goRight = false;
            goLeft = true;
        }
        if (transform.localPosition.x < minX)
        {
            goLeft = false;
            goRight = true;
        }
    }
}
