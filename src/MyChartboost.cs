/*
 * Drives Chartboost ads for a Unity scene: it caches an interstitial at startup and, when
 * DataStorage allows ads, runs a timed coroutine that shows interstitials. It also offers two
 * rewarded-video paths. ShowRewardedVideo grants coins right after the show call, while
 * ShowRewardedAd waits for Chartboost's complete or dismiss events. All rewards go through
 * RewardPlayer, which updates and saves Game state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ChartboostSDK;


public class MyChartboost : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it is only usable after this object has awakened; a second instance
	/// overwrites it.
	/// </summary>
	public static MyChartboost Instance;
	// Use this for initialization
	void Awake()
	{
		Instance = this;
	}

	void Start () {
        Chartboost.cacheInterstitial(CBLocation.Default);

        if (DataStorage.IsAdAvailable())
        {
            // Started by string name, so StopCoroutine("adshowmethod") can stop it; each call
            // starts another independent schedule.
            StartCoroutine("adshowmethod");
        }

            Debug.Log("Coroutine started");

    }

    public void showinterstital()
    {
        if (DataStorage.IsAdAvailable())
        {
            StartCoroutine("adshowmethod");
        }
    }

    /// <summary>
    /// Shows eight interstitials 120 seconds apart: the first at 120 s and the last at 960 s after
    /// starting, then ends.
    /// </summary>
    IEnumerator adshowmethod()
    {
        

            yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("ad shown");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 2");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 3");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 4");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 5");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 6");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 7");
        yield return new WaitForSeconds(120f);

            Chartboost.showInterstitial(CBLocation.Default);
        Debug.Log("Ad shown 8");

    }

    public void RewardPlayer()
    {
        // Adds 5000 coins and persists them immediately.
        Game.noOfCoinsLeft += 5000;
        Game.SaveGameSettings();
    }

    public bool isChartboostVideoAvaliable()
    {
        return Chartboost.hasRewardedVideo(CBLocation.Default);
    }

    public void ShowRewardedVideo()
    {
        if (DataStorage.IsAdAvailable())
        {
            
            // Both branches call RewardPlayer, which runs right after the show call returns rather
            // than on a completion event.
            if (Chartboost.hasRewardedVideo(CBLocation.Default))
            {
                Chartboost.showRewardedVideo(CBLocation.Default);
                Debug.Log("Rewarded Video shown");
                RewardPlayer();
            }
            else
            {
                RewardPlayer();
            }
        }
        

    }

    public void ShowRewardedAd()
    {
        // Each handler removes both subscriptions, so a single show ends in one RewardPlayer call,
        // whether the video completes or is dismissed.
        Chartboost.didCompleteRewardedVideo += OnVideoAdsComplete;
        Chartboost.didDismissRewardedVideo += OnVideoAdsFailed;
        Chartboost.showRewardedVideo(CBLocation.Default);
    }


    void OnVideoAdsComplete(CBLocation loc, int i)
    {
        Chartboost.didCompleteRewardedVideo -= OnVideoAdsComplete;
        Chartboost.didDismissRewardedVideo -= OnVideoAdsFailed;

        RewardPlayer();
    }

    void OnVideoAdsFailed(CBLocation loc)
    {
        Chartboost.didCompleteRewardedVideo -= OnVideoAdsComplete;
        Chartboost.didDismissRewardedVideo -= OnVideoAdsFailed;

        RewardPlayer();
    }


    //Code to show ad
    public static bool ShowInterstial(bool forced = false)
    {
        
        // Shows the cached interstitial, then caches the next one; returns true regardless of
        // outcome.
        Chartboost.showInterstitial(CBLocation.Default);
        Chartboost.cacheInterstitial(CBLocation.Default);
        return true;
        
        
    }

   
}
