/*
 * Selects an owned cow skin by writing its index to the CowSkin PlayerPrefs key when that skin's
 * button collider is clicked. CowSkinLevel10 needs no ownership and writes 0. Every other button
 * checks that its haveSkinN key equals 1 and writes N minus 1; for example, CowSkinLevel20 checks
 * haveSkin2 and writes 1. Clicking a skin that is not owned leaves CowSkin unchanged, and nothing
 * is saved explicitly here.
 */
using UnityEngine;

public class UseSkin : MonoBehaviour
{


    void Update()
    {
        // ResursesCount reacts to the same CowSkinLevel names on the same press and writes CowSkin
        // itself. The value left afterwards depends on which of the two Updates runs last.
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                // The base skin can be selected at any time.
                if (hit.collider.name.Equals("CowSkinLevel10"))
                {
                    PlayerPrefs.SetInt("CowSkin", 0);
                }
                if (hit.collider.name.Equals("CowSkinLevel20"))
                {
                    // haveSkin2 becomes 1 only through the shop purchase; until then GetInt
                    // returns 0 and this click does nothing.
                    if (PlayerPrefs.GetInt("haveSkin2") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 1);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel30"))
                {
                    if (PlayerPrefs.GetInt("haveSkin3") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 2);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel40"))
                {
                    if (PlayerPrefs.GetInt("haveSkin4") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 3);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel50"))
                {
                    if (PlayerPrefs.GetInt("haveSkin5") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 4);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel60"))
                {
                    if (PlayerPrefs.GetInt("haveSkin6") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 5);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel70"))
                {
                    if (PlayerPrefs.GetInt("haveSkin7") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 6);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel80"))
                {
                    if (PlayerPrefs.GetInt("haveSkin8") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 7);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel90"))
                {
                    if (PlayerPrefs.GetInt("haveSkin9") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 8);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel100"))
                {
                    if (PlayerPrefs.GetInt("haveSkin10") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 9);
                    }
                }
                if (hit.collider.name.Equals("CowSkinLevel110"))
                {
                    if (PlayerPrefs.GetInt("haveSkin11") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 10);
                    }
                }
                // The last button maps haveSkin12 to CowSkin 11.
                if (hit.collider.name.Equals("CowSkinLevel120"))
                {
                    if (PlayerPrefs.GetInt("haveSkin12") == 1)
                    {
                        PlayerPrefs.SetInt("CowSkin", 11);
                    }
                }

            }
        }

    }
}
