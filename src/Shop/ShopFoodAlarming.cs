/*
 * Makes the shop's food marker bob when ResursesCount.FoodCount is below 1 and holds it at rest
 * when food is in stock. Like the other alarming scripts, it writes the stored position first and
 * then steps newY after a delay of 11 armed frames.
 */
using UnityEngine;

public class ShopFoodAlarming : MonoBehaviour {

    public ResursesCount ResursesCount;
    /// <summary>
    /// No Start sets it, so it begins as the inspector value. Any frame with food in stock arms it.
    /// </summary>
    public bool isOnce;
    private float mSpeed;
    public int mTimer;

    public float newX = 0.0154f;
    public float newY = 0.1817f;
    public float newZ = -0.6136f;

    private bool goUp;
    private bool goDown;

    // Update is called once per frame
    void Update()
    {
        this.transform.localPosition = new Vector3(newX, newY, newZ);
        if (ResursesCount.FoodCount > 0)
        {
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(0.0154f, 0.1817f, -0.6136f);
        }
        if (ResursesCount.FoodCount < 1)
        {
            if (isOnce)
            {
                mTimer++;
            }
            if (mTimer > 10 && isOnce)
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
            // Steps of 0.001 swing newY between 0.1717 and 0.1917, which is 0.01 on either side of
            // the rest height 0.1817.
            if (newY > 0.1917f)
            {
                goDown = true;
                goUp = false;
            }
            if (newY < 0.1717f)
            {
                goDown = false;
                goUp = true;
            }
        }
    }
}
