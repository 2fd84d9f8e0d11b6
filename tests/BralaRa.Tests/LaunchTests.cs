/*
 * Checks the start-up path and the ads on a table. A fresh install passes through both splash
 * screens to registration, and a stored registration flag leads to the main screen instead.
 * Closing a table logs a full-page ad. Screen changes after launch are awaited with WaitFor rather
 * than asserted at once.
 */
using Android.App;
using Android.Gms.Ads;
using Xunit;

namespace BralaRa.Tests
{
    public class LaunchTests
    {
        [Fact]
        public void ANewUserGoesFromBothSplashesToRegistration()
        {
            Phone.Install();
            Phone.Launch();
            Assert.IsType<SplashScreenActivity>(Host.Top);
            Phone.WaitFor(() => Host.Top is SplashScreenActivity2, "the second splash");
            Phone.WaitFor(() => Host.Top is Registration, "registration");
            // A single entry on the stack means both splash screens finished themselves rather
            // than staying underneath.
            Assert.Single(Host.Stack);
        }

        [Fact]
        public void ARegisteredUserGoesFromTheSplashesToTheMainScreen()
        {
            Phone.Install();
            // The flag is written after Install and before Launch, so the splash screens find it
            // on their first read.
            var editor = Phone.Prefs("UserRegistered").Edit();
            editor.PutString("okky", "Registrado");
            editor.Apply();
            Phone.Launch();
            Phone.WaitFor(() => Host.Top is MainActivity, "the main screen");
            Assert.Single(Host.Stack);
        }

        [Fact]
        public void ATableLoadsItsBannerAndShowsAFullPageAdWhenItCloses()
        {
            Phone.Open(typeof(Geo02Act03));
            Assert.True(((AdView)Phone.View("adView")).IsLoaded);
            Phone.Tap("togoback");
            // Closing the table empties the stack first, and the full-page ad entry is then
            // awaited in the host log.
            Assert.Empty(Host.Stack);
            Phone.WaitFor(() => Phone.Shown("ad", "full-page ad ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX"), "the full-page ad");
        }
    }
}
