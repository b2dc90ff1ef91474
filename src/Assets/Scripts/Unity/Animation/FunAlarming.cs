/*
 * Makes the fun warning marker bob while the cow is awake and GoFun.FunProgressBar is below 15,
 * and parks it at rest when asleep or when the bar is above 14. It follows the same frame cycle as
 * the food marker: write the stored position, reset or count, then step newY. Its start delay is
 * longer, and its rest x is its own.
 */
using UnityEngine;

public class FunAlarming : MonoBehaviour {

    public GoFun GoFun;
    public Sleep Sleep;
    /// <summary>
    /// Set true only by the two reset branches. The first low-fun frames after a reset count toward
    /// the delay.
    /// </summary>
    public bool isOnce;
    private float mSpeed;
    private int mTimer;

    public float newX = -0.5882f;
    public float newY = 2.24f;
    public float newZ = -6.83f;

    private bool goUp;
    private bool goDown;

    // Update is called once per frame
    void Update()
    {
        if (Sleep.isSleeping)
        {
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(-0.5882f, 2.24f, -6.83f);
        }
        if (!Sleep.isSleeping)
        {
            this.transform.localPosition = new Vector3(newX, newY, newZ);
            if (GoFun.FunProgressBar > 14)
            {
                isOnce = true;
                goUp = false;
                goDown = false;
                // Only the transform is reset here. newY keeps its last value and is applied again
                // on the next frame.
                this.transform.localPosition = new Vector3(-0.5882f, 2.24f, -6.83f);
            }
            if (GoFun.FunProgressBar < 15)
            {
                if (isOnce)
                {
                    mTimer++;
                }
                // With the limit of 15, the sixteenth armed frame turns goUp on and clears the
                // counter.
                if (mTimer > 15 && isOnce)
                {
                    goUp = true;
                    isOnce = false;
                    mTimer = 0;
                }
                if (goDown)
                {
                    newY -= MainPrefs.BUTTON_ALARMING_SPEED;
                }
                if (goUp)
                {
                    newY += MainPrefs.BUTTON_ALARMING_SPEED;
                }
                // Turning points 2.26 and 2.22 keep the bob within 0.02 of the rest height 2.24.
                if (newY > 2.26f)
                {
                    goDown = true;
                    goUp = false;
                }
                if (newY < 2.22f)
                {
                    goDown = false;
                    goUp = true;
                }
            }
        }
    }
}
