/*
 * Makes the shop button bob while water or food has run out or milk is available. It holds the
 * button at rest when water and food are both stocked and there is no milk. For whole-number
 * counts the two conditions are exact opposites, so exactly one block runs each frame.
 */
using UnityEngine;

public class ShopAlarming : MonoBehaviour {

    public ResursesCount ResursesCount;
    public bool isOnce;
    private float mSpeed;
    private int mTimer;

    public float newX = -0.97895f;
    public float newY = 2.24f;
    public float newZ = -6.83f;

    private bool goUp;
    private bool goDown;

    // Use this for initialization
    void Start () {
        // Armed at Start, so an alert condition present at load starts the bob after the delay.
        isOnce = true;
    }
	
	// Update is called once per frame
	void Update () {
        this.transform.localPosition = new Vector3(newX, newY, newZ);
        if (ResursesCount.WaterCount > 0 && ResursesCount.FoodCount > 0 && ResursesCount.MilkCount < 1)
        {
            isOnce = true;
            goUp = false;
            goDown = false;
            // Snaps the transform but leaves newY, so the next alert resumes from that height.
            this.transform.localPosition = new Vector3(-0.97895f, 2.24f, -6.83f);
        }
            if (ResursesCount.WaterCount < 1 || ResursesCount.FoodCount < 1 || ResursesCount.MilkCount > 0)
            {
            if (isOnce)
            {
                mTimer++;
            }
            // The 31st armed frame turns goUp on. newY then swings between 2.22 and 2.26 at
            // BUTTON_ALARMING_SPEED per frame.
            if (mTimer > 30f && isOnce)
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
    }
}
