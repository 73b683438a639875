/*
 * Sets up AdMob banner, interstitial and rewarded video ads when the object awakes. Public methods
 * show an interstitial or rewarded ad only if it has finished loading, and each successful show at
 * once requests the next ad of that kind. Load failures of the interstitial and rewarded ads are
 * only printed to the log.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class Ads : MonoBehaviour
{
    private const string _gameId = "YOUR_UNITY_GAME_ID";
    private const string _adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
    private const string _adInterestialId="YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
    private const string _adRewardId="YOUR_ADMOB_REWARDED_UNIT_ID";

    private const string _appId="YOUR_ADMOB_APP_ID";

    private BannerView _bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;
    private AdRequest adRequest;

    private void Awake()
    {
        MobileAds.SetiOSAppPauseOnBackground(true);
        MobileAds.Initialize(_appId);
        // Built once here and used only for the banner; the interstitial and rewarded loads each
        // build their own request.
        adRequest = new AdRequest.Builder()
            .AddTestDevice("YOUR_TEST_DEVICE_ID").
            Build();
        // The banner is loaded right away at the bottom of the screen, and ShowBanner only calls
        // Show on this same view.
        _bannerView = new BannerView(_adUnitId, AdSize.Banner, AdPosition.Bottom);
        _bannerView.LoadAd(adRequest);
        interstitial=new InterstitialAd(_adInterestialId);
        RequestVideo();
        // The rewarded ad comes from the library's shared Instance rather than being created here,
        // so every LoadAd call goes to that one object.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        RequestRewardedVideo();
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
    }

    public void ShowBanner()
    {
        _bannerView.Show();
    }

    public void ShowRewardedVideoGoogle()
    {
        // When nothing is loaded this path only logs, and no new load is requested here.
        if (rewardBasedVideo.IsLoaded())
        {
            Debug.Log("ShowReward");
            rewardBasedVideo.Show();
            // Requests the next rewarded ad right after Show, so one can be ready for a later
            // call.
            RequestRewardedVideo();
        }
        else
        {
            Debug.Log("Reward not load");
        }
    }
    public void ShowVideoGoogle()
    {
       
        if (interstitial.IsLoaded())
        {
            Debug.Log("ShowInterstitial");
            interstitial.Show();
            // Requests the next interstitial right after Show, in the same way as the rewarded
            // path.
            RequestVideo();
        }
        else
        {
            Debug.Log("Interstitial not load");
        }
    
    }
    private  void RequestRewardedVideo()
    {
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice("YOUR_TEST_DEVICE_ID")
            .Build();
        rewardBasedVideo.LoadAd(request, _adRewardId);
        
    }
    
    private  void RequestVideo()
    {
        AdRequest request = new AdRequest.Builder()
            .AddTestDevice("YOUR_TEST_DEVICE_ID")
            .Build();
        interstitial.LoadAd(request);
       
    }
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        
        MonoBehaviour.print("Ошибка загрузки рекламы Interstitial: " + args.Message);
    }
    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        
        MonoBehaviour.print("Ошибка загрузки рекламы Reward: " + args.Message);
    }
   
}
