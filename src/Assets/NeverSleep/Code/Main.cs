/*
 * Finds services on named scene objects at Start and initializes GUIFixer before StartMovement,
 * which reads GUIFixer's flags. It then shows the interstitial and banner. Each frame, a
 * primary-button click on a collider becomes a ClickEffectButtonAction press, and the getters hand
 * the found components to other code.
 */
using UnityEngine;

public class Main : MonoBehaviour
{

    private AdMobInterstitialAd interstitial;
    private AdMobBannerAd banner;
    private iOSLocalNotification iOSNotification;

    private GUIFixer guiFixer;
    private StartMovement startMovement;

    void Start()
    {
        // GameObject.Find matches by exact name, so MainPrefs.BADGE_IMAGES and CAMERA_ONE must
        // name scene objects that carry these components.
        interstitial = GameObject.Find(MainPrefs.BADGE_IMAGES).GetComponent<AdMobInterstitialAd>();
        banner = GameObject.Find(MainPrefs.BADGE_IMAGES).GetComponent<AdMobBannerAd>();
        iOSNotification = GameObject.Find(MainPrefs.BADGE_IMAGES).GetComponent<iOSLocalNotification>();

        guiFixer = GameObject.Find(MainPrefs.CAMERA_ONE).GetComponent<GUIFixer>();
        startMovement = GameObject.Find(MainPrefs.CAMERA_ONE).GetComponent<StartMovement>();

        guiFixer.Initialize();
        startMovement.Initialize(this);
        GetInterstitialAd().ShowInterstitial();
        GetBannerAd().ShowBanner();
    }

    private void Update()
    {
        TouchScreenClick();
    }

    public void TouchScreenClick()
    {
        // MOUSE_BUTTON_LEFT is 0, which Input.GetMouseButtonDown treats as the primary button.
        if (Input.GetMouseButtonDown(MainPrefs.MOUSE_BUTTON_LEFT))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            // The hit collider's object must carry an enabled ClickEffectButtonAction; Resize runs
            // before isClicked is set.
            if (Physics.Raycast(ray, out hit) && hit.collider.GetComponent<ClickEffectButtonAction>() != null
                && hit.collider.GetComponent<ClickEffectButtonAction>().enabled)
            {
                hit.collider.GetComponent<ClickEffectButtonAction>().Resize();
                hit.collider.GetComponent<ClickEffectButtonAction>().isClicked = true;
            }
        }
    }

    public GUIFixer GetGUIFixer()
    {
        return guiFixer;
    }

    public AdMobInterstitialAd GetInterstitialAd()
    {
        return interstitial;
    }

    public AdMobBannerAd GetBannerAd()
    {
        return banner;
    }

    public iOSLocalNotification GetIOSLocalNotification()
    {
        return iOSNotification;
    }
}
