/*
 * Runs the main-screen settings balloon. Start restores the sound on/off state from the
 * GlobalSound PlayerPrefs key, and Update turns mouse clicks into panel changes. Clicks are
 * raycast from MainCamera and matched by collider name. Opening shows the balloon's renderers and
 * colliders at once. The X and link buttons swap to a pressed texture and arm a frame countdown,
 * then act only when that countdown reaches its last frames. All of Update is skipped while
 * CowLevel.LUpFormActived is true, so countdowns pause then, and clicks are ignored while
 * VoteForm.isActivated is true.
 */
using UnityEngine;

// 메인화면의 설정창을 관리
public class Settings : MonoBehaviour
{
    public CowLevel CowLevel;
    public VoteForm VoteForm;

    public GameObject SettingsBaloon;
    public GameObject SettingsSound;
    public GameObject SettingsFacebook;
    public GameObject SettingsMoreGames;
    public GameObject ButtonLinkEULA;
    public GameObject SettingsX;
    /// <summary>
    /// Set true when the balloon opens and false on SettingsX, AboutX or Escape; nothing in this
    /// class reads it.
    /// </summary>
    public bool isActive;  // 설정창이 여는지

    public GameObject EULA;
    public GameObject AboutForm;
    public GameObject AboutX;
    
    public Camera MainCamera;
    public GameObject MainSound;
    public GameObject NightSound;
    public GameObject MorningSound;

    /// <summary>
    /// 0 means sound on and 1 means off, matching the stored GlobalSound value; it picks which of
    /// the two sound-click branches can run.
    /// </summary>
    private int soundActive; // 사운드가 켜져있는 상태인지. 근데 사실 PlayerPrefs.GetInt("GlobalSound") 가 이 변수 기능 함

    /// <summary>
    /// Update sets it back to true after every accepted click, so if it starts false the first
    /// click on the sound button changes nothing.
    /// </summary>
    public bool isOnce; // 사운드 클릭시 한번만 동작되게 확인하는 변수

    public Texture2D SettingsXClicked;
    public Texture2D SettingsXUnclicked;
    public Texture2D SettingsSoundOn;
    public Texture2D SettingsSoundOff;
    public Texture2D SettingsFBClicked;
    public Texture2D SettingsFBUnlicked;
    public Texture2D SettingsAClicked;
    public Texture2D SettingsAUnlicked;
    public Texture2D moreGamesClicked;
    public Texture2D moreGamesUnClicked;

    /// <summary>
    /// Each timer counts frames: a click sets it to 15, Update lowers it by one per frame and
    /// clamps it at 0, and the delayed action runs only while it sits just above 0.
    /// </summary>
    private int mXtimer; // 메인창 X 버튼 누른 시간
    private int mFBtimer; // 페북 버튼 누른 시간
    private int mAtimer; // 소 정보창 누른 시간
    private int mAXtimer; // 소 정보창 X 버튼 누른시간
    private int mMGtimer; // 메인창 더 구경하기 버튼 누른 시간

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a first run takes the sound-on branch; a
    /// stored value other than 0 or 1 matches neither branch, leaving the audio sources as the
    /// scene set them and soundActive at 0.
    /// </summary>
    void Start ()
    {
        // 사운드가 꺼져 있다고 하면
        if (PlayerPrefs.GetInt("GlobalSound") == 1)
        {
            MainSound.GetComponent<AudioSource>().enabled = false;
            NightSound.GetComponent<AudioSource>().enabled = false;
            MorningSound.GetComponent<AudioSource>().enabled = false;

            SettingsSound.GetComponent<Renderer>().material.mainTexture = SettingsSoundOn;
            soundActive = 1;
        }

        // 사운드가 켜져 있다고 하면
        if (PlayerPrefs.GetInt("GlobalSound") == 0)
        {
            MainSound.GetComponent<AudioSource>().enabled = true;
            NightSound.GetComponent<AudioSource>().enabled = true;
            MorningSound.GetComponent<AudioSource>().enabled = true;

            SettingsSound.GetComponent<Renderer>().material.mainTexture = SettingsSoundOff;
            soundActive = 0;
        }

        

    }

    void Update() // 가장 먼저 펼쳐지는 설정 창
    {
        // Nothing below runs while the level-up form is shown, so the countdowns stop partway and
        // resume once it closes.
        if (this.CowLevel.LUpFormActived == false)
        {
            mMGtimer--;
            // The clamp keeps an idle counter at 0 instead of drifting negative, so the windows
            // below can only open after a new click.
            if (mMGtimer < 1)
            {
                mMGtimer = 0;
            }
            // Only the value 1 passes this test, so the link opens once: a counter set to 15 on a
            // click reaches 1 fourteen frames later.
            if (mMGtimer < 2 && mMGtimer > 0)
            {
                SettingsMoreGames.GetComponent<Renderer>().material.mainTexture = moreGamesUnClicked;
                Application.OpenURL(MainPrefs.URL_MORE_GAMES);
            }

            mAtimer--;
            if (mAtimer < 1)
            {
                mAtimer = 0;
            }
            if (mAtimer < 3 && mAtimer > 0)
            {
                SettingsBaloon.GetComponent<MeshRenderer>().enabled = false;
                SettingsSound.GetComponent<MeshRenderer>().enabled = false;
                SettingsFacebook.GetComponent<MeshRenderer>().enabled = false;
                SettingsMoreGames.GetComponent<MeshRenderer>().enabled = false;
                ButtonLinkEULA.GetComponent<MeshRenderer>().enabled = false;
                SettingsX.GetComponent<MeshRenderer>().enabled = false;

                AboutForm.GetComponent<MeshRenderer>().enabled = true;
                AboutX.GetComponent<MeshRenderer>().enabled = true;

                SettingsSound.GetComponent<BoxCollider>().enabled = false;
                SettingsFacebook.GetComponent<BoxCollider>().enabled = false;
                SettingsMoreGames.GetComponent<BoxCollider>().enabled = false;
                ButtonLinkEULA.GetComponent<BoxCollider>().enabled = false;
                SettingsX.GetComponent<BoxCollider>().enabled = false;
                
                AboutX.GetComponent<BoxCollider>().enabled = true;
                EULA.GetComponent<BoxCollider>().enabled = true;
            }

            mAXtimer--;
            if (mAXtimer < 1)
            {
                mAXtimer = 0;
            }
            // Values 2 and 1 both pass, so closing the about form runs on two consecutive frames,
            // thirteen and fourteen frames after AboutX was clicked; the second pass only
            // reassigns the same states. It restores the balloon and its colliders and turns off
            // the AboutX and EULA colliders.
            if (mAXtimer < 3 && mAXtimer > 0)
            {
                AboutX.GetComponent<Renderer>().material.mainTexture = SettingsXUnclicked;
                SettingsBaloon.GetComponent<MeshRenderer>().enabled = true;
                SettingsSound.GetComponent<MeshRenderer>().enabled = true;
                SettingsFacebook.GetComponent<MeshRenderer>().enabled = true;
                SettingsMoreGames.GetComponent<MeshRenderer>().enabled = true;
                ButtonLinkEULA.GetComponent<MeshRenderer>().enabled = true;
                SettingsX.GetComponent<MeshRenderer>().enabled = true;

                AboutForm.GetComponent<MeshRenderer>().enabled = false;
                AboutX.GetComponent<MeshRenderer>().enabled = false;

                SettingsSound.GetComponent<BoxCollider>().enabled = true;
                SettingsFacebook.GetComponent<BoxCollider>().enabled = true;
                SettingsMoreGames.GetComponent<BoxCollider>().enabled = true;
                ButtonLinkEULA.GetComponent<BoxCollider>().enabled = true;
                SettingsX.GetComponent<BoxCollider>().enabled = true;

                AboutX.GetComponent<BoxCollider>().enabled = false;
                EULA.GetComponent<BoxCollider>().enabled = false;
            }

            mXtimer--;
            if (mXtimer < 1)
            {
                mXtimer = 0;
            }
            // This uses the same two-frame window, so the pressed X stays visible for about
            // thirteen frames before the balloon hides. Its texture is reset before the renderer
            // is turned off, so it reappears unpressed on the next open.
            if (mXtimer < 3 && mXtimer > 0)
            {
                SettingsX.GetComponent<Renderer>().material.mainTexture = SettingsXUnclicked;
                SettingsBaloon.GetComponent<MeshRenderer>().enabled = false;
                SettingsSound.GetComponent<MeshRenderer>().enabled = false;
                SettingsFacebook.GetComponent<MeshRenderer>().enabled = false;
                SettingsMoreGames.GetComponent<MeshRenderer>().enabled = false;
                ButtonLinkEULA.GetComponent<MeshRenderer>().enabled = false;
                SettingsX.GetComponent<MeshRenderer>().enabled = false;

                SettingsSound.GetComponent<BoxCollider>().enabled = false;
                SettingsFacebook.GetComponent<BoxCollider>().enabled = false;
                SettingsMoreGames.GetComponent<BoxCollider>().enabled = false;
                ButtonLinkEULA.GetComponent<BoxCollider>().enabled = false;
                SettingsX.GetComponent<BoxCollider>().enabled = false;
            }


            mFBtimer--;
            if (mFBtimer < 1)
            {
                mFBtimer = 0;
            }
            // As with the more-games counter, only value 1 passes, so the Facebook page opens
            // once, about fourteen frames after the click.
            if (mFBtimer < 2 && mFBtimer > 0)
            {
                SettingsFacebook.GetComponent<Renderer>().material.mainTexture = SettingsFBUnlicked;
                Application.OpenURL("https://www.facebook.com/ExampleStudio");
            }
            

            // 뒤로가기
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // Escape hides the balloon at once with no countdown and also disables the EULA
                // collider. It leaves the about form's renderers and the AboutX collider as they
                // are.
                SettingsBaloon.GetComponent<MeshRenderer>().enabled = false;
                SettingsSound.GetComponent<MeshRenderer>().enabled = false;
                SettingsFacebook.GetComponent<MeshRenderer>().enabled = false;
                SettingsMoreGames.GetComponent<MeshRenderer>().enabled = false;
                ButtonLinkEULA.GetComponent<MeshRenderer>().enabled = false;
                SettingsX.GetComponent<MeshRenderer>().enabled = false;

                SettingsSound.GetComponent<BoxCollider>().enabled = false;
                SettingsFacebook.GetComponent<BoxCollider>().enabled = false;
                SettingsMoreGames.GetComponent<BoxCollider>().enabled = false;
                ButtonLinkEULA.GetComponent<BoxCollider>().enabled = false;
                SettingsX.GetComponent<BoxCollider>().enabled = false;
                EULA.GetComponent<BoxCollider>().enabled = false;
                isActive = false;
            }

            // Each check below casts the same ray again. Since a hit returns a single collider, at
            // most one name test can match per click.
            if (Input.GetButtonDown("Fire1") && this.VoteForm.isActivated == false)
            {
                // 기본 상태
                Ray ray = MainCamera.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                // Renderers and colliders are enabled in the same frame, so the balloon's buttons
                // can be hit by the very next click. The AboutX and EULA colliders are not touched
                // here.
                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("Settings"))
                {
                    isActive = true;
                    SettingsBaloon.GetComponent<MeshRenderer>().enabled = true;
                    SettingsSound.GetComponent<MeshRenderer>().enabled = true;
                    SettingsFacebook.GetComponent<MeshRenderer>().enabled = true;
                    SettingsMoreGames.GetComponent<MeshRenderer>().enabled = true;
                    ButtonLinkEULA.GetComponent<MeshRenderer>().enabled = true;
                    SettingsX.GetComponent<MeshRenderer>().enabled = true;

                    SettingsSound.GetComponent<BoxCollider>().enabled = true;
                    SettingsFacebook.GetComponent<BoxCollider>().enabled = true;
                    SettingsMoreGames.GetComponent<BoxCollider>().enabled = true;
                    ButtonLinkEULA.GetComponent<BoxCollider>().enabled = true;
                    SettingsX.GetComponent<BoxCollider>().enabled = true;
                }

                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("SettingsX"))
                {
                    SettingsX.GetComponent<Renderer>().material.mainTexture = SettingsXClicked;
                    // isActive drops at once, but the balloon stays visible until mXtimer reaches
                    // its window, which gives the pressed texture time to show.
                    mXtimer = 15;
                    isActive = false;
                }

                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("AboutX"))
                {
                    AboutX.GetComponent<Renderer>().material.mainTexture = SettingsXClicked;
                    mAXtimer = 15;
                    isActive = false;
                }

                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("SettingsMoreGames"))
                {
                    SettingsMoreGames.GetComponent<Renderer>().material.mainTexture = moreGamesClicked;
                    // isActive is left unchanged here, so the balloon stays open while the link is
                    // pending.
                    mMGtimer = 15;
                }
                    
                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("SettingsFacebook"))
                {
                    SettingsFacebook.GetComponent<Renderer>().material.mainTexture = SettingsFBClicked;
                    mFBtimer = 15;
                }

                // 사운드 끔
                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("SettingsSound") && soundActive == 0 && isOnce == true)
                {
                    // Storing 1 means off; Start reads this same key on the next launch.
                    PlayerPrefs.SetInt("GlobalSound", 1);
                    soundActive = 1;
                    SettingsSound.GetComponent<Renderer>().material.mainTexture = SettingsSoundOn;
                    MainSound.GetComponent<AudioSource>().enabled = false;
                    NightSound.GetComponent<AudioSource>().enabled = false;
                    MorningSound.GetComponent<AudioSource>().enabled = false;
                    // Clearing isOnce stops the turn-on test just below from passing now that
                    // soundActive is 1; otherwise one click would switch sound off and straight
                    // back on.
                    isOnce = false;
                    
                }

                // 사운드 킴
                if (Physics.Raycast(ray, out hit) && hit.collider.name.Equals("SettingsSound") && soundActive == 1 && isOnce == true)
                {
                    // Storing 0 means on. This branch can only run if the turn-off branch above
                    // did not already clear isOnce in this click.
                    PlayerPrefs.SetInt("GlobalSound", 0);
                    soundActive = 0;
                    SettingsSound.GetComponent<Renderer>().material.mainTexture = SettingsSoundOff;
                    MainSound.GetComponent<AudioSource>().enabled = true;
                    NightSound.GetComponent<AudioSource>().enabled = true;
                    MorningSound.GetComponent<AudioSource>().enabled = true;
                    isOnce = false;
                }

                // This re-arms the sound toggle for the next click, whether or not this click hit
                // the sound button.
                isOnce = true;
                // PlayerPrefs are written to disk after every click that reaches this block, even
                // when no setting changed.
                PlayerPrefs.Save();
            }

        }
        


		
	}
}
