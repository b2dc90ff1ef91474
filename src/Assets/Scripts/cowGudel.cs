/*
 * Plays the cowGudel reaction while Fire1 is held over the collider named cowGudel. It uses the
 * same guards as the kick, and also requires that no kick is running and the CowDuene key is not
 * 1. A request rewinds and freezes the idle clips and starts cowGudel in the same frame with one
 * of three sounds. While the clip plays, gfTimer raises GF.FunProgressBar step by step.
 */
using UnityEngine;

public class cowGudel : MonoBehaviour
{

    public IncomingWaterFood IncomingWaterFood;
    public DishaneAnim DishaneAnim;
    public GoFun GF;
    public bool canGudel = false;
    public bool isGudeling = false;
    public AudioClip cowGudelSound1;
    public AudioClip cowGudelSound2;
    public AudioClip cowGudelSound3;
    int randomSound = 0;
    public float gfTimer = 0f;

    void Update()
    {
        // GetButton is true on every frame the button is held, so keeping it down over the
        // collider starts the clip again as soon as it ends.
        if (Input.GetButton("Fire1") && !DishaneAnim.isSleeping && !IncomingWaterFood.isDrinkOrEat && !GetComponent<Animation>().IsPlaying("cowHead")
            && !GetComponent<Animation>().IsPlaying("cowSpuvane") && !GetComponent<Animation>().IsPlaying("cowGudel"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // Rolled on every held frame; the sound played later uses the last roll, 0, 1 or 2.
            randomSound = Random.Range(0, 3);
            if ((Physics.Raycast(ray, out hit)) && (hit.collider.name.Equals("cowGudel")) && !GetComponent<Animation>().IsPlaying("cowGudel")
                && !GetComponent<Animation>().IsPlaying("cowKick") && PlayerPrefs.GetInt("CowDuene") != 1)
            {
                canGudel = true;
            }
        }

        if (GetComponent<Animation>().IsPlaying("cowGudel"))
        {
            // Adds 0.02 per frame regardless of frame time, so FunProgressBar rises by one about
            // every fifty frames of the clip.
            gfTimer += 0.02f;
            if (gfTimer > 1)
            {
                GF.FunProgressBar++;
                gfTimer = 0;
            }
        }

        if (GetComponent<Animation>().IsPlaying("cowGudel") == false)
        {
            PlayerPrefs.SetInt("CowAnims", 0);
        }

        if (canGudel)
        {
            PlayerPrefs.SetInt("CowAnims", 1);
            isGudeling = true;
            canGudel = false;
            GetComponent<Animation>().Rewind("cowDisha1");
            GetComponent<Animation>().Rewind("cowDisha2");
            GetComponent<Animation>().Rewind("cowDisha4");
            GetComponent<Animation>()["cowDisha1"].speed = 0f;
            GetComponent<Animation>()["cowDisha2"].speed = 0f;
            GetComponent<Animation>()["cowDisha4"].speed = 0f;

        }

        // Comes after the canGudel block, so the clip starts in the same frame as the request.
        if (isGudeling && GetComponent<Animation>().IsPlaying("cowGudel") == false)
        {
            GetComponent<Animation>().Play("cowGudel");
            if(randomSound == 0)
            {
                GetComponent<AudioSource>().PlayOneShot(cowGudelSound1, 5f);
            }

            if (randomSound == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(cowGudelSound2, 5f);
            }

            if (randomSound == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(cowGudelSound3, 5f);
            }

            isGudeling = false;
        }

    }
}
