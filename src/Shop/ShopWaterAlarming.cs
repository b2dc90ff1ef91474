/*
 * Makes the shop's water marker bob when ResursesCount.WaterCount is below 1, starting at once
 * with no frame delay, and returns it to rest when water is in stock.
 */
using UnityEngine;

public class ShopWaterAlarming : MonoBehaviour {

    public ResursesCount ResursesCount;
    public bool isOnce;
    private float mSpeed;
    public float newX = -0.0643f;
    public float newY = 0.1807f;
    public float newZ = -0.6136f;

    private bool goUp;
    private bool goDown;

    void Update()
    {
        this.transform.localPosition = new Vector3(newX, newY, newZ);
        if (ResursesCount.WaterCount > 0)
        {
            isOnce = true;
            goUp = false;
            goDown = false;
            // This resets the stored position rather than the transform, so the marker returns to
            // rest on the next frame's write and the next bob starts from 0.1807.
            this.newX = -0.0643f;
            this.newY = 0.1807f;
            this.newZ = -0.6136f;
        }
        if (ResursesCount.WaterCount < 1)
        {
            if (isOnce)
            {
                goUp = true;
                isOnce = false;
            }
            if (goDown)
            {
                newY -= 0.001f;
            }
            if (goUp)
            {
                newY += 0.001f;
            }
            // Steps of 0.001 swing newY between 0.1707 and 0.1907 around the rest height 0.1807.
            if (newY > 0.1907f)
            {
                goDown = true;
                goUp = false;
            }
            if (newY < 0.1707f)
            {
                goDown = false;
                goUp = true;
            }
        }
    }
}
