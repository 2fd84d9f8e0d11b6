/*
 * Shows one row of a soil property table, picked by radio buttons and two toggle buttons, with its
 * cohesion range in the user's chosen units. OnCreate builds the screen, loads a banner ad and
 * sends every selector click to OnClick. OnClick switches which layout groups are visible, turns
 * the current selection into a row index from 0 to 35 and stores it under "SoilTable1Pos" in the
 * "Quantities" preferences. It then calls SoilTable1, which reads that index back, queries
 * SOILTABLE1 and writes the row's minimum and maximum cohesion into the result labels. Because
 * OnClick writes the preference before calling SoilTable1, that preference is the channel between
 * them.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Database.Sqlite;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace BralaRa
{
    /// <summary>
    /// Activity locked to portrait. It implements View.IOnClickListener so that a single OnClick
    /// method serves every radio button and toggle button registered in OnCreate.
    /// </summary>
    [Activity(Label = "@string/coef", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Geo02Act01 : AppCompatActivity, View.IOnClickListener
    {
        /// <summary>
        /// Column names of SOILTABLE1. SoilTable1 puts them into the projection in this declared
        /// order, and it reads the cursor by index (0 to 20) on the strength of that order.
        /// Reordering the array means changing the GetString indices to match.
        /// </summary>
        public static string ROW_ID = "id_";
        public static string ROW_SOIL = "Soil";
        public static string ROW_TYPE = "Type";
        public static string ROW_POISSON = "Poisson";
        /// <summary>
        /// Each measured quantity has one column per unit system: suffix _US, _SI or _M. SoilTable1
        /// picks the suffix that matches the "UnitsSet" preference value "US", "SI" or "Metric".
        /// </summary>
        public static string ROW_UW_US = "UnitWeight_US";
        public static string ROW_UW_SI = "UnitWeight_SI";
        public static string ROW_UW_M = "UnitWeight_M";
        public static string ROW_DEF_MOD_MIN_US = "DefModulusMin_US";
        public static string ROW_DEF_MOD_MAX_US = "DefModulusMax_US";
        public static string ROW_DEF_MOD_MIN_SI = "DefModulusMin_SI";
        public static string ROW_DEF_MOD_MAX_SI = "DefModulusMax_SI";
        public static string ROW_DEF_MOD_MIN_M = "DefModulusMin_M";
        public static string ROW_DEF_MOD_MAX_M = "DefModulusMax_M";
        public static string ROW_PHIMIN = "PhiMin";
        public static string ROW_PHIMAX = "PhiMax";
        public static string ROW_COHESION_MIN_US = "CohesionMin_US";
        public static string ROW_COHESION_MAX_US = "CohesionMax_US";
        public static string ROW_COHESION_MIN_SI = "CohesionMin_SI";
        public static string ROW_COHESION_MAX_SI = "CohesionMax_SI";
        public static string ROW_COHESION_MIN_M = "CohesionMin_M";
        public static string ROW_COHESION_MAX_M = "CohesionMax_M";

        /// <summary>
        /// Name of the table that SoilTable1 queries. Every row of it is fetched, and the row shown
        /// is chosen by cursor position, not by a WHERE clause.
        /// </summary>
        public const string TABLE_SOIL_1 = "SOILTABLE1";
        /// <summary>
        /// Banner ad view looked up in OnCreate. OnResume resumes it and OnDestroy destroys it.
        /// </summary>
        protected AdView adViewGe02_1;
        /// <summary>
        /// Interstitial created in OnCreate with a unit id. The ad that actually appears on exit
        /// comes from ShowInterstitial instead.
        /// </summary>
        public InterstitialAd interstitialAd;

        /// <summary>
        /// Reads the row index saved by OnClick and the unit system, loads that row of SOILTABLE1
        /// and fills the eight result labels. It calls no other method of this class and returns
        /// nothing. All of its output goes into the views.
        /// </summary>
        public void SoilTable1()
        {
            // Both preference files are opened per call rather than cached, so each call sees the
            // latest index written by OnClick.
            var prefsQuantities = Application.Context.GetSharedPreferences(
                "Quantities", FileCreationMode.Private);
            var prefsUnits = Application.Context.GetSharedPreferences(
                "Units", FileCreationMode.Private);

            // Each table has two label pairs, a "Toolbar" one and an "Artidal" one. The Min/Max
            // header labels are filled below with the unit text, and the value labels with the
            // cohesion numbers.
            TextView txtSoilToolbarTable1 = (TextView)FindViewById(Resource.Id.txtSoilToolbarTable1);
            TextView txtSoilArtdialTable1 = (TextView)FindViewById(Resource.Id.txtSoilArtidalTable1);
            TextView txtPoissonToolbarTable1 = (TextView)FindViewById(Resource.Id.txtPoissonToolbarTable1);
            TextView txtPoissonArtdialTable1 = (TextView)FindViewById(Resource.Id.txtPoissonArtidalTable1);
            TextView txtLbsFt = (TextView)FindViewById(Resource.Id.txtLbsFt);
            TextView txtLbsFt_Art = (TextView)FindViewById(Resource.Id.txtLbsFt_Art);
            TextView txtMax = (TextView)FindViewById(Resource.Id.txtMax);
            TextView txtMax_Art = (TextView)FindViewById(Resource.Id.txtMax_Art);

            // CreateDataBase runs before ReadableDatabase is taken, so the helper has prepared the
            // database file before the query below runs.
            DatabaseHelper db = new DatabaseHelper(this.ApplicationContext);
            db.CreateDataBase();
            SQLiteDatabase sql = db.ReadableDatabase;

            // The position array has 36 entries, one for each index 0 to 35 that OnClick can
            // write.
            int tableColumns = 36;
            string[] columns;
            // Projection order fixes the cursor indices: 0 = id, 1 = soil, 2 = type, 3 = Poisson,
            // 4 to 6 = unit weight, 7 to 12 = deformation modulus min/max, 13 to 14 = friction
            // angle min/max, 15 to 20 = cohesion min/max per unit system.
            columns = new string[] { ROW_ID, ROW_SOIL, ROW_TYPE, ROW_POISSON, ROW_UW_US, ROW_UW_SI, ROW_UW_M,
                ROW_DEF_MOD_MIN_US, ROW_DEF_MOD_MAX_US, ROW_DEF_MOD_MIN_SI, ROW_DEF_MOD_MAX_SI, ROW_DEF_MOD_MIN_M, ROW_DEF_MOD_MAX_M,
                ROW_PHIMIN, ROW_PHIMAX, ROW_COHESION_MIN_US, ROW_COHESION_MAX_US, ROW_COHESION_MIN_SI, ROW_COHESION_MAX_SI,
                ROW_COHESION_MIN_M, ROW_COHESION_MAX_M};

            // A query with no selection, grouping or ordering returns the whole table in the
            // database's own row order. The stored index therefore picks a row purely by its
            // position in that result.
            ICursor c = sql.Query(TABLE_SOIL_1, columns, null, null, null, null, null);
            int[] Table1Position = new int[tableColumns];
            for (int i = 0; i < Table1Position.Length; i++)
            {
                Table1Position[i] = i;
            }

            // Locals start as empty strings, so if the cursor cannot reach the row they stay
            // empty. In that case no label is touched, since all the assignments sit inside the
            // same if.
            String mId = "";
            String mSoil = "";
            String mType = "";
            String mPoisson = "";
            String mSoilWeight_US = "";
            String mSoilWeight_SI = "";
            String mSoilWeight_M = "";
            String modMin_US = "";
            String modMax_US = "";
            String modMin_SI = "";
            String modMax_SI = "";
            String modMin_M = "";
            String modMax_M = "";
            string phiMin = "";
            string phiMax = "";
            string cohesionMin_US = "";
            string cohesionMax_US = "";
            string cohesionMin_SI = "";
            string cohesionMax_SI = "";
            string cohesionMin_M = "";
            string cohesionMax_M = "";

            // A missing preference yields position 0, the first row. A missing unit system yields
            // an empty string, which matches none of the three branches below.
            int position = prefsQuantities.GetInt("SoilTable1Pos", 0);
            string unitsSet = prefsUnits.GetString("UnitsSet", String.Empty);

            db.OpenDataBase();
            // MoveToPosition returns false when position is negative or at least the row count.
            // For example, index 35 against a 20-row table displays nothing and leaves the labels
            // holding their previous text.
            if (c != null && c.MoveToPosition(position))
            {
                // All 21 columns are read as strings, but only the six cohesion columns (15 to 20)
                // reach the screen in this method.
                mId = c.GetString(0);
                mSoil = c.GetString(1);
                mType = c.GetString(2);
                mPoisson = c.GetString(3);
                mSoilWeight_US = c.GetString(4);
                mSoilWeight_SI = c.GetString(5);
                mSoilWeight_M = c.GetString(6);
                modMin_US = c.GetString(7);
                modMax_US = c.GetString(8);
                modMin_SI = c.GetString(9);
                modMax_SI = c.GetString(10);
                modMin_M = c.GetString(11);
                modMax_M = c.GetString(12);
                phiMin = c.GetString(13);
                phiMax = c.GetString(14);
                cohesionMin_US = c.GetString(15);
                cohesionMax_US = c.GetString(16);
                cohesionMin_SI = c.GetString(17);
                cohesionMax_SI = c.GetString(18);
                cohesionMin_M = c.GetString(19);
                cohesionMax_M = c.GetString(20);

                // The three unit checks are independent ifs with exact, case-sensitive matches.
                // Only one can be true for a given string, and a value such as "us" or "" updates
                // no view.
                if (unitsSet == "US")
                {
                    // Headers are built as "Min (" + unit + ")" from string resources, so the unit
                    // text can change without touching this code.
                    txtLbsFt.Text = "Min (" + Resources.GetString(Resource.String.txt_lbs_ft) + ")";
                    txtLbsFt_Art.Text = "Min (" + Resources.GetString(Resource.String.txt_lbs_ft) + ")";
                    txtMax.Text = "Max (" + Resources.GetString(Resource.String.txt_lbs_ft) + ")";
                    txtMax_Art.Text = "Max (" + Resources.GetString(Resource.String.txt_lbs_ft) + ")";
                    // US branch: both min labels get column 15 (CohesionMin_US) and both max
                    // labels get column 16 (CohesionMax_US).
                    txtSoilToolbarTable1.Text = cohesionMin_US;
                    txtPoissonToolbarTable1.Text = cohesionMin_US;
                    txtSoilArtdialTable1.Text = cohesionMax_US;
                    txtPoissonArtdialTable1.Text = cohesionMax_US;
                }

                if (unitsSet == "SI")
                {
                    // SI branch: headers use the kN/m2 unit resource, and values come from columns
                    // 17 and 18.
                    txtLbsFt.Text = "Min (" + Resources.GetString(Resource.String.txt_kN_m2) + ")";
                    txtLbsFt_Art.Text = "Min (" + Resources.GetString(Resource.String.txt_kN_m2) + ")";
                    txtMax.Text = "Max (" + Resources.GetString(Resource.String.txt_kN_m2) + ")";
                    txtMax_Art.Text = "Max (" + Resources.GetString(Resource.String.txt_kN_m2) + ")";
                    txtSoilToolbarTable1.Text = cohesionMin_SI;
                    txtPoissonToolbarTable1.Text = cohesionMin_SI;
                    txtSoilArtdialTable1.Text = cohesionMax_SI;
                    txtPoissonArtdialTable1.Text = cohesionMax_SI;
                }

                if (unitsSet == "Metric")
                {
                    // Metric branch: headers use the txt_kg_m3_Mod resource, and values come from
                    // columns 19 and 20.
                    txtLbsFt.Text = "Min (" + Resources.GetString(Resource.String.txt_kg_m3_Mod) + ")";
                    txtLbsFt_Art.Text = "Min (" + Resources.GetString(Resource.String.txt_kg_m3_Mod) + ")";
                    txtMax.Text = "Max (" + Resources.GetString(Resource.String.txt_kg_m3_Mod) + ")";
                    txtMax_Art.Text = "Max (" + Resources.GetString(Resource.String.txt_kg_m3_Mod) + ")";
                    txtSoilToolbarTable1.Text = cohesionMin_M;
                    txtPoissonToolbarTable1.Text = cohesionMin_M;
                    txtSoilArtdialTable1.Text = cohesionMax_M;
                    txtPoissonArtdialTable1.Text = cohesionMax_M;
                }
                // The helper is closed only after a successful row read. The cursor is closed
                // separately just below whenever it is non-null.
                db.Close();
            }
            // Closes the cursor whether or not the row was found, so each call releases the cursor
            // it opened.
            if (c != null) { c.Close(); }
        }

        /// <summary>
        /// Inflates the layout, starts the banner ad, wires the image shortcuts and the back
        /// button, and registers this activity as click listener for all selectors. No table row is
        /// shown until the first OnClick.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.content_cohesionless_table_act1);

            // The banner loads immediately with a default AdRequest. FindViewById must return a
            // view here, or the LoadAd call fails.
            adViewGe02_1 = FindViewById<AdView>(Resource.Id.ge02_act1_adView);
            AdRequest adRequestGe02_1 = new AdRequest.Builder().Build();
            adViewGe02_1.LoadAd(adRequestGe02_1);

            // The interstitial is constructed and given its unit id here, and no load call is made
            // in this method.
            interstitialAd = new InterstitialAd(this);
            interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

            LinearLayout layoutgxstatic = (LinearLayout)FindViewById(Resource.Id.layoutgxstatic);
            LinearLayout layoutgeo = (LinearLayout)FindViewById(Resource.Id.layoutgeo);
            LinearLayout layoutgeoart = (LinearLayout)FindViewById(Resource.Id.layoutgeoart);
            LinearLayout layoutgeoart1 = (LinearLayout)FindViewById(Resource.Id.layoutgeoart1);
            RadioButton radiobuttonGravel = (RadioButton)FindViewById(Resource.Id.radioButtonGravel);
            RadioButton radiobuttonSand = (RadioButton)FindViewById(Resource.Id.radioButtonSand);
            RadioButton radiobuttonClay = (RadioButton)FindViewById(Resource.Id.radioButtonClay);
            RadioButton radiobuttonSilt = (RadioButton)FindViewById(Resource.Id.radioButtonSilt);
            RadioButton raBtnLooseGravel = (RadioButton)FindViewById(Resource.Id.raBtnLooseGravel);
            RadioButton raBtnLooseSand = (RadioButton)FindViewById(Resource.Id.raBtnLooseSand);
            RadioButton raBtnMediumGravel = (RadioButton)FindViewById(Resource.Id.raBtnMediumGravel);
            RadioButton raBtnDenseSand = (RadioButton)FindViewById(Resource.Id.raBtnDenseSand);
            RadioButton raBtnMediumSand = (RadioButton)FindViewById(Resource.Id.raBtnMediumSand);
            RadioButton raBtnDenseGravel = (RadioButton)FindViewById(Resource.Id.raBtnDenseGravel);
            RadioButton raBtnLooseSilt = (RadioButton)FindViewById(Resource.Id.raBtnLooseSilt);
            RadioButton raBtnDenseSilt = (RadioButton)FindViewById(Resource.Id.raBtnDenseSilt);
            RadioButton raBtnMediumSilt = (RadioButton)FindViewById(Resource.Id.raBtnMediumSilt);
            ImageView imageViewGravel = (ImageView)FindViewById(Resource.Id.imageViewGravel);
            ImageView imageViewSand = (ImageView)FindViewById(Resource.Id.imageViewSand);
            ImageView imageViewClay = (ImageView)FindViewById(Resource.Id.imageViewClay);
            ImageView imageViewSilt = (ImageView)FindViewById(Resource.Id.imageViewSilt);
            // Tapping a soil image forwards to its category radio button. PerformClick runs that
            // button's click handling, including the listener set below, so an image tap reaches
            // OnClick just like a direct tap.
            imageViewGravel.Click += (e, o) =>
            {
                radiobuttonGravel.PerformClick();
            };
            imageViewSand.Click += (e, o) =>
            {
                radiobuttonSand.PerformClick();
            };
            imageViewClay.Click += (e, o) =>
            {
                radiobuttonClay.PerformClick();
            };
            imageViewSilt.Click += (e, o) =>
            {
                radiobuttonSilt.PerformClick();
            };
            TextView txtSoilToolbarTable1 = (TextView)FindViewById(Resource.Id.txtSoilToolbarTable1);
            TextView txtSoilArtdialTable1 = (TextView)FindViewById(Resource.Id.txtSoilArtidalTable1);
            ToggleButton toggleButtonLoose = (ToggleButton)FindViewById(Resource.Id.toggleButtonLoose);
            ToggleButton toggleButtonDense = (ToggleButton)FindViewById(Resource.Id.toggleButtonDense);
            TextView Geo02Act01title = (TextView)FindViewById(Resource.Id.txtTittle1Geo2_Act1);
            // The screen title is set from a string resource at creation.
            Geo02Act01title.Text = Resources.GetString(Resource.String.txtSoilTables);
            // Both toggles start hidden. OnClick still reads their Checked state to decide which
            // half of the index range is used.
            toggleButtonLoose.Visibility = ViewStates.Gone;
            toggleButtonDense.Visibility = ViewStates.Gone;
            // Every category radio, every sub-type radio and both toggles route to the same
            // OnClick. That method re-reads the whole selection on each click instead of acting on
            // the view that was clicked.
            radiobuttonGravel.SetOnClickListener(this);
            radiobuttonSand.SetOnClickListener(this);
            radiobuttonClay.SetOnClickListener(this);
            radiobuttonSilt.SetOnClickListener(this);
            raBtnLooseGravel.SetOnClickListener(this);
            raBtnLooseSand.SetOnClickListener(this);
            raBtnLooseSilt.SetOnClickListener(this);
            raBtnMediumGravel.SetOnClickListener(this);
            raBtnMediumSand.SetOnClickListener(this);
            raBtnMediumSilt.SetOnClickListener(this);
            raBtnDenseSand.SetOnClickListener(this);
            raBtnDenseGravel.SetOnClickListener(this);
            raBtnDenseSilt.SetOnClickListener(this);
            toggleButtonLoose.SetOnClickListener(this);
            toggleButtonDense.SetOnClickListener(this);

            // Back button closes the activity, which leads to OnDestroy and the exit interstitial.
            ImageButton ge02SubBackBtn = (ImageButton)FindViewById(Resource.Id.ge02_1_BackBtn);
            ge02SubBackBtn.Click += (e, o) =>
            {
                Finish();
            };
        }

        /// <summary>
        /// Ignores which view v was clicked. It looks up every control again, sets layout
        /// visibility from the category radio, then tests all 36 selection combinations. For each
        /// match it saves the row index and calls SoilTable1.
        /// </summary>
        public void OnClick(View v)
        {
            var prefsQuantities = Application.Context.GetSharedPreferences(
             "Quantities", FileCreationMode.Private);
            var prefsUnits = Application.Context.GetSharedPreferences(
                "Units", FileCreationMode.Private);

            LinearLayout layoutgeo = (LinearLayout)FindViewById(Resource.Id.layoutgeo);
            LinearLayout layoutgxstatic = (LinearLayout)FindViewById(Resource.Id.layoutgxstatic);
            LinearLayout layoutgeoart = (LinearLayout)FindViewById(Resource.Id.layoutgeoart);
            LinearLayout layoutgeoart1 = (LinearLayout)FindViewById(Resource.Id.layoutgeoart1);
            RadioButton radiobuttonGravel = (RadioButton)FindViewById(Resource.Id.radioButtonGravel);
            RadioButton radiobuttonSand = (RadioButton)FindViewById(Resource.Id.radioButtonSand);
            RadioButton radiobuttonClay = (RadioButton)FindViewById(Resource.Id.radioButtonClay);
            RadioButton radiobuttonSilt = (RadioButton)FindViewById(Resource.Id.radioButtonSilt);
            RadioButton raBtnLooseGravel = (RadioButton)FindViewById(Resource.Id.raBtnLooseGravel);
            RadioButton raBtnLooseSand = (RadioButton)FindViewById(Resource.Id.raBtnLooseSand);
            RadioButton raBtnMediumGravel = (RadioButton)FindViewById(Resource.Id.raBtnMediumGravel);
            RadioButton raBtnDenseSand = (RadioButton)FindViewById(Resource.Id.raBtnDenseSand);
            RadioButton raBtnMediumSand = (RadioButton)FindViewById(Resource.Id.raBtnMediumSand);
            RadioButton raBtnDenseGravel = (RadioButton)FindViewById(Resource.Id.raBtnDenseGravel);
            RadioButton raBtnLooseSilt = (RadioButton)FindViewById(Resource.Id.raBtnLooseSilt);
            RadioButton raBtnDenseSilt = (RadioButton)FindViewById(Resource.Id.raBtnDenseSilt);
            RadioButton raBtnMediumSilt = (RadioButton)FindViewById(Resource.Id.raBtnMediumSilt);
            TextView txtSoilToolbarTable1 = (TextView)FindViewById(Resource.Id.txtSoilToolbarTable1);
            TextView txtSoilArtdialTable1 = (TextView)FindViewById(Resource.Id.txtSoilArtidalTable1);
            ToggleButton toggleButtonLoose = (ToggleButton)FindViewById(Resource.Id.toggleButtonLoose);
            ToggleButton toggleButtonDense = (ToggleButton)FindViewById(Resource.Id.toggleButtonDense);

            // Visibility step: Gravel or Sand shows layoutgxstatic and layoutgeoart and hides the
            // other two. Clay or Silt does the reverse. If no category is checked, visibility is
            // left as it was.
            if (radiobuttonGravel.Checked)
            {
                layoutgxstatic.Visibility = ViewStates.Visible;
                layoutgeoart.Visibility = ViewStates.Visible;
                layoutgeo.Visibility = ViewStates.Gone;
                layoutgeoart1.Visibility = ViewStates.Gone;
            }

            if (radiobuttonSand.Checked)
            {
                layoutgxstatic.Visibility = ViewStates.Visible;
                layoutgeoart.Visibility = ViewStates.Visible;
                layoutgeo.Visibility = ViewStates.Gone;
                layoutgeoart1.Visibility = ViewStates.Gone;
            }

            if (radiobuttonClay.Checked)
            {
                layoutgxstatic.Visibility = ViewStates.Gone;
                layoutgeoart.Visibility = ViewStates.Gone;
                layoutgeo.Visibility = ViewStates.Visible;
                layoutgeoart1.Visibility = ViewStates.Visible;
            }

            if (radiobuttonSilt.Checked)
            {
                layoutgxstatic.Visibility = ViewStates.Gone;
                layoutgeoart.Visibility = ViewStates.Gone;
                layoutgeo.Visibility = ViewStates.Visible;
                layoutgeoart1.Visibility = ViewStates.Visible;
            }

            // *************** Soil Table 1 show results ***************

            if (radiobuttonClay.Checked && raBtnDenseGravel.Checked && toggleButtonDense.Checked)
            {
                // Apply updates the in-memory preferences at once, so the GetInt inside the
                // SoilTable1 call on the next line already returns this index, even though the
                // disk write finishes later.
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 0);
                editor.Apply();
                SoilTable1();
            }

            // The sub-type radios are shared between categories. Loose silt under Clay with Dense
            // on gives index 1, while the same radio under Silt gives 5.
            if (radiobuttonClay.Checked && raBtnLooseSilt.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 1);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonClay.Checked && raBtnDenseSilt.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 2);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonClay.Checked && raBtnMediumSilt.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 3);
                editor.Apply();
                SoilTable1();
            }

            // Silt with Dense on uses indices 4 to 7, in the same sub-type order as Clay:
            // DenseGravel, LooseSilt, DenseSilt, MediumSilt.
            if (radiobuttonSilt.Checked && raBtnDenseGravel.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 4);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonSilt.Checked && raBtnLooseSilt.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 5);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonSilt.Checked && raBtnDenseSilt.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 6);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonSilt.Checked && raBtnMediumSilt.Checked && toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 7);
                editor.Apply();
                SoilTable1();
            }

            // With toggleButtonDense off, the same four Clay combinations shift by 8. For example,
            // Clay plus DenseGravel gives 8 instead of 0.
            if (radiobuttonClay.Checked && raBtnDenseGravel.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 8);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonClay.Checked && raBtnLooseSilt.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 9);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonClay.Checked && raBtnDenseSilt.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 10);
                editor.Apply();
                SoilTable1();
            }

            if (radiobuttonClay.Checked && raBtnMediumSilt.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 11);
                editor.Apply();
                SoilTable1();
            }

            // Silt with Dense off gives indices 12 to 15. Each if is tested on its own, not as
            // else-if, so if several combinations were checked at once, each would write its index
            // and refresh in turn, and the last one tested would stay on screen.
            if (radiobuttonSilt.Checked && raBtnDenseGravel.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 12);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSilt.Checked && raBtnLooseSilt.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 13);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSilt.Checked && raBtnDenseSilt.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 14);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSilt.Checked && raBtnMediumSilt.Checked && !toggleButtonDense.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 15);
                editor.Apply();
                SoilTable1();
            }
            // Gravel with Loose on gives indices 16 to 20, in the order LooseGravel, LooseSand,
            // MediumGravel, DenseSand, MediumSand.
            if (radiobuttonGravel.Checked && raBtnLooseGravel.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 16);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnLooseSand.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 17);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnMediumGravel.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 18);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnDenseSand.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 19);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnMediumSand.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 20);
                editor.Apply();
                SoilTable1();
            }
            // Sand with Loose on gives 21 to 25, in the same sub-type order as Gravel.
            if (radiobuttonSand.Checked && raBtnLooseGravel.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 21);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnLooseSand.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 22);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnMediumGravel.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 23);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnDenseSand.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 24);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnMediumSand.Checked && toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 25);
                editor.Apply();
                SoilTable1();
            }
            // With toggleButtonLoose off, Gravel and Sand shift by 10. For example, Gravel plus
            // LooseGravel gives 26 instead of 16.
            if (radiobuttonGravel.Checked && raBtnLooseGravel.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 26);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnLooseSand.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 27);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnMediumGravel.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 28);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnDenseSand.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 29);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonGravel.Checked && raBtnMediumSand.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 30);
                editor.Apply();
                SoilTable1();
            }
            // Worked case: Sand checked, raBtnMediumSand checked, toggleButtonLoose off matches
            // only this last group at its fifth entry. That stores 35 and makes SoilTable1 move
            // the cursor to the 36th row.
            if (radiobuttonSand.Checked && raBtnLooseGravel.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 31);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnLooseSand.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 32);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnMediumGravel.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 33);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnDenseSand.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 34);
                editor.Apply();
                SoilTable1();
            }
            if (radiobuttonSand.Checked && raBtnMediumSand.Checked && !toggleButtonLoose.Checked)
            {
                ISharedPreferencesEditor editor = prefsQuantities.Edit();
                editor.PutInt("SoilTable1Pos", 35);
                editor.Apply();
                SoilTable1();
            }
        }
        /// <summary>
        /// Resumes the banner after the base call. The null check covers the case where the field
        /// has not been assigned.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // Reads the "okky2" value from the "progress" preferences into a local.
            var prefs = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
            var key = prefs.GetString("okky2", String.Empty);



            if (adViewGe02_1 != null) { adViewGe02_1.Resume(); }

        }
        /// <summary>
        /// Destroys the banner before base.OnDestroy, then requests the exit interstitial. That
        /// final ad is shown from the activity that is being destroyed.
        /// </summary>
        protected override void OnDestroy()
        {
            adViewGe02_1.Destroy();
            base.OnDestroy();

            ShowInterstitial();

        }



        /// <summary>
        /// Builds a full-page ad through AdWrapper, attaches a listener that shows it once loaded,
        /// and hands it to AdWrapper.CustomBuild.
        /// </summary>
        private void ShowInterstitial()
        {

            var finalIntertitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-0000000000000000/0000000000");

            var adlistener = new adlistener();

            // The handler shows the ad only if IsLoaded is true when AdLoaded fires. If loading
            // never completes, nothing is shown.
            adlistener.AdLoaded += () =>
            {
                if (finalIntertitialAd.IsLoaded)
                    finalIntertitialAd.Show();
            };

            // The listener is assigned before CustomBuild is called, so it is already attached for
            // anything that call triggers.
            finalIntertitialAd.AdListener = adlistener;


            AdWrapper.CustomBuild(finalIntertitialAd);


        }


    }
}
