/*
 * Plays a grow-back animation on a button and then runs its action. Resize sets the target scale
 * to zero. Once isClicked is set, Update grows x and y by Time.deltaTime times mScaleSpeed per
 * frame until they reach the scale captured at Start, then clears isClicked and calls ButtonAction
 * once.
 */
using UnityEngine;
using System;

public class ClickEffectButtonAction : MonoBehaviour
{
    public float mScaleSpeed = 1;
    private float mNewX = 0;
    private float mNewY = 0;
    private float mMaxX = 0;
    private float mMaxY = 0;
    private float mMin = 0;
    public bool isClicked = false;

    private void Start()
    {
        InitScene();
    }

    private void InitScene()
    {
        mMaxX = this.transform.localScale.x;
        mMaxY = this.transform.localScale.y;
        mNewX = mMaxX;
        mNewY = mMaxY;
    }

    void Update()
    {
        if (isClicked)
        {
            // Example: with a captured scale of 1 and mScaleSpeed 1, the button regrows in about
            // one second at any frame rate.
            mNewX = mNewX + (Time.deltaTime * mScaleSpeed);
            mNewY = mNewY + (Time.deltaTime * mScaleSpeed);
            if (mNewX > mMaxX)
            {
                mNewX = mMaxX;
            }
            if (mNewY > mMaxY)
            {
                mNewY = mMaxY;
            }
            // Exact equality holds here because the clamps above assign mMaxX and mMaxY directly.
            if (mNewX == mMaxX && mNewY == mMaxY)
            {
                isClicked = false;
                ButtonAction();
            }
            transform.localScale = new Vector3(mNewX, mNewY, transform.localScale.z);
        }
    }

    /// <summary>
    /// Resize only resets the target; nothing changes on screen until isClicked is also set true.
    /// </summary>
    public void Resize()
    {
        mNewX = mMin;
        mNewY = mMin;
    }

    private void ButtonAction()
    {
        // The badge buttons store the opened address under a pref key and deactivate the
        // GameObject found by this object's name before opening it.
        if (name.Equals(Badge.BUTTON_BADGE_1))
        {
            PlayerPrefs.SetString(MainPrefs.PREF_BUTTON_BADGE_1_LAST_URL, Badge.url_1);
            GameObject.Find(name).SetActive(false);
            Application.OpenURL(Badge.url_1);
            print(Badge.url_1);
        }
        else if (name.Equals(Badge.BUTTON_BADGE_2))
        {
            PlayerPrefs.SetString(MainPrefs.PREF_BUTTON_BADGE_2_LAST_URL, Badge.url_2);
            GameObject.Find(name).SetActive(false);
            Application.OpenURL(Badge.url_2);
            print(Badge.url_2);
        }
        else if (name.Equals(MainPrefs.BUTTON_EULA))
        {
            Application.OpenURL(@"http://belreno.example/eula.html");
        }
    }
}
