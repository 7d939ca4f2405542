/*
 * Shows Unity Ads and acts on how each ad ends by editing counters in PlayerPrefs. Start
 * initializes the ad service. Each public show method shows its ad only when its placement is
 * ready, and does nothing otherwise. The results arrive later through a callback. A finished
 * rewarded ad adds power-ups and refreshes labels on the linked UI_Manager, so uiScript must be
 * assigned. The skippable and non-skippable ads adjust "gameOverCount".
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Ad_Manager : MonoBehaviour
{
    public static bool showAd = false;
    public UI_Manager uiScript;

    string androidGameId = "YOUR_UNITY_ADS_GAME_ID";
    public string placementIdRewarded = "rewardedVideo";
    public string placementIdSkippable = "video";
    public string placementIdNonSkippable = "noskip";

    void Start()
    {
        // The second argument is the test-mode flag, so ads are requested in live mode.
        Advertisement.Initialize(androidGameId, false);
    }

    private void Update()
    {

    }

    public void showRewardedAd()
    {
        if (Advertisement.IsReady(placementIdRewarded))
        {
            ShowOptions options = new ShowOptions();
            // Only a Finished result grants the reward; a skipped or failed rewarded ad changes
            // nothing.
            options.resultCallback = result =>
            {
                if (result == ShowResult.Finished)
                {
                    // Each power count gains 5 and is then capped at 99, so a stored 97 becomes
                    // 102 and is then set back to 99.
                    PlayerPrefs.SetInt("timerPower", PlayerPrefs.GetInt("timerPower") + 5);
                    PlayerPrefs.SetInt("qwertyPower", PlayerPrefs.GetInt("qwertyPower") + 5);

                    if (PlayerPrefs.GetInt("timerPower") > 99)
                    {
                        PlayerPrefs.SetInt("timerPower", 99);
                    }

                    if (PlayerPrefs.GetInt("qwertyPower") > 99)
                    {
                        PlayerPrefs.SetInt("qwertyPower", 99);
                    }
                    // The labels are read back after capping, so they match what is stored, and
                    // the reward panel is then hidden.
                    uiScript.t_numQwertyPower.text = PlayerPrefs.GetInt("qwertyPower").ToString();
                    uiScript.t_numTimerPower.text = PlayerPrefs.GetInt("timerPower").ToString();
                    uiScript.rewardPanel.SetActive(false);
                }
            };
            Advertisement.Show(placementIdRewarded, options);
        }
    }

    public void showSkippableAd()
    {
        if (Advertisement.IsReady(placementIdSkippable))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
           {
               // A finished or skipped ad leaves the counter as it is; only a failure is handled.
               if (result == ShowResult.Finished || result == ShowResult.Skipped)
               {

               }
               else if(result == ShowResult.Failed)
               {
                   // On failure, a count of 3 drops to 2 and a count of 6 drops to 5; any other
                   // value stays unchanged.
                   if (PlayerPrefs.GetInt("gameOverCount") == 3)
                   {
                       PlayerPrefs.SetInt("gameOverCount", 2);
                   }
                   else if (PlayerPrefs.GetInt("gameOverCount") == 6)
                   {
                       PlayerPrefs.SetInt("gameOverCount", 5);
                   }
               }
           };
            Advertisement.Show(placementIdSkippable, options);
        }
    }

    public void showNonSkippableAd()
    {
        if (Advertisement.IsReady(placementIdNonSkippable))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = result =>
            {
                // A finished ad resets the count to 0; a failure at 9 drops it to 8; a skip or any
                // other value leaves it unchanged.
                if (result == ShowResult.Finished)
                {
                    PlayerPrefs.SetInt("gameOverCount", 0);
                }
                else if(result == ShowResult.Failed && PlayerPrefs.GetInt("gameOverCount") == 9)
                {
                    PlayerPrefs.SetInt("gameOverCount", 8);
                }
                
            };
            Advertisement.Show(placementIdNonSkippable, options);
        }
    }

}
