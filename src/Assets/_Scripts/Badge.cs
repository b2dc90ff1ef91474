/*
 * On start, hides each badge button whose saved last-URL pref already equals that badge's store
 * link, finding the button by its object name.
 */
using UnityEngine;

public class Badge : MonoBehaviour
{
    public static readonly string BUTTON_BADGE_1 = "Button_Badge_1";
    public static readonly string BUTTON_BADGE_2 = "Button_Badge_2";

    public static readonly string url_1 = "market://details?id=com.belreno.cowfarm";
    public static readonly string url_2 = "market://details?id=com.belreno.cowrun";

    void Start()
    {
        if (PlayerPrefs.GetString(MainPrefs.PREF_BUTTON_BADGE_1_LAST_URL).Equals(url_1))
        {
            GameObject.Find(BUTTON_BADGE_1).SetActive(false);
        }
        if (PlayerPrefs.GetString(MainPrefs.PREF_BUTTON_BADGE_2_LAST_URL).Equals(url_2))
        {
            GameObject.Find(BUTTON_BADGE_2).SetActive(false);
        }
    }
}
