// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): a plain replacement with no network. Every
// load succeeds at once; showing an ad writes a line with its unit id, and a full-screen ad is then
// used up until it is loaded again.
using System;

namespace GoogleMobileAds.Api
{
  public static class MobileAds
  {
    public static void Initialize(string appId)
    {
    }

    public static void SetiOSAppPauseOnBackground(bool pause)
    {
    }
  }

  public class AdRequest
  {
    public class Builder
    {
      public Builder AddTestDevice(string deviceId)
      {
        return this;
      }

      public AdRequest Build()
      {
        return new AdRequest();
      }
    }
  }

  public class AdSize
  {
    public static readonly AdSize Banner = new AdSize();
  }

  public enum AdPosition
  {
    Bottom
  }

  public class BannerView
  {
    private readonly string _adUnitId;

    public BannerView(string adUnitId, AdSize adSize, AdPosition position)
    {
      _adUnitId = adUnitId;
    }

    public void LoadAd(AdRequest request)
    {
    }

    public void Show()
    {
      Console.WriteLine("Banner ad shown: " + _adUnitId);
    }
  }

  /// <summary>What the interstitial and the rewarded video share: loaded until shown once.</summary>
  public abstract class FullScreenAd
  {
    protected string adUnitId;
    private bool _loaded;

    public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

    protected void Load()
    {
      _loaded = true;
    }

    public bool IsLoaded()
    {
      return _loaded;
    }

    public void Show()
    {
      Console.WriteLine(GetType().Name + " shown: " + adUnitId);
      _loaded = false;
    }
  }

  public class InterstitialAd : FullScreenAd
  {
    public InterstitialAd(string adUnitId)
    {
      this.adUnitId = adUnitId;
    }

    public void LoadAd(AdRequest request)
    {
      Load();
    }
  }

  public class RewardBasedVideoAd : FullScreenAd
  {
    public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

    public void LoadAd(AdRequest request, string adUnitId)
    {
      this.adUnitId = adUnitId;
      Load();
    }
  }

  public class AdFailedToLoadEventArgs : EventArgs
  {
    public string Message { get; set; }
  }

  public class CustomNativeEventArgs : EventArgs
  {
  }
}
