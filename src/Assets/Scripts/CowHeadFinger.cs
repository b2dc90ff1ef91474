/*
 * Turns a Fire1 click on the cow's head or leg colliders into a head or leg reaction clip with a
 * random voice sound. A click counts only when no kick, sleep, milking, eating or catch is in
 * progress. A ray hit on a HeadFinger-tagged collider sets isHeadClicked, and a hit on a
 * Spuvane-tagged one sets isLegClicked. The reaction then runs over two frames: the first rewinds
 * the idle clips and sets the matching counter to 1, and the next stops those clips, plays cowHead
 * or cowSpuvane and clears the flags.
 */
using UnityEngine;

public class CowHeadFinger : MonoBehaviour {

    public Sleep Sleep;
    public DishaneAnim DishaneAnim;
    public IncomingWaterFood IncomingWaterFood;
    public bool isHeadFingered = false;
    public bool isHeadClicked = false;
    public bool isLegClicked = false;
    public int mCounterHead = 0;
    public int mCounterLeg = 0;
    public Chicklen Chicklen;

    public AudioClip HeadSound1;
    public AudioClip HeadSound2;
    public AudioClip HeadSound3;
    public AudioClip HeadSound4;
    public AudioClip LegsSound1;
    public AudioClip LegsSound2;
    public AudioClip LegsSound3;
    public int mRandomCounter = 0;
    public int mRandomCounter2 = 0;

    /// <summary>
    /// Lets at most one sound play per click; it is reset at the start of every accepted click.
    /// </summary>
    bool musicOnce = true;

	void Update () {

        if (Input.GetButtonDown("Fire1") && !GetComponent<Animation>().IsPlaying("cowKick") && !Sleep.isSleeping
            && !GetComponent<Animation>().IsPlaying("cowSleepDeSetPose") && !DishaneAnim.isMilking
            && !IncomingWaterFood.isDrinkOrEat && !Chicklen.isCatched)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Both rolls are made on every click: 0–3 picks a head clip and 0–2 picks a leg clip.
            mRandomCounter = Random.Range(0, 4);
            mRandomCounter2 = Random.Range(0, 3);
            musicOnce = true;

            // Unlike the leg branch, a head hit is also refused while cowGudel plays.
            if ((Physics.Raycast(ray, out hit)) && (hit.collider.tag.Equals("HeadFinger"))
                && !GetComponent<Animation>().IsPlaying("cowSpuvane") 
                && !GetComponent<Animation>().IsPlaying("cowHead") && !GetComponent<Animation>().IsPlaying("cowGudel"))
            {
                isHeadFingered = true;
                isHeadClicked = true;

                if(mRandomCounter == 0 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(HeadSound1, 5f);
                    musicOnce = false;
                }

                if (mRandomCounter == 1 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(HeadSound2, 5f);
                    musicOnce = false;
                }

                if (mRandomCounter == 2 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(HeadSound3, 5f);
                    musicOnce = false;
                }

                if (mRandomCounter == 3 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(HeadSound4, 5f);
                    musicOnce = false;
                }

            }

            // The same ray is cast again; a collider carries one tag, so at most one branch
            // matches.
            if ((Physics.Raycast(ray, out hit)) && (hit.collider.tag.Equals("Spuvane")) && !GetComponent<Animation>().IsPlaying("cowSpuvane")
                     && !GetComponent<Animation>().IsPlaying("cowHead"))
            {
                isHeadFingered = true;
                isLegClicked = true;

                if (mRandomCounter2 == 0 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(LegsSound1, 5f);
                    musicOnce = false;
                }

                if (mRandomCounter2 == 1 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(LegsSound2, 5f);
                    musicOnce = false;
                }

                if (mRandomCounter2 == 2 && musicOnce)
                {
                    GetComponent<AudioSource>().PlayOneShot(LegsSound3, 5f);
                    musicOnce = false;
                }
            }
        }

        // Checked before the rewind block below, so on the click frame the counter is still 0 and
        // this waits a frame; e.g. a click at frame N rewinds and sets the counter to 1, and at
        // N+1 cowHead starts and the counter returns to 0. Swapping the two blocks would rewind
        // and play in one frame.
        if (isHeadClicked && mCounterHead == 1)
        {
            GetComponent<Animation>().Stop("cowDisha1");
            GetComponent<Animation>().Stop("cowDisha2");
            GetComponent<Animation>().Stop("cowDisha4");
            GetComponent<Animation>().Stop("cowHeadMove");
            mCounterHead = 0;
            GetComponent<Animation>().Play("cowHead");
            isHeadFingered = false;
            isHeadClicked = false;
        }

        if (isHeadClicked && mCounterHead == 0)
        {
            GetComponent<Animation>().Rewind("cowDisha1");
            GetComponent<Animation>().Rewind("cowDisha2");
            GetComponent<Animation>().Rewind("cowDisha4");
            GetComponent<Animation>().Rewind("cowHeadMove");
            mCounterHead = 1;
        }

        // Leg clicks follow the same two-frame order with mCounterLeg, ending in cowSpuvane.
        if (isLegClicked && mCounterLeg == 1)
        {
            GetComponent<Animation>().Stop("cowDisha1");
            GetComponent<Animation>().Stop("cowDisha2");
            GetComponent<Animation>().Stop("cowDisha4");
            GetComponent<Animation>().Stop("cowHeadMove");
            mCounterLeg = 0;
            GetComponent<Animation>().Play("cowSpuvane");
            isHeadFingered = false;
            isLegClicked = false;
        }

        if (isLegClicked && mCounterLeg == 0)
        {
            GetComponent<Animation>().Rewind("cowDisha1");
            GetComponent<Animation>().Rewind("cowDisha2");
            GetComponent<Animation>().Rewind("cowDisha4");
            GetComponent<Animation>().Rewind("cowHeadMove");
            mCounterLeg = 1;
        }
    }
}
