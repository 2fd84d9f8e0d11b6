/*
 * Shows a portrait screen with a banner ad, thirteen labelled radio buttons and a set of hidden
 * rows, and fills three text fields with fixed decimal strings for whichever radio button is
 * checked. OnCreate loads the layout, hides the extra rows, sets the labels and routes every radio
 * tap to OnClick, which looks the views up again and writes the strings. The banner is resumed in
 * OnResume and destroyed in OnDestroy. OnDestroy then calls ShowInterstitial, which builds a
 * full-page ad and shows it once it reports loaded.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using System;
namespace BralaRa
{
    [Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Geo02Act05 : AppCompatActivity, View.IOnClickListener
    {
        /// <summary>
        /// Kept as a field, not a local, so OnResume and OnDestroy can reach the same banner after
        /// OnCreate has loaded it.
        /// </summary>
        protected AdView adViewGe02_2;
        public InterstitialAd interstitialAd;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout has to be set before any FindViewById call below, or every lookup returns
            // null and the first cast or property access fails.
            SetContentView(Resource.Layout.Geo02_5);
            adViewGe02_2 = FindViewById<AdView>(Resource.Id.adViewGe02_2);
            // A default request with no targeting options, loaded into the banner at once.
            AdRequest adRequest21 = new AdRequest.Builder().Build();
            adViewGe02_2.LoadAd(adRequest21);
            interstitialAd = new InterstitialAd(this);
            interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";
            // These views are locals, so OnClick cannot reuse them and must find them again by id.
            RadioButton Qua1 = (RadioButton)FindViewById(Resource.Id.Qua1);
            RadioButton Qua2 = (RadioButton)FindViewById(Resource.Id.Qua2);
            RadioButton Qua3 = (RadioButton)FindViewById(Resource.Id.Qua3);
            RadioButton Qua4 = (RadioButton)FindViewById(Resource.Id.Qua4);
            RadioButton Qua5 = (RadioButton)FindViewById(Resource.Id.Qua5);
            RadioButton Qua6 = (RadioButton)FindViewById(Resource.Id.Qua6);
            RadioButton Qua7 = (RadioButton)FindViewById(Resource.Id.Qua7);
            RadioButton Qua8 = (RadioButton)FindViewById(Resource.Id.Qua8);
            RadioButton Qua9 = (RadioButton)FindViewById(Resource.Id.Qua9);
            RadioButton Qua10 = (RadioButton)FindViewById(Resource.Id.Qua10);
            RadioButton Qua11 = (RadioButton)FindViewById(Resource.Id.Qua11);
            RadioButton Qua12 = (RadioButton)FindViewById(Resource.Id.Qua12);
            RadioButton Qua13 = (RadioButton)FindViewById(Resource.Id.Qua13);
            RadioButton Uni1 = (RadioButton)FindViewById(Resource.Id.Uni1);
            RadioButton Uni2 = (RadioButton)FindViewById(Resource.Id.Uni2);
            RadioButton Uni3 = (RadioButton)FindViewById(Resource.Id.Uni3);
            RadioButton Uni4 = (RadioButton)FindViewById(Resource.Id.Uni4);
            RadioButton Uni5 = (RadioButton)FindViewById(Resource.Id.Uni5);
            RadioButton Uni6 = (RadioButton)FindViewById(Resource.Id.Uni6);
            RadioButton Uni7 = (RadioButton)FindViewById(Resource.Id.Uni7);
            RadioButton Uni8 = (RadioButton)FindViewById(Resource.Id.Uni8);
            LinearLayout Mat1 = (LinearLayout)FindViewById(Resource.Id.Mat1);
            LinearLayout Mat2 = (LinearLayout)FindViewById(Resource.Id.Mat2);
            LinearLayout Mat3 = (LinearLayout)FindViewById(Resource.Id.Mat3);
            LinearLayout Mat4 = (LinearLayout)FindViewById(Resource.Id.Mat4);
            LinearLayout Mat5 = (LinearLayout)FindViewById(Resource.Id.Mat5);
            LinearLayout Mat6 = (LinearLayout)FindViewById(Resource.Id.Mat6);
            LinearLayout Mat7 = (LinearLayout)FindViewById(Resource.Id.Mat7);
            LinearLayout Mat8 = (LinearLayout)FindViewById(Resource.Id.Mat8);
            LinearLayout Mat9 = (LinearLayout)FindViewById(Resource.Id.Mat9);
            LinearLayout Mat10 = (LinearLayout)FindViewById(Resource.Id.Mat10);
            LinearLayout Mat11 = (LinearLayout)FindViewById(Resource.Id.Mat11);
            LinearLayout Mat12 = (LinearLayout)FindViewById(Resource.Id.Mat12);
            LinearLayout Mat13 = (LinearLayout)FindViewById(Resource.Id.Mat13);
            LinearLayout Mat14 = (LinearLayout)FindViewById(Resource.Id.Mat14);
            LinearLayout Mat15 = (LinearLayout)FindViewById(Resource.Id.Mat15);
            LinearLayout Mat16 = (LinearLayout)FindViewById(Resource.Id.Mat16);
            LinearLayout Mat17 = (LinearLayout)FindViewById(Resource.Id.Mat17);
            LinearLayout Mat18 = (LinearLayout)FindViewById(Resource.Id.Mat18);
            LinearLayout Mat19 = (LinearLayout)FindViewById(Resource.Id.Mat19);
            LinearLayout Mat20 = (LinearLayout)FindViewById(Resource.Id.Mat20);
            LinearLayout Mat21 = (LinearLayout)FindViewById(Resource.Id.Mat21);
            // Uni1–Uni8 and Mat14–Mat21 are hidden in pairs. Mat1–Mat13 are looked up but left as
            // the layout sets them, which matches the thirteen Qua buttons.
            Uni1.Visibility = ViewStates.Gone;
            Mat14.Visibility = ViewStates.Gone;
            Uni2.Visibility = ViewStates.Gone;
            Mat15.Visibility = ViewStates.Gone;
            Uni3.Visibility = ViewStates.Gone;
            Mat16.Visibility = ViewStates.Gone;
            Uni4.Visibility = ViewStates.Gone;
            Mat17.Visibility = ViewStates.Gone;
            Uni5.Visibility = ViewStates.Gone;
            Mat18.Visibility = ViewStates.Gone;
            Uni6.Visibility = ViewStates.Gone;
            Mat19.Visibility = ViewStates.Gone;
            Uni7.Visibility = ViewStates.Gone;
            Mat20.Visibility = ViewStates.Gone;
            Uni8.Visibility = ViewStates.Gone;
            Mat21.Visibility = ViewStates.Gone;


            // The string ids are not in button order. Qua1 gets got1, Qua2–Qua9 get got6–got13,
            // and Qua10–Qua13 get got2–got5. Changing a label means matching it to the Qua number
            // that OnClick tests, not to the string number.
            Qua1.Text = Resources.GetString(Resource.String.got1);
            Qua2.Text = Resources.GetString(Resource.String.got6);
            Qua3.Text = Resources.GetString(Resource.String.got7);
            Qua4.Text = Resources.GetString(Resource.String.got8);
            Qua5.Text = Resources.GetString(Resource.String.got9);
            Qua6.Text = Resources.GetString(Resource.String.got10);
            Qua7.Text = Resources.GetString(Resource.String.got11);
            Qua8.Text = Resources.GetString(Resource.String.got12);
            Qua9.Text = Resources.GetString(Resource.String.got13);
            Qua10.Text = Resources.GetString(Resource.String.got2);
            Qua11.Text = Resources.GetString(Resource.String.got3);
            Qua12.Text = Resources.GetString(Resource.String.got4);
            Qua13.Text = Resources.GetString(Resource.String.got5);


            TextView sc = (TextView)FindViewById(Resource.Id.sc);
            TextView so = (TextView)FindViewById(Resource.Id.so);
            TextView res1 = (TextView)FindViewById(Resource.Id.res1);
            // Only res1 gets text here. The sc and so fields stay as the layout leaves them until
            // a radio button is tapped.
            res1.Text = Resources.GetString(Resource.String.got0);


            // The activity itself is the listener for all thirteen buttons, so each tap ends in
            // the single OnClick below, and that method has to work out the choice from Checked
            // states.
            Qua1.SetOnClickListener(this);
            Qua2.SetOnClickListener(this);
            Qua3.SetOnClickListener(this);
            Qua4.SetOnClickListener(this);
            Qua5.SetOnClickListener(this);
            Qua6.SetOnClickListener(this);
            Qua7.SetOnClickListener(this);
            Qua8.SetOnClickListener(this);
            Qua9.SetOnClickListener(this);
            Qua10.SetOnClickListener(this);
            Qua11.SetOnClickListener(this);
            Qua12.SetOnClickListener(this);
            Qua13.SetOnClickListener(this);




            ImageButton FABQ22 = (ImageButton)FindViewById(Resource.Id.FABQ22);
            // Finishing the activity leads Android to run OnDestroy, and that is where the
            // full-page ad is requested.
            FABQ22.Click += (e, o) => {
                Finish();
            };
        }
        /// <summary>
        /// Resumes the banner. The null check covers the case where the field was never assigned.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            var prefs31 = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
            var A2 = prefs31.GetString("okky2", string.Empty);
            if (adViewGe02_2 != null)
            {
                adViewGe02_2.Resume();
            }
        }
        /// <summary>
        /// Destroys the banner, then runs the base teardown, and only then starts the full-page ad
        /// request, passing this activity as its context.
        /// </summary>
        protected override void OnDestroy()
        {
            adViewGe02_2.Destroy();
            base.OnDestroy();
            ShowInterstitial();
        }
        /// <summary>
        /// Builds a full-page ad through AdWrapper and attaches a listener that shows it when
        /// loading completes. The ad is never shown straight from this method.
        /// </summary>
        private void ShowInterstitial()
        {
            var FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-0000000000000000/0000000000");
            adlistener AdListene = new adlistener();
            // Show is reached only from the AdLoaded event, and the IsLoaded check means Show is
            // skipped if the ad is not yet marked loaded when the event fires.
            AdListene.AdLoaded += () =>
            {
                if (FinalInterstitialAd.IsLoaded)
                {
                    FinalInterstitialAd.Show();
                }
            };
            // The listener is attached before CustomBuild is called, so the AdLoaded handler is
            // already in place when the build step starts.
            FinalInterstitialAd.AdListener = AdListene;
            AdWrapper.CustomBuild(FinalInterstitialAd);
        }
        /// <summary>
        /// Runs for a tap on any Qua button. It ignores the view it is passed and re-reads the
        /// Checked state of all thirteen buttons, then writes three fixed strings for the one that
        /// is checked. If none is checked, the fields keep their previous text.
        /// </summary>
        public void OnClick(View v)
        {
            var prefs = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            var prefs3 = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            RadioButton Qua1 = (RadioButton)FindViewById(Resource.Id.Qua1);
            RadioButton Qua2 = (RadioButton)FindViewById(Resource.Id.Qua2);
            RadioButton Qua3 = (RadioButton)FindViewById(Resource.Id.Qua3);
            RadioButton Qua4 = (RadioButton)FindViewById(Resource.Id.Qua4);
            RadioButton Qua5 = (RadioButton)FindViewById(Resource.Id.Qua5);
            RadioButton Qua6 = (RadioButton)FindViewById(Resource.Id.Qua6);
            RadioButton Qua7 = (RadioButton)FindViewById(Resource.Id.Qua7);
            RadioButton Qua8 = (RadioButton)FindViewById(Resource.Id.Qua8);
            RadioButton Qua9 = (RadioButton)FindViewById(Resource.Id.Qua9);
            RadioButton Qua10 = (RadioButton)FindViewById(Resource.Id.Qua10);
            RadioButton Qua11 = (RadioButton)FindViewById(Resource.Id.Qua11);
            RadioButton Qua12 = (RadioButton)FindViewById(Resource.Id.Qua12);
            RadioButton Qua13 = (RadioButton)FindViewById(Resource.Id.Qua13);
            TextView so = (TextView)FindViewById(Resource.Id.so);
            TextView sto = (TextView)FindViewById(Resource.Id.sto);
            TextView sc = (TextView)FindViewById(Resource.Id.sc);
            // In every branch, sto is the mean of so and sc, kept to three decimals. Here (0.035 +
            // 0.06) / 2 = 0.0475 is shown as 0.048. Keep that relation when editing a branch.
            if (Qua1.Checked)
            {
                so.Text = "0.035";
                sc.Text = "0.06";
                sto.Text = "0.048";
            }

            // Here (0.035 + 0.085) / 2 = 0.06 exactly, so no rounding is needed.
            if (Qua2.Checked)
            {
                so.Text = "0.035";
                sc.Text = "0.085";
                sto.Text = "0.06";
            }

            if (Qua3.Checked)
            {
                so.Text = "0.09";
                sc.Text = "0.1";
                sto.Text = "0.095";
            }

            if (Qua4.Checked)
            {
                so.Text = "0.03";
                sc.Text = "0.06";
                sto.Text = "0.045";
            }

            if (Qua5.Checked)
            {
                so.Text = "0.05";
                sc.Text = "0.07";
                sto.Text = "0.06";
            }

            if (Qua6.Checked)
            {
                // All three values are equal, so the mean is the same 0.026.
                so.Text = "0.026";
                sc.Text = "0.026";
                sto.Text = "0.026";
            }

            if (Qua7.Checked)
            {
                so.Text = "0.04";
                sc.Text = "0.06";
                sto.Text = "0.05";
            }

            if (Qua8.Checked)
            {
                so.Text = "0.025";
                sc.Text = "0.055";
                sto.Text = "0.04";
            }

            if (Qua9.Checked)
            {
                so.Text = "0.04";
                sc.Text = "0.06";
                sto.Text = "0.05";
            }
            if (Qua10.Checked)
            {
                so.Text = "0.03";
                sc.Text = "0.06";
                sto.Text = "0.045";
            }

            // (0.03 + 0.035) / 2 = 0.0325 is written with four decimals, unlike the two rounded
            // branches.
            if (Qua11.Checked)
            {
                so.Text = "0.03";
                sc.Text = "0.035";
                sto.Text = "0.0325";
            }

            if (Qua12.Checked)
            {
                so.Text = "0.03";
                sc.Text = "0.06";
                sto.Text = "0.045";
            }

            // The blocks are separate ifs, not else-if. If more than one button were checked, the
            // last matching block here would overwrite the earlier text. (0.04 + 0.075) / 2 =
            // 0.0575 is shown as 0.058.
            if (Qua13.Checked)
            {
                so.Text = "0.04";
                sc.Text = "0.075";
                sto.Text = "0.058";
            }
        }
    }
}
