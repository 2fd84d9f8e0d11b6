/*
 * Second splash screen that, after two seconds, routes the user by a stored flag. With no value
 * under "okky" in the "UserRegistered" preferences it opens Registration, otherwise MainActivity,
 * and it finishes itself in both cases.
 */
using System;
using Android.App;
using Android.OS;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;

namespace BralaRa
{
    [Activity(Theme = "@style/Splash2", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreenActivity2 : Activity
    {
        /// <summary>
        /// Uses the application context because field initialisers run before the activity has a
        /// usable context of its own.
        /// </summary>
        ISharedPreferences RegisterPreferences = Android.App.Application.Context.GetSharedPreferences("UserRegistered", FileCreationMode.Private);
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_splashscreen2);

            Task.Run(async () =>
            {
                await Task.Delay(2000);
                var NewUserOrnot = RegisterPreferences.GetString("okky", string.Empty);

                // Empty, the default for a missing key, means nothing was stored; any other value
                // counts as registered. The two conditions are complementary, so exactly one
                // branch runs.
                if (NewUserOrnot == string.Empty)
                {
                    Intent intent = new Intent(this, typeof(Registration));
                    StartActivity(intent);
                    Finish();
                }
                if (NewUserOrnot != string.Empty)
                {
                    Intent intent = new Intent(this, typeof(MainActivity));
                    StartActivity(intent);
                    Finish();
                }
            });
        }
    }
}
