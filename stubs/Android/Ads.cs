// Stand-in for Google Mobile Ads (Android.Gms.Ads), an ad service: a plain stand-in. Banners
// "load" at once; a full-page ad loads on the main thread and the device shows that it was shown.
using Android.App;
using Android.Content;

namespace Android.Gms.Ads
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdListener
    {
        public virtual void OnAdLoaded() { }
    }

    public class AdView : Views.View
    {
        public bool IsLoaded { get; private set; }
        public void LoadAd(AdRequest request) => IsLoaded = true;
        public void Resume() { }
        public void Destroy() => IsLoaded = false;
    }

    public class InterstitialAd
    {
        public InterstitialAd(Context context) { }

        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request) => OS.Looper.MainLooper.Post(() =>
        {
            IsLoaded = true;
            AdListener?.OnAdLoaded();
        });

        public void Show() => Host.Show("ad", "full-page ad " + AdUnitId);
    }
}

namespace Android.Gms.Ads.Reward { static class Namespace { } }
