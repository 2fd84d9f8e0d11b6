/*
 * Shows soil property values chosen through radio buttons and toggle buttons, with banner and
 * full-screen ads from Google Mobile Ads. OnCreate inflates the layout, starts loading the banner
 * and routes every selector and toggle to OnClick; each soil picture passes its tap on to the
 * matching radio button. OnClick sets which layout sections are visible for the chosen soil. When
 * a full combination is selected, it stores a row position under SoilTable1Pos in the Quantities
 * preferences and then calls SoilTable1. SoilTable1 reads that position back, queries SOILTABLE1
 * and writes the row's Poisson value into the result views according to the UnitsSet preference.
 */
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Database;
using Android.Database.Sqlite;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Content.PM;
using Android.Support.V7.App;

namespace BralaRa
{
    /// <summary>
    /// Runs in portrait only; the title comes from the coef string resource.
    /// </summary>
    [Activity(Label = "@string/coef", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Geo02Act10 : Android.Support.V7.App.AppCompatActivity, View.IOnClickListener
    {
        // Database section
        public const string TABLE_SOIL_1   = "SOILTABLE1";
        /// <summary>
        /// Column names of SOILTABLE1. SoilTable1 reads the cursor by index, and those indexes
        /// follow the order of the columns array built there, not the order of these declarations,
        /// so reordering that array shifts the meaning of every GetString index.
        /// </summary>
        public static string ROW_ID       = "id_";
        public static string ROW_SOIL     = "Soil";
        public static string ROW_TYPE     = "Type";
        public static string ROW_POISSON  = "Poisson";
        public static string ROW_UW_US    = "UnitWeight_US";
        public static string ROW_UW_SI    = "UnitWeight_SI";
        public static string ROW_UW_M     = "UnitWeight_M";
        public static string ROW_DEF_MOD_MIN_US  = "DefModulusMin_US";
        public static string ROW_DEF_MOD_MAX_US  = "DefModulusMax_US";
        public static string ROW_DEF_MOD_MIN_SI  = "DefModulusMin_SI";
        public static string ROW_DEF_MOD_MAX_SI  = "DefModulusMax_SI";
        public static string ROW_DEF_MOD_MIN_M   = "DefModulusMin_M";
        public static string ROW_DEF_MOD_MAX_M   = "DefModulusMax_M";
        public static string ROW_PHIMIN         = "PhiMin";
        public static string ROW_PHIMAX         = "PhiMax";
        public static string ROW_COHESION_MIN_US = "CohesionMin_US";
        public static string ROW_COHESION_MAX_US = "CohesionMax_US";
        public static string ROW_COHESION_MIN_SI = "CohesionMin_SI";
        public static string ROW_COHESION_MAX_SI = "CohesionMax_SI";
        public static string ROW_COHESION_MIN_M  = "CohesionMin_M";
        public static string ROW_COHESION_MAX_M  = "CohesionMax_M";

        // SoilTable1
        public void SoilTable1()
        {
            // Fills the result views from one row of SOILTABLE1. The row comes from the
            // SoilTable1Pos integer that OnClick stores just before calling here. That value
            // defaults to 0, so a call with nothing stored shows the first row. UnitsSet picks the
            // branch, and an empty or unknown value leaves the views unchanged.
            ISharedPreferences quan = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences units = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // Only the two min views receive text below; the two max views and the two views
            // ending in 2 are hidden.
            TextView defModMin = FindViewById<TextView>(Resource.Id.textViewDefMin);
            TextView defModMax = FindViewById<TextView>(Resource.Id.textViewDefMax);
            TextView cohMin = FindViewById<TextView>(Resource.Id.textViewCohMin);
            TextView cohMax = FindViewById<TextView>(Resource.Id.textViewCohMax);
            TextView defModMin2 = FindViewById<TextView>(Resource.Id.textViewDefMin2);
            TextView defModMax2 = FindViewById<TextView>(Resource.Id.textViewDefMax2);

            // A new helper is made on every call, and db.Close below runs only when the requested
            // row exists.
            DatabaseHelper db = new DatabaseHelper(this.ApplicationContext);
            db.CreateDataBase();
            SQLiteDatabase sql = db.ReadableDatabase;

            int myColumns = 36;
            // This order fixes the cursor indexes used below: 0 id, 1 Soil, 2 Type, 3 Poisson, 4
            // to 6 unit weights, 7 to 12 deformation modulus min and max pairs, 13 and 14 phi, and
            // 15 to 20 cohesion min and max pairs.
            string[] columns = new[] { ROW_ID, ROW_SOIL, ROW_TYPE, ROW_POISSON, ROW_UW_US, ROW_UW_SI,
                ROW_UW_M, ROW_DEF_MOD_MIN_US, ROW_DEF_MOD_MAX_US, ROW_DEF_MOD_MIN_SI,ROW_DEF_MOD_MAX_SI,
                ROW_DEF_MOD_MIN_M, ROW_DEF_MOD_MAX_M, ROW_PHIMIN, ROW_PHIMAX, ROW_COHESION_MIN_US,
                ROW_COHESION_MAX_US, ROW_COHESION_MIN_SI, ROW_COHESION_MAX_SI, ROW_COHESION_MIN_M, ROW_COHESION_MAX_M };

            // All selection, grouping and ordering arguments are null, so the cursor holds every
            // row in the order the query returns them. A row is therefore found by its place in
            // that order, not by its id.
            ICursor cursor = sql.Query(TABLE_SOIL_1, columns, null, null, null, null, null);

            int[] myArray = new int[myColumns];
            for (int i = 0; i < myArray.Length; i++)
            {
                myArray[i] = i;
            }

            // Each value starts empty and stays empty when the cursor has no row at the requested
            // position.
            var id_A = "";
            var poisson = "";
            var Soil_A = "";
            var Type_A = "";
            var uw_us = "";
            var uw_si = "";
            var uw_m = "";
            var phimin = "";
            var phimax = "";
            var coemin_us = "";
            var coemax_us = "";
            var coemin_si = "";
            var coemax_si = "";
            var coemin_m = "";
            var coemax_m = "";
            var defmodmin_us = "";
            var defmodmax_us = "";
            var defmodmin_si = "";
            var defmodmax_si = "";
            var defmodmin_m = "";
            var defmodmax_m = "";

            // Position written by OnClick; a missing key reads as 0.
            int posicao = quan.GetInt("SoilTable1Pos", 0);
            // The branches below compare against US, SI and Metric. A missing key gives an empty
            // string, which matches none of them.
            var units_F = units.GetString("UnitsSet", string.Empty);

            db.OpenDataBase();

            // MoveToPosition returns false when the position is negative or past the last row. In
            // that case no value is read and every view stays as it was. For example, a stored 34
            // needs a cursor of at least 35 rows.
            if (cursor != null && cursor.MoveToPosition(posicao))
            {
                // Reads go by the indexes of the columns array, so index 3 is Poisson even though
                // it is read second here.
                id_A = cursor.GetString(0);
                poisson = cursor.GetString(3);
                Soil_A = cursor.GetString(1);
                Type_A = cursor.GetString(2);
                uw_us = cursor.GetString(4);
                uw_si = cursor.GetString(5);
                uw_m = cursor.GetString(6);
                defmodmin_us = cursor.GetString(7);
                defmodmax_us = cursor.GetString(8);
                defmodmin_si = cursor.GetString(9);
                defmodmax_si = cursor.GetString(10);
                defmodmin_m = cursor.GetString(11);
                defmodmax_m = cursor.GetString(12);
                phimin = cursor.GetString(13);
                phimax = cursor.GetString(14);
                coemin_us = cursor.GetString(15);
                coemax_us = cursor.GetString(16);
                coemin_si = cursor.GetString(17);
                coemax_si = cursor.GetString(18);
                coemin_m = cursor.GetString(19);
                coemax_m = cursor.GetString(20);

                // All three unit branches do the same work: Poisson goes into both the deformation
                // and cohesion min views, and the max views and second-line views are set to Gone.
                // Gone removes them from the layout, and nothing in this activity sets them back
                // to Visible.
                if (units_F == "US")
                {
                    defModMin.Text = poisson;
                    cohMin.Text = poisson;
                    defModMax.Visibility = ViewStates.Gone;
                    cohMax.Visibility = ViewStates.Gone;
                    defModMin2.Visibility = ViewStates.Gone;
                    defModMax2.Visibility = ViewStates.Gone;
                }
                if (units_F == "SI")
                {
                    defModMin.Text = poisson;
                    cohMin.Text = poisson;
                    defModMax.Visibility = ViewStates.Gone;
                    cohMax.Visibility = ViewStates.Gone;
                    defModMin2.Visibility = ViewStates.Gone;
                    defModMax2.Visibility = ViewStates.Gone;
                }
                if (units_F == "Metric")
                {
                    defModMin.Text = poisson;
                    cohMin.Text = poisson;
                    defModMax.Visibility = ViewStates.Gone;
                    cohMax.Visibility = ViewStates.Gone;
                    defModMin2.Visibility = ViewStates.Gone;
                    defModMax2.Visibility = ViewStates.Gone;
                }
                // Closed only when a row was read.
                db.Close();
            }
            // The cursor is closed whether or not a row was found.
            if (cursor != null)
            {
                cursor.Close();
            }
        }

        // Geo02Act10 Activity

        protected AdView adViewGe02_1;
        /// <summary>
        /// Created and given an ad unit id in OnCreate; ShowInterstitial builds a separate ad
        /// through AdWrapper instead of using this field.
        /// </summary>
        public InterstitialAd interstitialAd;

        /// <summary>
        /// Sets up the screen: the banner ad request, image-to-radio forwarding, click routing to
        /// OnClick and the back button.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The layout must contain every id looked up below. FindViewById returns null for a
            // missing id, and the casts, handler assignments and listener calls on that view would
            // then throw.
            SetContentView(Resource.Layout.Geo02Act1);

            // The banner starts loading here. OnResume resumes it and OnDestroy destroys it, both
            // through this field.
            adViewGe02_1 = FindViewById<AdView>(Resource.Id.adView);
            var adRequest = new AdRequest.Builder().Build();
            this.adViewGe02_1.LoadAd(adRequest);
            // Only the ad unit id is set on this instance; no request is loaded on it here.
            interstitialAd = new InterstitialAd(this);
            interstitialAd.AdUnitId = "YOUR_AD_UNIT_ID";

            LinearLayout Linear1 = (LinearLayout)FindViewById(Resource.Id.linearLayout4);
            LinearLayout Linear2 = (LinearLayout)FindViewById(Resource.Id.linearLayout1);
            LinearLayout Linear3 = (LinearLayout)FindViewById(Resource.Id.linearLayout5);
            LinearLayout Linear4 = (LinearLayout)FindViewById(Resource.Id.Isotropic2to3);

            RadioButton radioGravel = (RadioButton)FindViewById(Resource.Id.radioButtonGravel);
            RadioButton radioSand = (RadioButton)FindViewById(Resource.Id.radioButtonSand);
            RadioButton radioClay = (RadioButton)FindViewById(Resource.Id.radioButtonClay);
            RadioButton radioSilt = (RadioButton)FindViewById(Resource.Id.radioButtonSilt);
            RadioButton rbWrinkeld = (RadioButton)FindViewById(Resource.Id.radioButtonWrinkled);
            RadioButton rbHum = (RadioButton)FindViewById(Resource.Id.radioButtonHummocks);
            RadioButton rbFumarole = (RadioButton)FindViewById(Resource.Id.radioButtonFumarole);
            RadioButton rbChilled = (RadioButton)FindViewById(Resource.Id.radioButtonChilled);
            RadioButton rbFrickes = (RadioButton)FindViewById(Resource.Id.radioButtonFrickes);
            RadioButton rbColumnar = (RadioButton)FindViewById(Resource.Id.radioButtonColumnar);
            RadioButton rbJoint = (RadioButton)FindViewById(Resource.Id.radioButtonJoint);
            RadioButton rbSlabbed = (RadioButton)FindViewById(Resource.Id.radioButtonSlabbed);
            RadioButton rbTabular = (RadioButton)FindViewById(Resource.Id.radioButtonTabular);

            ImageView imgGravel = (ImageView)FindViewById(Resource.Id.imageGravel);
            ImageView imgSand = (ImageView)FindViewById(Resource.Id.imageSand);
            ImageView imgClay = (ImageView)FindViewById(Resource.Id.imageClay);
            ImageView imgSilt = (ImageView)FindViewById(Resource.Id.imageSilt);

            // Tapping a picture calls PerformClick on its radio button. That checks the button and
            // runs the same OnClick as a direct tap, because each radio's listener is set to this
            // activity below.
            imgGravel.Click += (sender, e) =>
            {
                radioGravel.PerformClick();
            };

            imgSand.Click += (sender, e) =>
            {
                radioSand.PerformClick();
            };

            imgClay.Click += (sender, e) =>
            {
                radioClay.PerformClick();
            };

            imgSilt.Click += (sender, e) =>
            {
                radioSilt.PerformClick();
            };

            TextView defModMin = FindViewById<TextView>(Resource.Id.textViewDefMin);
            TextView defModMax = FindViewById<TextView>(Resource.Id.textViewDefMax);

            ToggleButton tgSoilClean = (ToggleButton)FindViewById(Resource.Id.toggleButtonSoil2);
            ToggleButton tbContinue = (ToggleButton)FindViewById(Resource.Id.toggleButtonContinue);

            TextView txtIntro = (TextView)FindViewById(Resource.Id.txtIntroIson123);
            txtIntro.Text = this.Resources.GetString(Resource.String.GEO02_1_IntroIso);

            // Every selector and both toggles share OnClick, which re-reads all of their states
            // each time. The result therefore follows the whole current selection rather than only
            // the view that was tapped.
            radioGravel.SetOnClickListener(this);
            radioSand.SetOnClickListener(this);
            radioClay.SetOnClickListener(this);
            radioSilt.SetOnClickListener(this);
            tgSoilClean.SetOnClickListener(this);
            tbContinue.SetOnClickListener(this);
            rbWrinkeld.SetOnClickListener(this);
            rbHum.SetOnClickListener(this);
            rbFumarole.SetOnClickListener(this);
            rbChilled.SetOnClickListener(this);
            rbFrickes.SetOnClickListener(this);
            rbColumnar.SetOnClickListener(this);
            rbJoint.SetOnClickListener(this);
            rbSlabbed.SetOnClickListener(this);
            rbTabular.SetOnClickListener(this);

            // The back button only finishes the activity; OnDestroy then runs and requests the
            // interstitial.
            ImageButton buttonB21Pevious = (ImageButton)FindViewById(Resource.Id.buttonB21Previous);
            buttonB21Pevious.Click += (sender, e) =>
            {
                this.Finish();
            };
        }

        /// <summary>
        /// Rebuilds the screen state from the current check states on every click. It first shows
        /// the sections for the chosen soil. It then tests each combination of soil, sub-option and
        /// toggle, and for each one that holds it stores that row position and calls SoilTable1.
        /// The tests are not exclusive: if several hold, each runs in order and the last one's row
        /// stays on screen. If no sub-option is checked, nothing is stored or shown.
        /// </summary>
        public void OnClick(View v)
        {
            // The same preference files that SoilTable1 reads; storing SoilTable1Pos here is how
            // the row choice reaches it.
            ISharedPreferences quan = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences units = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            LinearLayout Linear1 = (LinearLayout)FindViewById(Resource.Id.linearLayout4);
            LinearLayout Linear2 = (LinearLayout)FindViewById(Resource.Id.linearLayout1);
            LinearLayout Linear3 = (LinearLayout)FindViewById(Resource.Id.linearLayout5);
            LinearLayout Linear4 = (LinearLayout)FindViewById(Resource.Id.Isotropic2to3);

            RadioButton radioGravel = (RadioButton)FindViewById(Resource.Id.radioButtonGravel);
            RadioButton radioSand = (RadioButton)FindViewById(Resource.Id.radioButtonSand);
            RadioButton radioClay = (RadioButton)FindViewById(Resource.Id.radioButtonClay);
            RadioButton radioSilt = (RadioButton)FindViewById(Resource.Id.radioButtonSilt);
            RadioButton rbWrinkeld = (RadioButton)FindViewById(Resource.Id.radioButtonWrinkled);
            RadioButton rbHum = (RadioButton)FindViewById(Resource.Id.radioButtonHummocks);
            RadioButton rbFumarole = (RadioButton)FindViewById(Resource.Id.radioButtonFumarole);
            RadioButton rbChilled = (RadioButton)FindViewById(Resource.Id.radioButtonChilled);
            RadioButton rbFrickes = (RadioButton)FindViewById(Resource.Id.radioButtonFrickes);
            RadioButton rbColumnar = (RadioButton)FindViewById(Resource.Id.radioButtonColumnar);
            RadioButton rbJoint = (RadioButton)FindViewById(Resource.Id.radioButtonJoint);
            RadioButton rbSlabbed = (RadioButton)FindViewById(Resource.Id.radioButtonSlabbed);
            RadioButton rbTabular = (RadioButton)FindViewById(Resource.Id.radioButtonTabular);

            TextView defModMin = FindViewById<TextView>(Resource.Id.textViewDefMin);
            TextView defModMax = FindViewById<TextView>(Resource.Id.textViewDefMax);

            ToggleButton tgSoilClean = (ToggleButton)FindViewById(Resource.Id.toggleButtonSoil2);
            ToggleButton tbContinue = (ToggleButton)FindViewById(Resource.Id.toggleButtonContinue);

            // Radio soil - gravel, sand, clay and silt
            if (radioGravel.Checked == true)
            {
                // Gravel and sand show Linear1 and Linear3 and hide Linear2 and Linear4; clay and
                // silt do the reverse. If none of the four is checked, visibility stays as the
                // layout set it.
                Linear1.Visibility = ViewStates.Visible;
                Linear3.Visibility = ViewStates.Visible;
                Linear2.Visibility = ViewStates.Gone;
                Linear4.Visibility = ViewStates.Gone;
            }
            if (radioSand.Checked == true)
            {
                Linear1.Visibility = ViewStates.Visible;
                Linear3.Visibility = ViewStates.Visible;
                Linear2.Visibility = ViewStates.Gone;
                Linear4.Visibility = ViewStates.Gone;
            }

            if (radioClay.Checked == true)
            {
                Linear1.Visibility = ViewStates.Gone;
                Linear3.Visibility = ViewStates.Gone;
                Linear2.Visibility = ViewStates.Visible;
                Linear4.Visibility = ViewStates.Visible;
            }
            if (radioSilt.Checked == true)
            {
                Linear1.Visibility = ViewStates.Gone;
                Linear3.Visibility = ViewStates.Gone;
                Linear2.Visibility = ViewStates.Visible;
                Linear4.Visibility = ViewStates.Visible;
            }
            // Clay and silt rows combine tbContinue with the Columnar, Joint, Slabbed and Tabular
            // options, indexed 0 to 3. The position is a base plus the option index: 0 for clay
            // and 4 for silt when tbContinue is checked, 8 and 12 when it is not. For example,
            // silt with Slabbed and tbContinue off gives 12 + 2 = 14.
            if (radioClay.Checked == true && rbColumnar.Checked == true && tbContinue.Checked == true)
            {
                // Apply updates the in-memory preferences at once and writes to disk later, so the
                // GetInt in SoilTable1 on the next line already sees the new position.
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 0);
                e.Apply();
                SoilTable1();
            }
            if (radioClay.Checked == true && rbJoint.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 1);
                e.Apply();
                SoilTable1();
            }
            if (radioClay.Checked == true && rbSlabbed.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 2);
                e.Apply();
                SoilTable1();
            }
            if (radioClay.Checked == true && rbTabular.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 3);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbColumnar.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 4);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbJoint.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 5);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbSlabbed.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 6);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbTabular.Checked == true && tbContinue.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 7);
                e.Apply();
                SoilTable1();
            }
            // With tbContinue unchecked, the same four clay and silt options move 8 rows further
            // down, to positions 8 to 15.
            if (radioClay.Checked == true && rbColumnar.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 8);
                e.Apply();
                SoilTable1();
            }
            if (radioClay.Checked == true && rbJoint.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 9);
                e.Apply();
                SoilTable1();
            }
            if (radioClay.Checked == true && rbSlabbed.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 10);
                e.Apply();
                SoilTable1();
            }
            if (radioClay.Checked == true && rbTabular.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 11);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbColumnar.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 12);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbJoint.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 13);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbSlabbed.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 14);
                e.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked == true && rbTabular.Checked == true && tbContinue.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 15);
                e.Apply();
                SoilTable1();
            }
            // Gravel and sand rows combine tgSoilClean with the Wrinkled, Hummocks, Fumarole,
            // Chilled and Frickes options, indexed 0 to 4. The base is 16 for gravel and 21 for
            // sand when tgSoilClean is checked, 26 and 31 when it is not. For example, sand with
            // Chilled and tgSoilClean off gives 31 + 3 = 34. tbContinue plays no part in these
            // rows.
            if (radioGravel.Checked == true && rbWrinkeld.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 16);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbHum.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 17);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbFumarole.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 18);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbChilled.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 19);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbFrickes.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 20);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbWrinkeld.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 21);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbHum.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 22);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbFumarole.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 23);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbChilled.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 24);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbFrickes.Checked == true && tgSoilClean.Checked == true)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 25);
                e.Apply();
                SoilTable1();
            }
            // With tgSoilClean unchecked, the gravel and sand options move 10 rows further down,
            // to positions 26 to 35, the highest positions this method stores.
            if (radioGravel.Checked == true && rbWrinkeld.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 26);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbHum.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 27);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbFumarole.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 28);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbChilled.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 29);
                e.Apply();
                SoilTable1();
            }
            if (radioGravel.Checked == true && rbFrickes.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 30);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbWrinkeld.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 31);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbHum.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 32);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbFumarole.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 33);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbChilled.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 34);
                e.Apply();
                SoilTable1();
            }
            if (radioSand.Checked == true && rbFrickes.Checked == true && tgSoilClean.Checked == false)
            {
                ISharedPreferencesEditor e = quan.Edit();
                e.PutInt("SoilTable1Pos", 35);
                e.Apply();
                SoilTable1();
            }
        }

        /// <summary>
        /// Resumes the banner only if OnCreate has assigned it.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            ISharedPreferences pref = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
            var okky2 = pref.GetString("okky2", string.Empty);

            if (adViewGe02_1 != null)
            {
                adViewGe02_1.Resume();
            }
        }

        /// <summary>
        /// Destroys the banner first, which relies on OnCreate having assigned it. A full-page ad
        /// is then requested after the base call.
        /// </summary>
        protected override void OnDestroy()
        {
            adViewGe02_1.Destroy();
            base.OnDestroy();
            //Interstitial ad
            ShowInterstitial();
        }

        /// <summary>
        /// Builds a new full-page ad on each call through AdWrapper. It is shown only from the
        /// AdLoaded handler, and only when IsLoaded is true.
        /// </summary>
        void ShowInterstitial()
        {
            var FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "YOUR_AD_UNIT_ID");
            var adListener = new adlistener();
            adListener.AdLoaded += delegate
            {
                if (FinalInterstitialAd.IsLoaded)
                {
                    FinalInterstitialAd.Show();
                }
            };

            // The listener is attached before CustomBuild, so the handler is already in place when
            // that call runs.
            FinalInterstitialAd.AdListener = adListener;
            AdWrapper.CustomBuild(FinalInterstitialAd);
        }
    }
}
