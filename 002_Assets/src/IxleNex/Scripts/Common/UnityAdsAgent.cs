/*
 * Wraps Unity Ads for the game through one persistent singleton that starts the ads service when
 * its Start runs, shows a plain or rewarded video on request, and sends every show result to a
 * single handler. Only a finished ad reports success to AdsManager. When no ad is ready, or an ad
 * is skipped or fails, a message goes on screen through MyExceptionManager if it exists.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsAgent : MonoBehaviour
{
    private static UnityAdsAgent sInstance;

    public static UnityAdsAgent Instance
    {
		get {
			// Unity's overloaded bool test also treats a destroyed instance as missing, so the
			// getter looks in the scene again before it builds a new hidden object.
			if (!sInstance) {
				sInstance = (UnityAdsAgent)FindObjectOfType(typeof(UnityAdsAgent));
			}

			if (!sInstance) {
				GameObject go = new GameObject();

				go.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector;
				sInstance = go.AddComponent<UnityAdsAgent>();
				go.name = "UnityAdsAgent";

				// The hidden object survives scene loads, so later calls keep getting this same
				// instance.
				DontDestroyOnLoad(go);
			}

			return sInstance;
		}
	}

	#region public methods

    public void Init()
    {

    }

    #endregion

    void Start ()
	{
        string strAppId = string.Empty;
        strAppId = "YOUR_UNITY_ADS_GAME_ID";

        // Start runs once, before the component's first Update.
        Advertisement.Initialize (strAppId);
	}
	
	public void ShowAds ()
	{
		if(Advertisement.IsReady()) 
		{
			var options = new ShowOptions
			{
				resultCallback  = HandleShowResult
			};

            // A null placement ID shows the default placement.
            Advertisement.Show(null, options);
        }
        else
        {
            if(MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CurrentNoVideoAdsCanWatch);
            }
        }
    }

    public void ShowRewardedAds()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions
            {
                resultCallback = HandleShowResult
            };

            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            if (MyExceptionManager.instance != null)
            {
                MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.CurrentNoVideoAdsCanWatch);
            }
        }
    }

    void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
                    Debuger.Log ("The ad was successfully shown.");

                    // Only a completed view is reported to AdsManager as a successful watch.
                    AdsManager.Instance.WatchADOK("Unity");

                    break;

            case ShowResult.Skipped:
                    Debuger.Log("The ad was skipped before reaching the end.");

                    if (MyExceptionManager.instance != null)
                    {
                        // Skipped and failed views get the same invalid-watch message and are not
                        // reported to AdsManager.
                        MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ThisWatchIsInvalid);
                    }
                    break;

            case ShowResult.Failed:
				Debuger.Log ("The ad failed to be shown.");

                if (MyExceptionManager.instance != null)
                {
                    MyExceptionManager.instance.ShowOneMessageToScreen(DogsGameDefines.ThisWatchIsInvalid);
                }
                break;
		}
    }
}
