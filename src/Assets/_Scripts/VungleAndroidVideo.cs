using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class VungleAndroidVideo : MonoBehaviour
{
    int randomCount;
    public GameObject countNumber;
    public GameObject countBox;
    public GameObject elseBox;
    public bool goTransp = false;
    public bool unTransp = false;
    public bool goTranspm = false;
    public bool unTranspm = false;
    public float mTransp;
    public float mTranspm;
    private const string vungleId = "YOUR_VUNGLE_APP_ID";
    private const string placementID = "YOUR_PLACEMENT_ID";

    private readonly string UNITY_AD_ID = "YOUR_UNITY_GAME_ID";
    private Dictionary<String, Boolean> placements =
    new Dictionary<String, Boolean>()
    {
        {placementID, false}
    };

    // Use this for initialization
    void Start()
    {
        String[] placementIds = new String[placements.Keys.Count];
        placements.Keys.CopyTo(placementIds, 0);

        Advertisement.Initialize(UNITY_AD_ID);
    }

    /// <summary>
    /// Called only from the ad callback. Starts the count fade-in if that fade is idle, and saves
    /// at once so the coins persist.
    /// </summary>
    void Reward()
    {
        if (unTransp == false && goTransp == false)
        {
            unTransp = true;
        }
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + randomCount);
        PlayerPrefs.Save();
    }

    // Update is called once per frame
    void Update()
    {
        countNumber.GetComponent<TextMesh>().text = string.Empty + randomCount;
        // determine which pass and go transperent
        if (goTransp)
        {
            mTransp = mTransp - 0.01f;
        }
        // determine when to go in to next transparent
        if (unTransp)
        {
            // Rises 0.01 per frame. Past 1 it turns to fading out with no clamp, and under 0 it is
            // clamped and idle, about 100 frames each way.
            mTransp = mTransp + 0.01f;
        }
        // if smaller than zero then start all over again
        if (mTransp < 0)
        {
            mTransp = 0;
            unTransp = false;
            goTransp = false;
        }
        // if bigger than one then nead to go transparent
        if (mTransp > 1)
        {
            unTransp = false;
            goTransp = true;
        }
        // determine which pass and go transperent
        if (goTranspm)
        {
            // The elseBox fade runs the same cycle and is started when no ad is ready.
            mTranspm = mTranspm - 0.01f;
        }
        // determine when to go in to next transparent
        if (unTranspm)
        {
            mTranspm = mTranspm + 0.01f;
        }
        // if smaller than zero then start all over again
        if (mTranspm < 0)
        {
            mTranspm = 0;
            unTranspm = false;
            goTranspm = false;
        }
        // if bigger than one then nead to go transparent
        if (mTranspm > 1)
        {
            unTranspm = false;
            goTranspm = true;
        }
        elseBox.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, mTranspm);
        // setting transperancy on the 3 things
        countNumber.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, mTransp);
        countBox.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, mTransp);
        if (Input.GetButtonDown("Fire1"))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name.Equals("SponsoredVideo"))
                {
                    // Integer Range excludes the upper bound, so 20 to 44 coins. Picked at click
                    // time and added later by Reward.
                    randomCount = UnityEngine.Random.Range(20, 45);
                    if (Advertisement.IsReady())
                    {
                        // Only a Finished result pays; skipped or failed views add nothing.
                        Advertisement.Show(new ShowOptions { resultCallback = result => { if (result == ShowResult.Finished) Reward(); } });
                    }
                    else if(unTranspm == false && goTranspm == false)
                    {
                        unTranspm = true;
                    }
                }
            }
        }
    }
}
