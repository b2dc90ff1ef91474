/*
 * Slides its object each frame along its own forward, down and right axes while the CowDuene key
 * is 1, until local z reaches -4. While the key is 0 it moves along the opposite axes until local
 * z falls to -7.83.
 */
using UnityEngine;

public class CowDuene : MonoBehaviour {

    private float mFwdSpeed = 0.05f;
    private float mDwnSpeed = 0.02f;
    private float mLftSpeed = 0.01f;
    private float mMaxZposition = -4f;
    private float mMinZposition = -7.83f;

	void Update () {
        if (transform.localPosition.z < mMaxZposition && PlayerPrefs.GetInt("CowDuene") == 1)
        {
            transform.Translate(Vector3.forward * mFwdSpeed);
            transform.Translate(Vector3.down * mDwnSpeed);
            transform.Translate(Vector3.right * mLftSpeed);
        }
        if(transform.localPosition.z > mMinZposition && PlayerPrefs.GetInt("CowDuene") == 0)
        {
            transform.Translate(Vector3.back * mFwdSpeed);
            transform.Translate(Vector3.up * mDwnSpeed);
            transform.Translate(Vector3.left * mLftSpeed);
        }
	}
}
