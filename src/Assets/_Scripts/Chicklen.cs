/*
 * Drives a chicken that appears only when the haveChicken pref is 1 and the background is not
 * night. Until a trigger named Land is entered it falls each frame. Once grounded and neither
 * sleeping nor caught, it re-rolls every thirty frames between eating and walking forward. A Fire1
 * press on the Chicken collider catches it, and while it is caught the first touch's movement
 * drags it.
 */
using UnityEngine;

public class Chicklen : MonoBehaviour
{
    public int mCounter;
    public int mSecCounter;
    public Sleep Sleep;
    public bool isCatched;
    public bool isGrounded;
    public GameObject Chicken;
    public AudioClip ChichenSound;

    // others stuff
    private float mXMax = -7;
    /// <summary>
    /// mXMax is the left bound checked against local x, and mXMin with mZMin give the world
    /// position it is moved back to.
    /// </summary>
    private float mXMin = 3;
    private float mZMin = -2;

    // Update is called once per frame
    void Update ()
    {
        // if you dont have nothing then hide this
        if(PlayerPrefs.GetInt("haveChicken") == 0)
        {
            Chicken.GetComponent<SkinnedMeshRenderer>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        // When haveChicken is 1 but the background is night, neither branch runs, so renderer and
        // collider keep their last state.
        if(PlayerPrefs.GetInt("haveChicken") == 1 && PlayerPrefs.GetInt("Background") != 1)
        {
            Chicken.GetComponent<SkinnedMeshRenderer>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = true;
            if (isGrounded == false && isCatched == false)
            {
                transform.Translate(Vector3.down * 0.07f);
            }
            // if it catched then dont stay in place and need to stop cartoons
            if (Sleep.isSleeping == false && isCatched == false && isGrounded)
            {
                // counting the time
                mCounter = mCounter - 1;
                // Integer Random.Range excludes its upper bound, so each roll gives 0 to 4:
                // walking has a one-in-five chance, eating four-in-five.
                if (mCounter < 1)
                {
                    // create random number 
                    mSecCounter = UnityEngine.Random.Range(0, 5);
                    mCounter = 30;
                }
                // if the counter is different from zero, eat
                if (mSecCounter > 0 && this.GetComponent<Animation>().IsPlaying("eat") == false)
                {
                    this.GetComponent<Animation>().Stop("walk");
                    this.GetComponent<Animation>().Play("eat");
                }
                // if the counter is zero walk
                if (mSecCounter == 0)
                {
                    this.GetComponent<Animation>().Stop("eat");
                    this.GetComponent<Animation>().Play("walk");
                    transform.Translate(Vector3.forward * 0.03f);
                }
                // Walking past local x -7 moves the chicken to world x 3, z -2 at its current
                // height, so it loops across the scene.
                if (transform.localPosition.x < mXMax)
                {
                    transform.position = new Vector3(mXMin, transform.position.y, mZMin);
                }
            }
            if (Input.GetButtonDown("Fire1"))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit = new RaycastHit();
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.name.Equals("Chicken"))
                    {
                        GetComponent<AudioSource>().PlayOneShot(ChichenSound, 5);
                        isCatched = true;
                    }
                }
            }
            if (Input.GetButtonUp("Fire1"))
            {
                // Releasing the button anywhere drops the chicken, which then falls again unless
                // it is still inside Land.
                isCatched = false;
            }
            if(Input.touchCount > 0 && isCatched)
            {
                if(this.GetComponent<Animation>().IsPlaying("walk") == false)
                {
                    this.GetComponent<Animation>().Play("walk");
                }
                Vector3 touchDelta = Input.GetTouch(0).deltaPosition;
                // The touch delta is in pixels scaled by 0.01: screen up moves along the local up
                // axis, screen right along local negative z.
                transform.Translate(0, touchDelta.y * 0.01f, -touchDelta.x * 0.01f);
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name.Equals("Land"))
        {
            isGrounded = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.name.Equals("Land"))
        {
            isGrounded = false;
        }
    }
}
