using System;
using Android.Gms.Ads;

namespace BralaRa
{
    /// <summary>
    /// Ad listener that raises AdLoaded when its full-page ad has finished loading.
    /// </summary>
    public class adlistener : AdListener
    {
        public event Action AdLoaded;

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();
            AdLoaded?.Invoke();
        }
    }
}
