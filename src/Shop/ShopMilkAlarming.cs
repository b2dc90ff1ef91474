/*
 * Makes the shop's milk marker bob while ResursesCount.MilkCount is above 0, after a delay of 21
 * armed frames, and holds it at rest when there is no milk.
 */
using UnityEngine;

public class ShopMilkAlarming : MonoBehaviour {

    public ResursesCount ResursesCount;
    public bool isOnce;                     
    private float mSpeed;
    private int mTimer;

    public float newX = 0.097f;
    public float newY = 0.1834f;
    public float newZ = -0.6136f;

    private bool goUp;
    private bool goDown;

    // Update is called once per frame
    void Update()
    {
        this.transform.localPosition = new Vector3(newX, newY, newZ);
        // With no milk, the delay is rearmed and the transform is snapped to rest. newY is left as
        // it was, so the next bob resumes from that height.
        if (ResursesCount.MilkCount < 1)
        {
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(0.097f, 0.1834f, -0.6136f);
        }
        if (ResursesCount.MilkCount > 0)
        {
            if (isOnce)
            {
                mTimer++;
            }
            if (mTimer > 20 && isOnce)
            {
                goUp = true;
                isOnce = false;
                mTimer = 0;
            }
            if (goDown)
            {
                newY -= 0.001f;
            }
            if (goUp)
            {
                newY += 0.001f;
            }
            // Steps of 0.001 swing newY between 0.1734 and 0.1934, centred on the rest height
            // 0.1834.
            if (newY > 0.1934f)
            {
                goDown = true;
                goUp = false;
            }
            if (newY < 0.1734f)
            {
                goDown = false;
                goUp = true;
            }
        }
    }
}
