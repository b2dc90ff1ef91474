/*
 * Drives the milk balloon. When the cow is awake and CowAnims.milkProgress reaches 100, the
 * balloon wobbles sideways. A tap on it starts milking. Starting milking writes CowDuene=1 to
 * PlayerPrefs, which MilkBucket reads to slide the bucket. isOnce then blocks further taps until
 * CowDuene reads 0 again, which also shows mChicken.
 */
using UnityEngine;

public class Milk : MonoBehaviour
{
    public DishaneAnim DishaneAnim;
    public CowAnims CowAnims;
    public Sleep Sleep;
    public IncomingWaterFood IncomingWaterFood;

    public GameObject mChicken;
    public GameObject mMilkBucket;

    public bool isFull;
    public bool goLeft;
    public bool goRight;

    public int moveTimer;
    public bool isOnce = true;
    /// <summary>
    /// Lets a full balloon begin its wobble moving left once per full episode. It is rearmed
    /// whenever the balloon is reset.
    /// </summary>
    private bool isOnceThr;

    public GameObject Cow;

    public float newX = -0.5825f;
    public float newY = 3.168f;
    public float newZ = -6.83f; 

    // Use this for initialization
    void Start()
    {
        isOnceThr = true;
        // Clears the milking flag at load, so the bucket slides back to rest and taps are allowed.
        PlayerPrefs.SetInt("CowDuene", 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Asleep, the stored position is reset, but the transform is only written in the awake
        // branch. The balloon therefore shows rest on the first awake frame.
        if (Sleep.isSleeping)
        {
            isOnceThr = true;
            isFull = false;
            goLeft = false;
            goRight = false;

            newX = -0.5825f;
            newY = 3.168f;
            newZ = -6.83f;
        }

        if (!Sleep.isSleeping)
        {
            if (CowAnims.milkProgress > 99)
            {
                isFull = true;
                if (isOnceThr)
                {
                    goLeft = true;
                    isOnceThr = false;
                }
            }
            if (CowAnims.milkProgress < 100)
            {
                isOnceThr = true;
                isFull = false;
                goLeft = false;
                goRight = false;

                newX = -0.5825f;
                newY = 3.168f;
                newZ = -6.83f;
            }
            // Written before stepping, so the bound checks below see the position from the
            // previous frame's step.
            this.transform.localPosition = new Vector3(newX, newY, newZ);
            if (isFull)
            {
                if (goLeft)
                {
                    newX -= 0.001f;
                }
                if (goRight)
                {
                    newX += 0.001f;
                }
                // With steps of 0.001, the wobble runs between about -0.5925 and -0.5725, which is
                // 0.01 on either side of rest at -0.5825.
                if (this.transform.localPosition.x > -0.5725f)
                {
                    goRight = false; goLeft = true;
                }
                if (this.transform.localPosition.x < -0.5925f)
                {
                    goLeft = false; goRight = true;
                }
                if (this.transform.localPosition.x < -0.5825f)
                {
                    if (this.transform.localPosition.x > -0.5835f && goLeft)
                    {
                        goLeft = true; goRight = false;
                    }
                }
            }
        }

        // Taps are ignored while the cow is asleep, eating or drinking, below 50 milk, or while
        // the cow's cowGudel animation is playing.
        if (Input.GetMouseButtonDown(MainPrefs.MOUSE_BUTTON_LEFT) 
            && !Sleep.isSleeping
            && !IncomingWaterFood.isDrinkOrEat
            && CowAnims.milkProgress > 49
            && !Cow.GetComponent<Animation>().IsPlaying("cowGudel"))
        {          
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("MilkBaloon") && isOnce && CowAnims.milkProgress > 0)
            {
                GameObject.Find(MainPrefs.COW_SHADOW).GetComponent<CowShadow>().StartCoroutineMoveShadowDown();

                DishaneAnim.isMilking = true;
                PlayerPrefs.SetInt("CowDuene", 1);
                mChicken.SetActive(false);
                isOnce = false;
                // Rewinds milkFull so the bucket's fill animation restarts from its first frame.
                mMilkBucket.GetComponent<Animation>().Rewind("milkFull");
            }
        }
        // CowDuene is read back every frame. Once it returns to 0, taps are re-enabled and
        // mChicken reappears.
        if (PlayerPrefs.GetInt("CowDuene") == 0)
        {
            isOnce = true;
            mChicken.SetActive(true);
        }
    }
}
