/*
 * Shows one screen of a unit-dependent lookup table: twenty-one radio buttons each select a fixed
 * triple of numbers that is written into three text views. The unit system stored under "UnitsSet"
 * in the "Units" preferences picks both the explanatory labels set in OnCreate and which of two
 * hard-coded value tables OnClick reads. OnCreate sets up the labels, a banner ad and the
 * listeners, and routes every radio click to OnClick, which re-finds the views by id on each click
 * because none are kept in fields. The banner is resumed in OnResume and destroyed in OnDestroy,
 * after which a separate full-page ad is requested.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Gms.Ads;
using Android.Content;
using Android.Support.V7.App;
using Android.Content.PM;
namespace BralaRa
{
    /// <summary>
    /// Locks the screen to portrait, so rotation never recreates this activity through an
    /// orientation change.
    /// </summary>
    [Activity(Label = "@string/coef", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Geo02Act09 : AppCompatActivity, View.IOnClickListener
    {
        /// <summary>
        /// Banner assigned in OnCreate, resumed in OnResume when not null, and destroyed in
        /// OnDestroy before the base teardown.
        /// </summary>
        protected AdView adViewGe02_2;
        /// <summary>
        /// Built in OnCreate with its unit id; the full-page ad shown on exit is a different
        /// instance, created locally in ShowInterstitial.
        /// </summary>
        public InterstitialAd interstitialAd;

        /// <summary>
        /// Builds the screen: unit-system labels, radio button captions, a banner load and click
        /// wiring. It does not fill in any answer values; those appear only after OnClick runs.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The same "Units" file is read again in OnClick at click time, so labels here and
            // values there follow whatever "UnitsSet" holds at each moment.
            ISharedPreferences Unitss = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.Geo02_UnivConstVals);

            // Ad View 
            adViewGe02_2 = FindViewById<AdView>(Resource.Id.adViewGe02_);

            // Interstitial Ad
            AdRequest globalRequest = new AdRequest.Builder().Build();
            // One AdRequest is built and used only for the banner.
            adViewGe02_2.LoadAd(globalRequest);
            // The interstitial created here is given its unit id but no load request in this
            // method.
            interstitialAd = new InterstitialAd(this);
            interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";
            // Interstitial Ad

            // Radio Buttons
            // R1
            TextView TextRadio = (TextView)FindViewById(Resource.Id.GeoAct0902RadioT);
            // R2
            TextView TextRadio2 = (TextView)FindViewById(Resource.Id.GeoAct0902RadioT2);
            // R3
            TextView TextRadio3 = (TextView)FindViewById(Resource.Id.GeoAct0902RadioT3);

            // A missing key yields the empty string, which matches neither branch below, so the
            // three labels then keep the text from the layout.
            String u = Unitss.GetString("UnitsSet", string.Empty);
            // Comparisons are exact and case-sensitive; "us" or "si" would fall through both
            // branches.
            if (u == "US")
            {
                TextRadio.Text = Resources.GetString(Resource.String.PrefactorUnivGasUnitRUS);
                TextRadio2.Text = Resources.GetString(Resource.String.MolarChangeBasisUS);
                TextRadio3.Text = Resources.GetString(Resource.String.TemperatureRxnUnitSelectUS);
            }
            // "SI" and "Metric" are treated as the same system here and in OnClick.
            if (u == "SI" || u == "Metric")
            {
                TextRadio.Text = Resources.GetString(Resource.String.PrefactorUnivGasUnitRSI);
                TextRadio2.Text = Resources.GetString(Resource.String.MolarChangeBasisSI);
                TextRadio3.Text = Resources.GetString(Resource.String.TemperatureRxnUnitSelectSI);
            }

            // Twenty-one buttons, Radio17 through Radio37, are fetched into locals; OnClick
            // repeats these exact lookups, so both lists must be kept in step when a button is
            // added or renumbered.
            RadioButton Newton = (RadioButton)FindViewById(Resource.Id.Radio17);
            RadioButton Dyne = (RadioButton)FindViewById(Resource.Id.Radio18);
            RadioButton Joule = (RadioButton)FindViewById(Resource.Id.Radio19);
            RadioButton WattSecond = (RadioButton)FindViewById(Resource.Id.Radio20);
            RadioButton Watt = (RadioButton)FindViewById(Resource.Id.Radio21);
            RadioButton Calorie = (RadioButton)FindViewById(Resource.Id.Radio22);
            RadioButton BTU = (RadioButton)FindViewById(Resource.Id.Radio23);
            RadioButton Ampere = (RadioButton)FindViewById(Resource.Id.Radio24);
            RadioButton Coulomb = (RadioButton)FindViewById(Resource.Id.Radio25);
            RadioButton Pascal = (RadioButton)FindViewById(Resource.Id.Radio26);
            RadioButton Atmosphere = (RadioButton)FindViewById(Resource.Id.Radio27);
            RadioButton Bar = (RadioButton)FindViewById(Resource.Id.Radio28);
            RadioButton PSI = (RadioButton)FindViewById(Resource.Id.Radio29);
            RadioButton Option14 = (RadioButton)FindViewById(Resource.Id.Radio30);
            RadioButton Option15 = (RadioButton)FindViewById(Resource.Id.Radio31);
            RadioButton Option16 = (RadioButton)FindViewById(Resource.Id.Radio32);
            RadioButton Option17 = (RadioButton)FindViewById(Resource.Id.Radio33);
            RadioButton Option18 = (RadioButton)FindViewById(Resource.Id.Radio34);
            RadioButton Option19 = (RadioButton)FindViewById(Resource.Id.Radio35);
            RadioButton Option20 = (RadioButton)FindViewById(Resource.Id.Radio36);
            RadioButton Option21 = (RadioButton)FindViewById(Resource.Id.Radio37);

            // Row containers lineRad through lineRad21; only the last one is changed below, the
            // rest keep the layout's settings.
            LinearLayout LinearLayoutr = (LinearLayout)FindViewById(Resource.Id.lineRad);
            LinearLayout LinearLayoutr2 = (LinearLayout)FindViewById(Resource.Id.lineRad2);
            LinearLayout LinearLayoutr3 = (LinearLayout)FindViewById(Resource.Id.lineRad3);
            LinearLayout LinearLayoutr4 = (LinearLayout)FindViewById(Resource.Id.lineRad4);
            LinearLayout LinearLayoutr5 = (LinearLayout)FindViewById(Resource.Id.lineRad5);
            LinearLayout LinearLayoutr6 = (LinearLayout)FindViewById(Resource.Id.lineRad6);
            LinearLayout LinearLayoutr7 = (LinearLayout)FindViewById(Resource.Id.lineRad7);
            LinearLayout LinearLayoutr8 = (LinearLayout)FindViewById(Resource.Id.lineRad8);
            LinearLayout LinearLayoutr9 = (LinearLayout)FindViewById(Resource.Id.lineRad9);
            LinearLayout LinearLayoutr10 = (LinearLayout)FindViewById(Resource.Id.lineRad10);
            LinearLayout LinearLayoutr11 = (LinearLayout)FindViewById(Resource.Id.lineRad11);
            LinearLayout LinearLayoutr12 = (LinearLayout)FindViewById(Resource.Id.lineRad12);
            LinearLayout LinearLayoutr13 = (LinearLayout)FindViewById(Resource.Id.lineRad13);
            LinearLayout LinearLayoutr14 = (LinearLayout)FindViewById(Resource.Id.lineRad14);
            LinearLayout LinearLayoutr15 = (LinearLayout)FindViewById(Resource.Id.lineRad15);
            LinearLayout LinearLayoutr16 = (LinearLayout)FindViewById(Resource.Id.lineRad16);
            LinearLayout LinearLayoutr17 = (LinearLayout)FindViewById(Resource.Id.lineRad17);
            LinearLayout LinearLayoutr18 = (LinearLayout)FindViewById(Resource.Id.lineRad18);
            LinearLayout LinearLayoutr19 = (LinearLayout)FindViewById(Resource.Id.lineRad19);
            LinearLayout LinearLayoutr20 = (LinearLayout)FindViewById(Resource.Id.lineRad20);
            LinearLayout LinearLayoutr21 = (LinearLayout)FindViewById(Resource.Id.lineRad21);

            // Hides the lineRad21 row. Option21 still gets a caption and a click listener below,
            // so OnClick keeps its branch for that button.
            LinearLayoutr21.Visibility = ViewStates.Gone;

            // Captions come from string resources and do not depend on the unit system chosen
            // above.
            Newton.Text = Resources.GetString(Resource.String.UnitN);
            Dyne.Text = Resources.GetString(Resource.String.UnitDyne);
            Joule.Text = Resources.GetString(Resource.String.UnitJoule);
            WattSecond.Text = Resources.GetString(Resource.String.UnitWattSecond);
            Watt.Text = Resources.GetString(Resource.String.UnitWatt);
            Calorie.Text = Resources.GetString(Resource.String.UnitCalorie);
            BTU.Text = Resources.GetString(Resource.String.UnitBTU);
            Ampere.Text = Resources.GetString(Resource.String.UnitAmpere);
            Coulomb.Text = Resources.GetString(Resource.String.UnitCoulomb);
            Pascal.Text = Resources.GetString(Resource.String.Unitpascal);
            Atmosphere.Text = Resources.GetString(Resource.String.UnitAtm);
            Bar.Text = Resources.GetString(Resource.String.UnitBar);
            PSI.Text = Resources.GetString(Resource.String.UnitPSI);
            Option14.Text = Resources.GetString(Resource.String.UnitOption14);
            Option15.Text = Resources.GetString(Resource.String.UnitOption15);
            Option16.Text = Resources.GetString(Resource.String.UnitOption16);
            Option17.Text = Resources.GetString(Resource.String.UnitOption17);
            Option18.Text = Resources.GetString(Resource.String.UnitOption18);
            Option19.Text = Resources.GetString(Resource.String.UnitOption19);
            Option20.Text = Resources.GetString(Resource.String.UnitOption20);
            Option21.Text = Resources.GetString(Resource.String.UnitOption21);

            // TextAnswer and TextMin are looked up but not written here; they stay as the layout
            // defines them until the first click.
            TextView TextAnswer = (TextView)FindViewById(Resource.Id.PrefactorUnitAnswer);
            TextView TextMin = (TextView)FindViewById(Resource.Id.GeoAct0902RatioTMin);
            TextView TextRaw2 = (TextView)FindViewById(Resource.Id.GeoAct00);
            // This label is set from a resource, independent of the unit system.
            TextRaw2.Text = Resources.GetString(Resource.String.Range4Ratio);

            // End of Radio Buttons

            Newton.SetOnClickListener(this);
            // Each button, starting with Newton on the line above, reports to this activity's
            // OnClick through View.IOnClickListener; OnClick never inspects which view was
            // clicked, only which buttons are checked.
            Dyne.SetOnClickListener(this);
            Joule.SetOnClickListener(this);
            WattSecond.SetOnClickListener(this);
            Watt.SetOnClickListener(this);
            Calorie.SetOnClickListener(this);
            BTU.SetOnClickListener(this);
            Ampere.SetOnClickListener(this);
            Coulomb.SetOnClickListener(this);
            Pascal.SetOnClickListener(this);
            Atmosphere.SetOnClickListener(this);
            Bar.SetOnClickListener(this);
            PSI.SetOnClickListener(this);
            Option14.SetOnClickListener(this);
            Option15.SetOnClickListener(this);
            Option16.SetOnClickListener(this);
            Option17.SetOnClickListener(this);
            Option18.SetOnClickListener(this);
            Option19.SetOnClickListener(this);
            Option20.SetOnClickListener(this);
            Option21.SetOnClickListener(this);

            // Back Button
            var imageButton = (ImageButton)FindViewById(Resource.Id.backButtonGeo05);
            // Finish ends the activity, so the normal lifecycle then reaches OnDestroy, which
            // requests the full-page ad.
            imageButton.Click += delegate
            {
                Finish();
            };


        }



        /// <summary>
        /// Resumes the banner on every return to the foreground, including the first start right
        /// after OnCreate.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            ISharedPreferences priv = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
            String pr = priv.GetString("okky2", string.Empty);

            // The null check means Resume is forwarded only once OnCreate has assigned the banner.
            if (adViewGe02_2 != null) { adViewGe02_2.Resume(); }
        }

        /// <summary>
        /// The full-page ad is requested after base.OnDestroy, on the application context, as this
        /// activity is already being torn down. The ad is shown only from the AdLoaded callback, and
        /// only if IsLoaded is still true.
        /// </summary>
        protected override void OnDestroy()
        {
            // The banner is released before base.OnDestroy runs.
            adViewGe02_2.Destroy();
            base.OnDestroy();
            ShowInterstitial();
        }
        /// <summary>
        /// Builds a fresh full-page ad through AdWrapper, attaches a listener whose AdLoaded
        /// handler shows it, then hands the ad to AdWrapper.CustomBuild.
        /// </summary>
        void ShowInterstitial()
        {

            InterstitialAd FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-0000000000000000/0000000000");
            adlistener listener = new adlistener();
            // The handler captures FinalInterstitialAd, so the ad object stays reachable from the
            // listener after this method returns.
            listener.AdLoaded += delegate
            {
                // IsLoaded is checked again inside the callback, so Show is called only when the
                // ad reports itself loaded at that moment.
                if (FinalInterstitialAd.IsLoaded)
                {
                    FinalInterstitialAd.Show();
                }
            };
            // The listener is attached before AdWrapper.CustomBuild is called, so it is already in
            // place for anything that call triggers.
            FinalInterstitialAd.AdListener = listener;
            AdWrapper.CustomBuild(FinalInterstitialAd);
        }

        #region Clicks
        /// <summary>
        /// Fills three text views from a fixed table chosen by the current unit system and the
        /// checked radio buttons; the clicked view v is not used. Each button has its own if rather
        /// than else-if, so if several buttons were checked at once, the last matching line in the
        /// list decides the final text.
        /// </summary>
        public void OnClick(View v)
        {
            ISharedPreferences Quantities = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            // Read on every click rather than cached, so a unit change made elsewhere shows up
            // here on the next click.
            ISharedPreferences Unitss = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // Same twenty-one ids as in OnCreate, fetched again because the buttons are not stored
            // in fields.
            RadioButton Newton = (RadioButton)FindViewById(Resource.Id.Radio17);
            RadioButton Dyne = (RadioButton)FindViewById(Resource.Id.Radio18);
            RadioButton Joule = (RadioButton)FindViewById(Resource.Id.Radio19);
            RadioButton WattSecond = (RadioButton)FindViewById(Resource.Id.Radio20);
            RadioButton Watt = (RadioButton)FindViewById(Resource.Id.Radio21);
            RadioButton Calorie = (RadioButton)FindViewById(Resource.Id.Radio22);
            RadioButton BTU = (RadioButton)FindViewById(Resource.Id.Radio23);
            RadioButton Ampere = (RadioButton)FindViewById(Resource.Id.Radio24);
            RadioButton Coulomb = (RadioButton)FindViewById(Resource.Id.Radio25);
            RadioButton Pascal = (RadioButton)FindViewById(Resource.Id.Radio26);
            RadioButton Atmosphere = (RadioButton)FindViewById(Resource.Id.Radio27);
            RadioButton Bar = (RadioButton)FindViewById(Resource.Id.Radio28);
            RadioButton PSI = (RadioButton)FindViewById(Resource.Id.Radio29);
            RadioButton Option14 = (RadioButton)FindViewById(Resource.Id.Radio30);
            RadioButton Option15 = (RadioButton)FindViewById(Resource.Id.Radio31);
            RadioButton Option16 = (RadioButton)FindViewById(Resource.Id.Radio32);
            RadioButton Option17 = (RadioButton)FindViewById(Resource.Id.Radio33);
            RadioButton Option18 = (RadioButton)FindViewById(Resource.Id.Radio34);
            RadioButton Option19 = (RadioButton)FindViewById(Resource.Id.Radio35);
            RadioButton Option20 = (RadioButton)FindViewById(Resource.Id.Radio36);
            RadioButton Option21 = (RadioButton)FindViewById(Resource.Id.Radio37);


            // Text1 shows the single value, Text3 the view with id GeoAct0902RatioTMin and Text2
            // the view with id GeoAct0902RatioTMax; each table line writes all three in that
            // order.
            TextView Text1 = (TextView)FindViewById(Resource.Id.PrefactorUnitAnswer);
            TextView Text2 = (TextView)FindViewById(Resource.Id.GeoAct0902RatioTMax);
            TextView Text3 = (TextView)FindViewById(Resource.Id.GeoAct0902RatioTMin);


            // If the value is empty or any other string besides "US", "SI" or "Metric", neither
            // table runs and the three views keep their previous text.
            String u = Unitss.GetString("UnitsSet", string.Empty);
            if (u == "US")
            {
                // Worked case: with "US" stored and Newton checked, Text1 becomes "2.0E-09", the
                // min view "3.9E-08" and the max view "2.1E-08". These are fixed strings; no
                // arithmetic is done and nothing is parsed.
                if (Newton.Checked) { Text1.Text = "2.0E-09"; Text3.Text = "3.9E-08"; Text2.Text = "2.1E-08"; }
                if (Dyne.Checked) { Text1.Text = "2.8E-09"; Text3.Text = "1.2E-08"; Text2.Text = "7.3E-09"; }
                if (Joule.Checked) { Text1.Text = "9.8E-11"; Text3.Text = "1.1E-04"; Text2.Text = "5.5E-05"; }
                if (WattSecond.Checked) { Text1.Text = "3.1E-02"; Text3.Text = "7.9E-02"; Text2.Text = "5.5E-02"; }
                if (Watt.Checked) { Text1.Text = "1.4E-09"; Text3.Text = "1.3E-08"; Text2.Text = "7.0E-09"; }
                if (Calorie.Checked) { Text1.Text = "1.2E-10"; Text3.Text = "4.7E-10"; Text2.Text = "3.0E-10"; }
                if (BTU.Checked) { Text1.Text = "2.4E-10"; Text3.Text = "2.8E-10"; Text2.Text = "2.6E-10"; }
                if (Ampere.Checked) { Text1.Text = "3.5E-04"; Text3.Text = "4.7E-04"; Text2.Text = "4.1E-04"; }
                if (Coulomb.Checked) { Text1.Text = "1.6E-03"; Text3.Text = "3.7E-03"; Text2.Text = "2.7E-03"; }
                if (Pascal.Checked) { Text1.Text = "7.1E-03"; Text3.Text = "1.1E-02"; Text2.Text = "9.1E-03"; }
                if (Atmosphere.Checked) { Text1.Text = "7.1E-04"; Text3.Text = "1.1E-03"; Text2.Text = "9.1E-04"; }
                if (Bar.Checked) { Text1.Text = "3.9E-09"; Text3.Text = "7.9E-07"; Text2.Text = "4.0E-07"; }
                if (PSI.Checked) { Text1.Text = "1.6E-09"; Text3.Text = "2.0E-09"; Text2.Text = "1.8E-09"; }
                if (Option14.Checked) { Text1.Text = "7.9E-10"; Text3.Text = "1.1E-08"; Text2.Text = "5.9E-09"; }
                if (Option15.Checked) { Text1.Text = "1.7E-02"; Text3.Text = "3.9E-02"; Text2.Text = "2.8E-02"; }
                if (Option16.Checked) { Text1.Text = "2.2E-07"; Text3.Text = "3.1E-05"; Text2.Text = "1.6E-05"; }
                if (Option17.Checked) { Text1.Text = "5.5E-05"; Text3.Text = "6.7E-04"; Text2.Text = "3.6E-04"; }
                if (Option18.Checked) { Text1.Text = "6.7E-11"; Text3.Text = "3.9E-08"; Text2.Text = "2.0E-08"; }
                if (Option19.Checked) { Text1.Text = "8.3E-07"; Text3.Text = "4.7E-06"; Text2.Text = "2.8E-06"; }
                // For Option20 all three views receive the same string.
                if (Option20.Checked) { Text1.Text = "7.1E-09"; Text3.Text = "7.1E-09"; Text2.Text = "7.1E-09"; }
                if (Option21.Checked) { Text1.Text = "6.3E-04"; Text3.Text = "3.9E-02"; Text2.Text = "2.0E-02"; }

            }
            // Worked case: with "SI" or "Metric" stored and Newton checked, Text1 becomes
            // "5.00E-09", the min view "1.00E-07" and the max view "5.25E-08". This table writes
            // three significant digits where the US table writes two.
            if (u == "SI" || u == "Metric")
            {
                if (Newton.Checked) { Text1.Text = "5.00E-09"; Text3.Text = "1.00E-07"; Text2.Text = "5.25E-08"; }
                if (Dyne.Checked) { Text1.Text = "7.00E-09"; Text3.Text = "3.00E-08"; Text2.Text = "1.85E-08"; }
                if (Joule.Checked) { Text1.Text = "2.50E-10"; Text3.Text = "2.80E-04"; Text2.Text = "1.40E-04"; }
                if (WattSecond.Checked) { Text1.Text = "8.00E-02"; Text3.Text = "2.00E-01"; Text2.Text = "1.40E-01"; }
                if (Watt.Checked) { Text1.Text = "3.50E-09"; Text3.Text = "3.20E-08"; Text2.Text = "1.78E-08"; }
                if (Calorie.Checked) { Text1.Text = "3.00E-10"; Text3.Text = "1.20E-09"; Text2.Text = "7.50E-10"; }
                if (BTU.Checked) { Text1.Text = "6.00E-10"; Text3.Text = "7.00E-10"; Text2.Text = "6.50E-10"; }
                if (Ampere.Checked) { Text1.Text = "9.00E-04"; Text3.Text = "1.20E-03"; Text2.Text = "1.05E-03"; }
                if (Coulomb.Checked) { Text1.Text = "4.00E-03"; Text3.Text = "9.50E-03"; Text2.Text = "6.75E-03"; }
                if (Pascal.Checked) { Text1.Text = "1.80E-02"; Text3.Text = "2.80E-02"; Text2.Text = "2.30E-02"; }
                if (Atmosphere.Checked) { Text1.Text = "1.80E-03"; Text3.Text = "2.80E-03"; Text2.Text = "2.30E-03"; }
                if (Bar.Checked) { Text1.Text = "1.00E-08"; Text3.Text = "2.00E-06"; Text2.Text = "1.01E-06"; }
                if (PSI.Checked) { Text1.Text = "4.00E-09"; Text3.Text = "5.20E-09"; Text2.Text = "4.60E-09"; }
                if (Option14.Checked) { Text1.Text = "2.00E-09"; Text3.Text = "2.80E-08"; Text2.Text = "1.50E-08"; }
                if (Option15.Checked) { Text1.Text = "4.30E-02"; Text3.Text = "1.00E-01"; Text2.Text = "7.15E-02"; }
                if (Option16.Checked) { Text1.Text = "5.70E-07"; Text3.Text = "8.00E-05"; Text2.Text = "4.03E-05"; }
                if (Option17.Checked) { Text1.Text = "1.40E-04"; Text3.Text = "1.70E-03"; Text2.Text = "9.20E-04"; }
                if (Option18.Checked) { Text1.Text = "1.70E-10"; Text3.Text = "1.00E-07"; Text2.Text = "5.01E-08"; }
                if (Option19.Checked) { Text1.Text = "2.10E-06"; Text3.Text = "1.20E-05"; Text2.Text = "7.05E-06"; }
                // As in the US table, Option20 sets all three views to one and the same value.
                if (Option20.Checked) { Text1.Text = "1.80E-08"; Text3.Text = "1.80E-08"; Text2.Text = "1.80E-08"; }
                // Option21's row is hidden in OnCreate, but this branch still runs whenever that
                // button ends up checked.
                if (Option21.Checked) { Text1.Text = "1.60E-03"; Text3.Text = "1.00E-01"; Text2.Text = "5.08E-02"; }

            }





        }
        #endregion
    }
}
