using Android.Content;
using Android.Gms.Ads;

namespace BralaRa
{
    /// <summary>
    /// Builds the full-page ads that every table shows when it closes, and starts their loading.
    /// An ad is built on the application context, as it is shown after its table has closed.
    /// </summary>
    public static class AdWrapper
    {
        public static InterstitialAd ConstructFullPageAdd(Context context, string unitId)
        {
            InterstitialAd interstitialAd = new InterstitialAd(context.ApplicationContext);
            interstitialAd.AdUnitId = unitId;
            return interstitialAd;
        }

        public static void CustomBuild(InterstitialAd interstitialAd)
        {
            interstitialAd.LoadAd(new AdRequest.Builder().Build());
        }
    }
}
