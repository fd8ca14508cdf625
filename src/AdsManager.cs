using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Initializes the ad network and shows rewarded videos, reporting each result through
/// EventHandler; kept across scenes.
/// </summary>
public class AdsManager : MonoBehaviour
{
    //------------------------------------------
    // STATIC VARIABLE
    //------------------------------------------

    public static AdsManager instance = null;

    //------------------------------------------
    // ATTRIBUTES
    //------------------------------------------

    // Ads Info
    [Header("Ads Info")]
    public string gameId = "";
    public string rewardedVideoPlacement = "rewardedVideo";
    public bool testMode = true;

    //------------------------------------------
    // CONSTRUCTOR
    //------------------------------------------

    void Awake()
    {
        if (instance == null) //if the instance is null then store this object to instance variable
        {
            instance = this;
        }
        else if (instance != null) // else if instance is already there then destroy all the existing instances except the one that is there in the instance variable
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    //------------------------------------------
    // PUBLIC FUNCTIONS
    //------------------------------------------

    public void WatchRewardedVideo()
    {
        if (Advertisement.IsReady(rewardedVideoPlacement))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;
            Advertisement.Show(rewardedVideoPlacement, options);
        }
        else
        {
            EventHandler.OnVideoAdWatchedFailedEvent(Language.instance.TextAdNotReady);
        }
    }

    //------------------------------------------
    // PRIVATE FUNCTIONS
    //------------------------------------------

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                EventHandler.OnVideoAdWatchedSuccessEvent();
                break;
            case ShowResult.Skipped:
                EventHandler.OnVideoAdWatchedFailedEvent(Language.instance.TextAdSkipped);
                break;
            case ShowResult.Failed:
                EventHandler.OnVideoAdWatchedFailedEvent(Language.instance.TextFailToShowAds);
                break;
        }
    }
}
