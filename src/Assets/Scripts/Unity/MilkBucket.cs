/*
 * Slides the milk bucket left while PlayerPrefs CowDuene is 1 and right while it is 0, at 0.03 per
 * frame along its own axes.
 */
using UnityEngine;

public class MilkBucket : MonoBehaviour {

    private float mTurnSpeed = 0.03f;
    private float mMaxLeft = 0.4f;
    private float mMaxRight = 2.2f;

    // Update is called once per frame
    void Update()  {
       
        // Each direction stops once localPosition.x is no longer beyond its limit, 0.4 going left
        // and 2.2 going right.
        if (transform.localPosition.x > mMaxLeft && PlayerPrefs.GetInt("CowDuene") == 1)
        {
            transform.Translate(Vector3.left * mTurnSpeed);
        }
        if (transform.localPosition.x < mMaxRight && PlayerPrefs.GetInt("CowDuene") == 0)
        {
            transform.Translate(Vector3.right * mTurnSpeed);
        }
    }
}
