/*
 * Shared constants: pref keys, names of scene objects looked up with GameObject.Find, a store
 * search link and a button speed.
 */
using UnityEngine;

public class MainPrefs{

    public static readonly string PREF_BUTTON_BADGE_1_LAST_URL = "PREF_BUTTON_BADGE_1_LAST_URL";
    public static readonly string PREF_BUTTON_BADGE_2_LAST_URL = "PREF_BUTTON_BADGE_2_LAST_URL";

    public static readonly string BADGE_IMAGES = "Badge_Images";
    public static readonly string BUTTON_EULA = "Button_EULA";
    public static readonly string COW_SHADOW = "Cow_Shadow";

    public static readonly string CAMERA_ONE = "CameraOne";

    public static readonly string URL_MORE_GAMES = "market://search?q=pub:\"Belreno\"";

    public const float BUTTON_ALARMING_SPEED = 0.004f;
    /// <summary>
    /// Has no initializer, so it is 0, the primary button for Input.GetMouseButtonDown.
    /// </summary>
    public static readonly int MOUSE_BUTTON_LEFT;
}
