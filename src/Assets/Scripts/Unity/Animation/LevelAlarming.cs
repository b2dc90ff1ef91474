/*
 * Bounces a level marker vertically for a fixed number of counted bounces once goUp or goDown has
 * been set from outside, then parks it at rest. The stored newY is written first each frame. A
 * final check overrides it with the rest position whenever neither movement flag is set.
 */
using UnityEngine;

public class LevelAlarming : MonoBehaviour {

    public CowLevel CowLevel;
    public bool goUp;
    public bool goDown;
    public bool isActivated;
    public int mTimer;

    public float newX = -0.9699f;
    public float newY = 3.2491f;
    public float newZ = -6.83f;

    // Update is called once per frame
	void Update () {
        this.transform.localPosition = new Vector3(newX, newY, newZ);

        // After the fifth counted bottom turnaround (mTimer reaching 5), the bounce stops,
        // isActivated clears and the marker is parked.
        if (mTimer > 4)
        {
            isActivated = false;
            mTimer = 0;
            goDown = false;
            goUp = false;
            this.transform.localPosition = new Vector3(-0.9699f, 3.2491f, -6.83f);
        }

        // Travelling
        if (goDown)
        {
            newY -= 0.002f;
        }

        if (goUp)
        {
            newY += 0.002f;
        }

        if (newY > 3.2591f)
        {
            goDown = true;
            goUp = false;
        }
       
        // The bottom turnaround and the bounce count happen only while isActivated. Each counted
        // bounce covers the band 3.2391 to 3.2591 at 0.002 per frame.
        if (newY < 3.2391f && isActivated)
        {
            goDown = false;
            goUp = true;
            mTimer++;
        }

        // This overrides the position written from newY at the top, so an idle marker always shows
        // at rest whatever newY holds.
        if (!goUp && !goDown)
        {
            this.transform.localPosition = new Vector3(-0.9699f, 3.2491f, -6.83f);
        }
	}
}
