/*
 * Starts the cow's kick when a Fire1 click ray hits the collider named cowKick. The click is
 * ignored while the cow is sleeping, eating or drinking, or busy with head, leg or cowGudel clips,
 * or while the CowDuene key is 1. The request passes through canKick and isKicking, so the kick
 * clip starts one frame after the click, after the idle clips have been rewound and frozen.
 */
using UnityEngine;

public class CowKick : MonoBehaviour
{

    public IncomingWaterFood IncomingWaterFood;
    public DishaneAnim DishaneAnim;
    public bool canKick = false;
    public bool isKicking = false;
    public AudioClip cowKick;

    void Update()
    {
        if (Input.GetButtonDown("Fire1") && !DishaneAnim.isSleeping && !IncomingWaterFood.isDrinkOrEat && !GetComponent<Animation>().IsPlaying("cowHead") 
            && !GetComponent<Animation>().IsPlaying("cowSpuvane") && !GetComponent<Animation>().IsPlaying("cowGudel"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if ((Physics.Raycast(ray, out hit)) && (hit.collider.name.Equals("cowKick")) && !GetComponent<Animation>().IsPlaying("cowKick")
                && PlayerPrefs.GetInt("CowDuene") != 1)
            {
                canKick = true;
            }
        }

        // Runs before the clip is started below, so the CowAnims value of 1 set in the request
        // frame is cleared on the next frame.
        if (GetComponent<Animation>().IsPlaying("cowKick") == false)
        {
            PlayerPrefs.SetInt("CowAnims", 0);
        }

        if (isKicking && GetComponent<Animation>().IsPlaying("cowKick") == false)
        {
            GetComponent<Animation>().Play("cowKick");
            GetComponent<AudioSource>().PlayOneShot(cowKick, 5f);
            isKicking = false;
        }

        // Placed last, so the clip starts only on the next Update; the idle clips are left at
        // speed 0 and this class does not restore them.
        if (canKick)
        {
            PlayerPrefs.SetInt("CowAnims", 1);
            isKicking = true;
            canKick = false;
            GetComponent<Animation>().Rewind("cowDisha1");
            GetComponent<Animation>().Rewind("cowDisha2");
            GetComponent<Animation>().Rewind("cowDisha4");
            GetComponent<Animation>()["cowDisha1"].speed = 0f;
            GetComponent<Animation>()["cowDisha2"].speed = 0f;
            GetComponent<Animation>()["cowDisha4"].speed = 0f;

        }

    }
}
