/*
 * Nudges the object back toward a rest height at 0.01 units per frame, not scaled by frame time.
 * Above 2.32 it moves down until it passes below 2.22, then rises until it is above 2.239 and
 * stops with all flags cleared.
 */
using UnityEngine;

public class Alarming : MonoBehaviour
{
    public bool goUp = false;
    public bool goDown = false;
    public bool goUpSec = false;

    // Update is called once per frame
    void Update ()
    {
        if(transform.localPosition.y > 2.32f)
        {
            goUp = false;
            goDown = true;
            goUpSec = false;
        }
        if (transform.localPosition.y < 2.22f)
        {
            goUp = false;
            goDown = false;
            goUpSec = true;
        }
        // For example, from 2.2199 two up steps reach about 2.2399, and the object stops there.
        if (goUpSec && transform.localPosition.y > 2.239)
        {
            goUp = false;
            goDown = false;
            goUpSec = false;
        }

        if(goUp)
        {
            transform.Translate(Vector3.up * 0.01f);
        }
        if (goDown)
        {
            transform.Translate(Vector3.down * 0.01f);
        }
        if (goUpSec)
        {
            transform.Translate(Vector3.up * 0.01f);
        }
    }
}
