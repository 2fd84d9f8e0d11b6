/*
 * Acts as the launcher splash screen: it shows a layout, plays a bundled sound once and, two
 * seconds later, starts the second splash screen. NoHistory keeps this activity out of the back
 * stack once the next one appears.
 */
using System;
using Android.App;
using Android.OS;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Media;

namespace BralaRa
{
    [Activity(MainLauncher = true, Theme = "@style/Splash1", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreenActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_splashscreen);

            var PersonalityPlayer = MediaPlayer.Create(this,Resource.Raw.FangPersonalityQuery);
            PersonalityPlayer.Looping = false;
            PersonalityPlayer.SetVolume(1, 1);
            // Frees the player's native resources once the sound has played through.
            PersonalityPlayer.Completion += (e, o) => PersonalityPlayer.Release();
            PersonalityPlayer.Start();

            // The wait runs on a thread-pool task so the UI thread stays free, and StartActivity
            // is called from that task.
            Task.Run(async () =>
            {
                await Task.Delay(2000);
                Intent intent = new Intent(this, typeof(SplashScreenActivity2));
                StartActivity(intent);
            });
        }
    }
}
