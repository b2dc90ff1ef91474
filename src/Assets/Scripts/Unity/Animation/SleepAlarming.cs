/*
 * Makes the sleep warning marker bob in two states: the cow is awake with Sleep.mSleepProgress
 * below 15, or the cow is asleep with progress at 100 or more. Every other state pins it at rest.
 * Each frame first writes newX/newY/newZ. Three reset checks then may overwrite that, and the two
 * animated blocks step newY last.
 */
using UnityEngine;

public class SleepAlarming : MonoBehaviour {

    public Sleep Sleep;
    public bool isOnce;
    private float mSpeed;
    private int mTimer;

    public float newX = -0.4604f;
    public float newY = 2.24f;
    public float newZ = -6.83f;

    private bool goUp;
    private bool goDown;
    /// <summary>
    /// Set by every reset so that the first animated frame afterwards puts newY back to 2.24 before
    /// stepping, instead of resuming from an old height.
    /// </summary>
    private bool isOnly = true;

    void Update()
    {
        this.transform.localPosition = new Vector3(newX, newY, newZ);
        // Asleep with progress below 100, this runs after the position write and rewrites the
        // transform. The low-progress block below also runs in that frame, but the marker stays
        // visibly at rest.
        if (Sleep.isSleeping && Sleep.mSleepProgress < 100)
        {
            isOnly = true;
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(-0.4604f, 2.24f, -6.83f);
        }
        if (Sleep.mSleepProgress > 14 && Sleep.mSleepProgress < 100)
        {
            isOnly = true;
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(-0.4604f, 2.24f, -6.83f);
        }
        if (Sleep.mSleepProgress > 14 && !Sleep.isSleeping)
        {
            isOnly = true;
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(-0.4604f, 2.24f, -6.83f);
        }
        if (Sleep.mSleepProgress < 15)
        {
            if (isOnly)
            {
                newY = 2.24f;
                isOnly = false;
            }
            if (isOnce)
            {
                mTimer++;
            }
            // Both animated blocks use the same delay: the 21st armed frame starts the upward
            // move.
            if (mTimer > 20 && isOnce)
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
        // Full sleep while still asleep bobs at a fixed 0.002 per frame rather than
        // BUTTON_ALARMING_SPEED, in the same 2.22 to 2.26 band.
        if (Sleep.mSleepProgress > 99 && Sleep.isSleeping)
        {
            if (isOnly)
            {
                newY = 2.24f;
                isOnly = false;
            }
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
                newY -= 0.002f;
            }
            if (goUp)
            {
                newY += 0.002f;
            }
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
