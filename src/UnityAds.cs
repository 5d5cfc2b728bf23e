/*
 * Sets up Unity Ads with a per-platform game ID as soon as this object wakes, and shows a rewarded
 * video on request; only a fully watched video sends Life_plus_Advertise to the SingletonManager
 * object.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{
    GameObject SingletonM;

    // Use this for initialization
    // インスタンス作成前に広告を初期化する
    #region
    void Awake()
    {
        //---------------------------------------------
        if (Application.platform == RuntimePlatform.Android)
        {
            // The second argument false turns test mode off.
            Advertisement.Initialize("YOUR_ANDROID_GAME_ID", false);
        }


        //---------------------------------------------
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Advertisement.Initialize("YOUR_IOS_GAME_ID", false);
        }


        //---------------------------------------------
        else
        {
            // Platforms other than Android and iOS, the Editor included, use the Android ID.
            Advertisement.Initialize("YOUR_ANDROID_GAME_ID", false);
        }

    }
    #endregion


    private void Start()
    {
        SingletonM = GameObject.Find("SingletonManager");
    }



    public void ShowRewardedAd()
    {
        // If the rewardedVideo placement is not ready, nothing is shown and no result callback
        // runs.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }

    }


    private void HandleShowResult(ShowResult result)
       {
           switch (result)
           {
           case ShowResult.Finished:
               // Only Finished grants the extra life; SingletonM comes from Start, so that lookup
               // must have found the object.
               SingletonM.SendMessage("Life_plus_Advertise");
               break;
           case ShowResult.Skipped:

               break;

           case ShowResult.Failed:

               break;
           }
       }

}
