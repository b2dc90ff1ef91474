/*
 * Switches the backdrop between day and night and cross-fades the ambient sounds to match. Start
 * copies the isSleeping pref into the Background pref, and Update reads Background every frame.
 * Any script that changes it therefore switches texture, scale and the visibility of the butterfly
 * and chicken at once. Sound fades only when the GlobalSound pref is not 1; volumes move 0.01 per
 * frame and are clamped before being written to the three audio sources.
 */
using UnityEngine;

public class BackGround : MonoBehaviour
{
    public Texture Day;
    public Texture Night;
    public GameObject Butterfly;
    public GameObject Chicken;

    public GameObject NightSound;
    public GameObject DaySound;
    public GameObject MainSound;
    public float dayVolume;
    public float mainVolume;
    public float nightVolume;

    void Start()
    {
        DaySound.GetComponent<AudioSource>().enabled = false;
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts in day mode.
        if (PlayerPrefs.GetInt("isSleeping") == 0)
        {
            PlayerPrefs.SetInt("Background", 0);
        }
        if (PlayerPrefs.GetInt("isSleeping") == 1)
        {
            PlayerPrefs.SetInt("Background", 1);
        }
        if (PlayerPrefs.GetInt("isSleeping") == 0 && PlayerPrefs.GetInt("GlobalSound") != 1)
        {
            NightSound.GetComponent<AudioSource>().enabled = false;
            DaySound.GetComponent<AudioSource>().enabled = false;
            MainSound.GetComponent<AudioSource>().enabled = true;
            // Main music starts at 0.3 in day mode; night mode leaves mainVolume at its Inspector
            // value for Update to fade out.
            mainVolume = 0.3f;
        }
        if (PlayerPrefs.GetInt("isSleeping") == 1 && PlayerPrefs.GetInt("GlobalSound") != 1)
        {
            NightSound.GetComponent<AudioSource>().enabled = true;
            DaySound.GetComponent<AudioSource>().enabled = false;
            MainSound.GetComponent<AudioSource>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // start time
        if (PlayerPrefs.GetInt("Background") == 0)
        {
            transform.localScale = new Vector3(3.33f, transform.localScale.y, transform.localScale.z);
            GetComponent<Renderer>().material.mainTexture = Day;
            Butterfly.GetComponent<SkinnedMeshRenderer>().enabled = true;
            Chicken.GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
        if (PlayerPrefs.GetInt("Background") == 1)
        {
            transform.localScale = new Vector3(3.1177f, transform.localScale.y, transform.localScale.z);
            GetComponent<Renderer>().material.mainTexture = Night;
            Butterfly.GetComponent<SkinnedMeshRenderer>().enabled = false;
            Chicken.GetComponent<SkinnedMeshRenderer>().enabled = false;
        }
        // In day mode mainVolume is pinned at 0.3 each frame, so the main source is not disabled
        // here, and the day sound takes over only if the main source was already off.
        if (PlayerPrefs.GetInt("Background") == 0 && PlayerPrefs.GetInt("GlobalSound") != 1)
        {
            nightVolume = nightVolume - 0.01f;
            mainVolume = 0.3f;
        }
        // At night the main music fades: from 0.3 it drops below zero after about thirty frames,
        // and the check below then disables its source.
        if (PlayerPrefs.GetInt("Background") == 1 && PlayerPrefs.GetInt("GlobalSound") != 1)
        {
            dayVolume = dayVolume - 0.01f;
            mainVolume = mainVolume - 0.01f;
        }
        if (mainVolume < 0)
        {
            mainVolume = 0;
            MainSound.GetComponent<AudioSource>().enabled = false;
        }
        if (nightVolume < 0 && MainSound.GetComponent<AudioSource>().enabled == false)
        {
            nightVolume = 0;
            dayVolume = dayVolume + 0.01f;
            NightSound.GetComponent<AudioSource>().enabled = false;
            DaySound.GetComponent<AudioSource>().enabled = true;
        }
        if (dayVolume > 1)
        {
            dayVolume = 1;
        }
        // Once day volume bottoms out, night volume climbs 0.01 per frame and the night source is
        // re-enabled, reaching full volume after about a hundred frames.
        if (dayVolume < 0)
        {
            dayVolume = 0;
            nightVolume = nightVolume + 0.01f;
            NightSound.GetComponent<AudioSource>().enabled = true;
            DaySound.GetComponent<AudioSource>().enabled = false;
        }
        if (nightVolume > 1)
        {
            nightVolume = 1;
        }
        if (nightVolume < 0)
        {
            nightVolume = 0;
        }
        NightSound.GetComponent<AudioSource>().volume = nightVolume;
        DaySound.GetComponent<AudioSource>().volume = dayVolume;
        MainSound.GetComponent<AudioSource>().volume = mainVolume;
    }
}
