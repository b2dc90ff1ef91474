/*
 * Makes the water warning marker bob while the cow is awake and IncomingWaterFood.mDurationDrink
 * is below 15. It holds the marker at rest when the cow is asleep or the value is above 14. Unlike
 * the other alarming scripts there is no frame delay: the first low-drink frame after a reset
 * starts moving up at once.
 */
using UnityEngine;

public class WaterAlarming : MonoBehaviour
{
    public IncomingWaterFood IncomingWaterFood;
    public Sleep Sleep;
    public bool isOnce;
    
    public float newX = -0.8467f;
    public float newY = 2.24f;
    public float newZ = -6.83f;

    private bool goUp;
    private bool goDown;

    void Update()
    {
        // Asleep, only the flags and the transform are reset. newY keeps its value and is applied
        // again on the first awake frame.
        if (Sleep.isSleeping)
        {
            isOnce = true;
            goUp = false;
            goDown = false;
            this.transform.localPosition = new Vector3(-0.8467f, 2.24f, -6.83f);
        }

        if (!Sleep.isSleeping)
        {
            this.transform.localPosition = new Vector3(newX, newY, newZ);
            if (IncomingWaterFood.mDurationDrink > 14)
            {
                isOnce = true;
                goUp = false;
                goDown = false;
                this.transform.localPosition = new Vector3(-0.8467f, 2.24f, -6.83f);
            }
            if (IncomingWaterFood.mDurationDrink < 15)
            {
                if (isOnce)
                {
                    // isOnce is rearmed only by the reset branches, so this kick-off happens once
                    // per low-drink episode. After that, the band limits below choose the
                    // direction.
                    goUp = true;
                    isOnce = false;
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
        }
    }
}
