/*
 * Shows the PhiMin and PhiMax values of one row of the SOILTABLE1 SQLite table for the soil choice
 * made on screen. OnCreate inflates the layout, loads a banner ad and registers the activity as
 * click listener for the soil radio buttons and the two toggles. Each click goes to OnClick, which
 * switches which layout groups are visible and turns the checked combination into a row index from
 * 0 to 35. OnClick stores that index under "SoilTable1Pos" in the "Quantities" preferences and
 * then calls SoilTable1. SoilTable1 reads the index back, moves a cursor to that row and copies
 * its values into four text views. The preference key is the only link between the two methods, so
 * the write has to happen before the call.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views.InputMethods;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Gms.Ads;
using Android.Gms.Ads.Reward;
using Android.Database;
using Android.Database.Sqlite;

namespace BralaRa
{
	/// <summary>
	/// Portrait-only activity whose title comes from the coef string resource. It implements
	/// View.IOnClickListener itself, so every control registered with SetOnClickListener(this)
	/// reports to the one OnClick below.
	/// </summary>
	[Activity(Label = "@string/coef", ScreenOrientation = ScreenOrientation.Portrait)]
	public class Geo02Act08 : AppCompatActivity, View.IOnClickListener
    {
        /// <summary>
        /// Column names of SOILTABLE1. SoilTable1 lists them in this order in its projection, so
        /// the cursor index of each column is its place in that array, from 0 for ROW_ID to 20 for
        /// ROW_COHESION_MAX_M. Reordering the array shifts every GetString index in SoilTable1.
        /// </summary>
        public static string ROW_ID = "id_";
        public static string ROW_SOIL = "Soil";
        public static string ROW_TYPE = "Type";
        public static string ROW_POISSON = "Poisson";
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
        /// Name of the table that SoilTable1 queries. Rows are reached by cursor position, not by
        /// id, so the row order returned by the query decides which soil each index 0..35 from
        /// OnClick maps to.
        /// </summary>
        public const string TABLE_SOIL_1 = "SOILTABLE1";

        /// <summary>
        /// Banner view found in OnCreate and then resumed in OnResume and destroyed in OnDestroy.
        /// It is an instance field so all three lifecycle methods work on the same view.
        /// </summary>
        protected AdView adViewGe02_1;
        public InterstitialAd interstitialAd;

        /// <summary>
        /// Loads one soil row and writes its PhiMin and PhiMax into the result text views. The row
        /// is picked by the "SoilTable1Pos" value in the "Quantities" preferences, and the unit
        /// system by "UnitsSet" in the "Units" preferences. Nothing is passed in, so callers set
        /// the position in preferences first, as every block in OnClick does.
        /// </summary>
        public void SoilTable1()
        {
            //Shared Preferences
            ISharedPreferences preferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences units = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
            // The four result views are looked up again on each call rather than cached, so this
            // method only works after SetContentView in OnCreate has inflated the layout that
            // holds them.
            TextView tv_wuay2 = (TextView)FindViewById(Resource.Id.tv_wuay2);
            TextView tv_wuay1 = (TextView)FindViewById(Resource.Id.tv_wuay1);
            TextView tv_wuay3 = (TextView)FindViewById(Resource.Id.tv_wuay3);
            TextView tv_wuay4 = (TextView)FindViewById(Resource.Id.tv_wuay4);

            //Database
            DatabaseHelper db = new DatabaseHelper(this.ApplicationContext);
            // CreateDataBase runs before ReadableDatabase, so the table exists by the time the
            // handle is opened and queried below.
            db.CreateDataBase();
            SQLiteDatabase sqlitedb = db.ReadableDatabase;
            // Number of positions OnClick can produce: indexes 0 through 35, thirty-six in all.
            int recCount = 36;
            string[] columns = new string[]
            {
                    ROW_ID, ROW_SOIL, ROW_TYPE, ROW_POISSON,
                    ROW_UW_US, ROW_UW_SI, ROW_UW_M,
                    ROW_DEF_MOD_MIN_US, ROW_DEF_MOD_MAX_US,ROW_DEF_MOD_MIN_SI, ROW_DEF_MOD_MAX_SI, ROW_DEF_MOD_MIN_M, ROW_DEF_MOD_MAX_M,
                    ROW_PHIMIN, ROW_PHIMAX,
                    ROW_COHESION_MIN_US, ROW_COHESION_MAX_US, ROW_COHESION_MIN_SI,ROW_COHESION_MAX_SI,ROW_COHESION_MIN_M,ROW_COHESION_MAX_M
            };

            // No selection, grouping or ordering is given, so the cursor covers every row of the
            // table in the order the database returns them. The single row needed is then reached
            // by position.
            ICursor curGe = sqlitedb.Query(TABLE_SOIL_1, columns, null, null, null, null, null);

            int[] num_1 = new int[recCount];

            for (int i = 0; i < num_1.Length; i++)
            {
                num_1[i] = i;
            }

            //Data Variables
            string id_ = "";
            string soil = "";
            string type = "";
            string poisson = "";
            string uwus = "";
            string uwsi = "";
            string uwm = "";
            string DefModulusMin_US = "";
            string DefModulusMax_US = "";
            string DefModulusMin_SI = "";
            string DefModulusMax_SI = "";
            string DefModulusMin_M = "";
            string DefModulusMax_M = "";
            string PhiMin = "";
            string PhiMax = "";
            string CohesionMin_US = "";
            string CohesionMax_US = "";
            string CohesionMin_SI = "";
            string CohesionMax_SI = "";
            string CohesionMin_M = "";
            string CohesionMax_M = "";

            //Values
            int soilGeneralPosition = preferences.GetInt("SoilTable1Pos", 0);

            // An empty string when no unit system has been saved. That value matches none of the
            // three branches below, so the views are left unchanged.
            string tempUnits = units.GetString("UnitsSet", string.Empty);

            db.OpenDataBase();
            if (curGe != null)
            {
                // Returns false when the position is negative or at least the row count. The views
                // then stay as they were.
                if (curGe.MoveToPosition(soilGeneralPosition))
                {
                    //Data received
                    id_ = curGe.GetString(0);
                    // Each index follows the place of its column in the columns array above.
                    // Column 1 is ROW_SOIL, column 2 ROW_TYPE, and so on through column 20,
                    // ROW_COHESION_MAX_M.
                    soil = curGe.GetString(1);
                    type = curGe.GetString(2);
                    poisson = curGe.GetString(3);
                    uwus = curGe.GetString(4);
                    uwsi = curGe.GetString(5);
                    uwm = curGe.GetString(6);
                    DefModulusMin_US = curGe.GetString(7);
                    DefModulusMax_US = curGe.GetString(8);
                    DefModulusMin_SI = curGe.GetString(9);
                    DefModulusMax_SI = curGe.GetString(10);
                    DefModulusMin_M = curGe.GetString(11);
                    DefModulusMax_M = curGe.GetString(12);
                    PhiMin = curGe.GetString(13);
                    PhiMax = curGe.GetString(14);
                    CohesionMin_US = curGe.GetString(15);
                    CohesionMax_US = curGe.GetString(16);
                    CohesionMin_SI = curGe.GetString(17);
                    CohesionMax_SI = curGe.GetString(18);
                    CohesionMin_M = curGe.GetString(19);
                    CohesionMax_M = curGe.GetString(20);

                    // Only the exact strings "US", "SI" and "Metric" lead to an update, and the
                    // comparison is case-sensitive. All three branches write the same two fields
                    // to the same four views.
                    if (tempUnits == "US")
                    {
                        tv_wuay2.Text = PhiMin;
                        tv_wuay4.Text = PhiMin;
                        tv_wuay1.Text = PhiMax;
                        tv_wuay3.Text = PhiMax;
                    }

                    if (tempUnits == "SI")
                    {
                        tv_wuay2.Text = PhiMin;
                        tv_wuay4.Text = PhiMin;
                        tv_wuay1.Text = PhiMax;
                        tv_wuay3.Text = PhiMax;
                    }


                    if (tempUnits == "Metric")
                    {
                        tv_wuay2.Text = PhiMin;
                        tv_wuay4.Text = PhiMin;
                        tv_wuay1.Text = PhiMax;
                        tv_wuay3.Text = PhiMax;
                    }

                    db.Close();
                }
                // The cursor is closed whether or not the move to the stored position succeeded.
                curGe.Close();
            }
        }


        /// <summary>
        /// Builds the screen and wires its controls. Nothing is shown from the table until the
        /// first click reaches OnClick.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

            // Has to come before every FindViewById call below, because those lookups search the
            // view tree this inflates.
            SetContentView(Resource.Layout.Ge02Act08);


            adViewGe02_1 = FindViewById<AdView>(Resource.Id.ad_View_Ge02_1);
            AdRequest adRequestGe02_1 = new AdRequest.Builder().Build();
            // The banner request is made once here. OnResume and OnDestroy then manage the same
            // view through the adViewGe02_1 field.
            adViewGe02_1.LoadAd(adRequestGe02_1);

            interstitialAd = new InterstitialAd(this);
            interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

            var cohe = FindViewById<LinearLayout>(Resource.Id.cohe);
            var phi = FindViewById<LinearLayout>(Resource.Id.phi);
            var coheH = FindViewById<LinearLayout>(Resource.Id.coheH);
            var phiH = FindViewById<LinearLayout>(Resource.Id.phiH);

            RadioButton radioGravel = (RadioButton)FindViewById(Resource.Id.radioGravel);
            RadioButton radioSand = (RadioButton)FindViewById(Resource.Id.RadioSand);
            RadioButton radioClay = (RadioButton)FindViewById(Resource.Id.radioClay);
            RadioButton radioSilt = (RadioButton)FindViewById(Resource.Id.RadioSilt);
            RadioButton radioPLandSl = (RadioButton)FindViewById(Resource.Id.RadioPLandSL);
            RadioButton radioGwellLGp = (RadioButton)FindViewById(Resource.Id.RadioGwellLGp);
            RadioButton radioGpoorGmu = (RadioButton)FindViewById(Resource.Id.RadioGPoorGMU);
            RadioButton radioGsilty = (RadioButton)FindViewById(Resource.Id.RadioGsilty);
            RadioButton radioGclay = (RadioButton)FindViewById(Resource.Id.RadioGclay);
            RadioButton radioSwellSP = (RadioButton)FindViewById(Resource.Id.RadioSwellSP);
            RadioButton radioSpoorlySU = (RadioButton)FindViewById(Resource.Id.RadioSpoorlySU);
            RadioButton radioSsilty = (RadioButton)FindViewById(Resource.Id.RadioSsilty);
            RadioButton radioSclay = (RadioButton)FindViewById(Resource.Id.RadioSclay);

            TextView tv_wuay2 = (TextView)FindViewById(Resource.Id.tv_wuay2);
            TextView tv_wuay1 = (TextView)FindViewById(Resource.Id.tv_wuay1);

            ToggleButton minimumToggleBtn = (ToggleButton)FindViewById(Resource.Id.minimumToggleButton);
            ToggleButton maximumToggleBtn = (ToggleButton)FindViewById(Resource.Id.maximumToggleButton);

            ImageView g1 = (ImageView)FindViewById(Resource.Id.imageViewG1);
            ImageView g2 = (ImageView)FindViewById(Resource.Id.imageViewG2);
            ImageView g3 = (ImageView)FindViewById(Resource.Id.imageViewG3);
            ImageView g4 = (ImageView)FindViewById(Resource.Id.imageViewG4);

            // The four images act as larger tap targets for the four main soil radio buttons.
            // PerformClick updates the radio button's checked state and then calls its click
            // listener, which is this activity's OnClick. Tapping an image therefore behaves like
            // tapping the button itself.
            g1.Click += delegate {
                radioGravel.PerformClick();
            };

            g2.Click += delegate {
                radioSand.PerformClick();
            };

            g3.Click += delegate {
                radioClay.PerformClick();
            };
            g4.Click += delegate {
                radioSilt.PerformClick();
            };

            var typeText = FindViewById<TextView>(Resource.Id.textType);
            typeText.Text = Resources.GetString(Resource.String.type);


            //OnClickListeners
            radioGravel.SetOnClickListener(this);
            radioSand.SetOnClickListener(this);
            radioClay.SetOnClickListener(this);
            radioSilt.SetOnClickListener(this);

            radioPLandSl.SetOnClickListener(this);
            radioGwellLGp.SetOnClickListener(this);
            radioGpoorGmu.SetOnClickListener(this);
            radioGsilty.SetOnClickListener(this);
            radioGclay.SetOnClickListener(this);
            radioSwellSP.SetOnClickListener(this);
            radioSpoorlySU.SetOnClickListener(this);
            radioSsilty.SetOnClickListener(this);
            radioSclay.SetOnClickListener(this);
            minimumToggleBtn.SetOnClickListener(this);
            // The two toggles take part in choosing the row. Minimum applies to the Gravel and
            // Sand combinations and maximum to the Clay and Silt ones.
            maximumToggleBtn.SetOnClickListener(this);

            ImageButton back_from_ge02act8 = (ImageButton)FindViewById(Resource.Id.back_from_ge02act8);
            // The back button only finishes the activity. Its OnDestroy then runs as usual.
            back_from_ge02act8.Click += delegate {
                Finish();
            };
        }

        /// <summary>
        /// Rereads every radio button and toggle, then does two things. First it sets the
        /// visibility of the cohe and phi groups from the main soil type. Then it picks at most one
        /// table row and stores its index for SoilTable1. The blocks are independent ifs, not
        /// else-ifs, so if more than one main button were checked, each matching block would run in
        /// turn and the last one would decide the visibility and the stored row.
        /// </summary>
        public void OnClick(View v)
		{
			RadioButton radioGravel = (RadioButton)FindViewById(Resource.Id.radioGravel);
			RadioButton radioSand = (RadioButton)FindViewById(Resource.Id.RadioSand);
			RadioButton radioClay = (RadioButton)FindViewById(Resource.Id.radioClay);
			RadioButton radioSilt = (RadioButton)FindViewById(Resource.Id.RadioSilt);
			RadioButton radioPLandSl = (RadioButton)FindViewById(Resource.Id.RadioPLandSL);
			RadioButton radioGwellLGp = (RadioButton)FindViewById(Resource.Id.RadioGwellLGp);
			RadioButton radioGpoorGmu = (RadioButton)FindViewById(Resource.Id.RadioGPoorGMU);
			RadioButton radioGsilty = (RadioButton)FindViewById(Resource.Id.RadioGsilty);
			RadioButton radioGclay = (RadioButton)FindViewById(Resource.Id.RadioGclay);
			RadioButton radioSwellSP = (RadioButton)FindViewById(Resource.Id.RadioSwellSP);
			RadioButton radioSpoorlySU = (RadioButton)FindViewById(Resource.Id.RadioSpoorlySU);
			RadioButton radioSsilty = (RadioButton)FindViewById(Resource.Id.RadioSsilty);
			RadioButton radioSclay = (RadioButton)FindViewById(Resource.Id.RadioSclay);

            //Shared Preferences
            ISharedPreferences preferences = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences units = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            //Casting
            LinearLayout cohe = (LinearLayout)FindViewById(Resource.Id.cohe);
            LinearLayout phi = (LinearLayout)FindViewById(Resource.Id.phi);
            LinearLayout coheH = (LinearLayout)FindViewById(Resource.Id.coheH);
            LinearLayout phiH = (LinearLayout)FindViewById(Resource.Id.phiH);

            TextView tv_wuay2 = (TextView)FindViewById(Resource.Id.tv_wuay2);
            TextView tv_wuay1 = (TextView)FindViewById(Resource.Id.tv_wuay1);

            ToggleButton minimumToggleBtn = (ToggleButton)FindViewById(Resource.Id.minimumToggleButton);
            ToggleButton maximumToggleBtn = (ToggleButton)FindViewById(Resource.Id.maximumToggleButton);

            // Gravel and Sand show the cohe groups and hide the phi groups. Clay and Silt do the
            // reverse. If none of the four is checked, the groups keep their current visibility.
            if (radioGravel.Checked)
            {
                cohe.Visibility = ViewStates.Visible;
                coheH.Visibility = ViewStates.Visible;
                phi.Visibility = ViewStates.Gone;
                phiH.Visibility = ViewStates.Gone;

            }
            if (radioSand.Checked)
            {
                cohe.Visibility = ViewStates.Visible;
                coheH.Visibility = ViewStates.Visible;
                phi.Visibility = ViewStates.Gone;
                phiH.Visibility = ViewStates.Gone;

            }
            if (radioClay.Checked)
            {
                cohe.Visibility = ViewStates.Gone;
                coheH.Visibility = ViewStates.Gone;
                phi.Visibility = ViewStates.Visible;
                phiH.Visibility = ViewStates.Visible;

            }
            if (radioSilt.Checked)
            {
                cohe.Visibility = ViewStates.Gone;
                coheH.Visibility = ViewStates.Gone;
                phi.Visibility = ViewStates.Visible;
                phiH.Visibility = ViewStates.Visible;
            }

            // The Clay and Silt rows are selected by the maximum toggle. With it checked, Clay
            // with SwellSP, SpoorlySU, Ssilty or Sclay gives 0 to 3 and Silt gives 4 to 7. With it
            // unchecked, the same pairs give 8 to 15. For example, Silt with Ssilty and the
            // maximum toggle off gives 8 + 4 + 2 = 14.
            if (radioClay.Checked && radioSwellSP.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 0);
                // Apply updates the preference values in memory at once and writes them to disk
                // later. That is why the SoilTable1 call on the next line already reads the new
                // position.
                editor.Apply();
                // Called right after the position is stored, so the text views show the row that
                // matches the current controls without another click.
                SoilTable1();
            }
            if (radioClay.Checked && radioSpoorlySU.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 1);
                editor.Apply();
                SoilTable1();
            }

            if (radioClay.Checked && radioSsilty.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 2);
                editor.Apply();
                SoilTable1();
            }
            if (radioClay.Checked && radioSclay.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 3);
                editor.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked && radioSwellSP.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 4);
                editor.Apply();
                SoilTable1();
            }
            if (radioSilt.Checked && radioSpoorlySU.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 5);
                editor.Apply();
                SoilTable1();

            }
            if (radioSilt.Checked && radioSsilty.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 6);
                editor.Apply();
                SoilTable1();

            }
            if (radioSilt.Checked && radioSclay.Checked && maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 7);
                editor.Apply();
                SoilTable1();

            }
            if (radioClay.Checked && radioSwellSP.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 8);
                editor.Apply();
                SoilTable1();
            }
            if (radioClay.Checked && radioSpoorlySU.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 9);
                editor.Apply();
                SoilTable1();


            }

            if (radioClay.Checked && radioSsilty.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 10);
                editor.Apply();
                SoilTable1();


            }
            if (radioClay.Checked && radioSclay.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 11);
                editor.Apply();
                SoilTable1();


            }
            if (radioSilt.Checked && radioSwellSP.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 12);
                editor.Apply();
                SoilTable1();


            }
            if (radioSilt.Checked && radioSpoorlySU.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 13);
                editor.Apply();
                SoilTable1();


            }
            if (radioSilt.Checked && radioSsilty.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 14);
                editor.Apply();
                SoilTable1();


            }
            if (radioSilt.Checked && radioSclay.Checked && !maximumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 15);
                editor.Apply();
                SoilTable1();


            }
            // The Gravel and Sand rows are selected by the minimum toggle. With it checked, Gravel
            // with PLandSl, GwellLGp, GpoorGmu, Gsilty or Gclay gives 16 to 20 and Sand gives 21
            // to 25. With it unchecked, the same pairs give 26 to 35. A main type paired with a
            // subtype from the other family, such as Gravel with SwellSP, matches no block:
            // nothing is stored and the views keep their previous text.
            if (radioGravel.Checked && radioPLandSl.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 16);
                editor.Apply();
                SoilTable1();

            }
            if (radioGravel.Checked && radioGwellLGp.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 17);
                editor.Apply();
                SoilTable1();

            }
            if (radioGravel.Checked && radioGpoorGmu.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 18);
                editor.Apply();
                SoilTable1();


            }
            if (radioGravel.Checked && radioGsilty.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 19);
                editor.Apply();
                SoilTable1();


            }
            if (radioGravel.Checked && radioGclay.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 20);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioPLandSl.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 21);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGwellLGp.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 22);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGpoorGmu.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 23);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGsilty.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 24);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGclay.Checked && minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 25);
                editor.Apply();
                SoilTable1();


            }
            // These ten blocks match the ten above them, offset by ten, for when the minimum
            // toggle is off. For example, Sand with Gsilty gives 24 with the toggle on and 34 with
            // it off.
            if (radioGravel.Checked && radioPLandSl.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 26);
                editor.Apply();
                SoilTable1();


            }
            if (radioGravel.Checked && radioGwellLGp.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 27);
                editor.Apply();
                SoilTable1();


            }
            if (radioGravel.Checked && radioGpoorGmu.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 28);
                editor.Apply();
                SoilTable1();

            }
            if (radioGravel.Checked && radioGsilty.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 29);
                editor.Apply();
                SoilTable1();


            }
            if (radioGravel.Checked && radioGclay.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 30);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioPLandSl.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 31);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGwellLGp.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 32);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGpoorGmu.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 33);
                editor.Apply();
                SoilTable1();


            }
            if (radioSand.Checked && radioGsilty.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 34);
                editor.Apply();
                SoilTable1();


            }
            // Highest index produced, 35. It is the last of the recCount positions that SoilTable1
            // expects the table to have.
            if (radioSand.Checked && radioGclay.Checked && !minimumToggleBtn.Checked)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutInt("SoilTable1Pos", 35);
                editor.Apply();
                SoilTable1();


            }
        }

        /// <summary>
        /// Resumes the banner that OnCreate loaded. The null check covers the field not having been
        /// set.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            ISharedPreferences sharedPreference1 = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
            string insertCompletetry2 = sharedPreference1.GetString("okky2", string.Empty);

            if (adViewGe02_1 != null)
            {
                adViewGe02_1.Resume();
            }
        }


        /// <summary>
        /// Destroys the banner before the base call, then asks for a full-page ad through
        /// ShowInterstitial. This runs both after the back button's Finish and when the system
        /// destroys the activity.
        /// </summary>
        protected override void OnDestroy()
        {
            adViewGe02_1.Destroy();
            base.OnDestroy();
            ShowInterstitial();
        }



        /// <summary>
        /// Builds a full-page ad through AdWrapper and shows it once loading completes. The handler
        /// checks IsLoaded again before calling Show.
        /// </summary>
        void ShowInterstitial()
        {
            InterstitialAd FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-0000000000000000/0000000000");
            adlistener listener = new adlistener();
            listener.AdLoaded += () => {
                if (FinalInterstitialAd.IsLoaded)
                {
                    FinalInterstitialAd.Show();
                }
            };

            // The listener is attached before CustomBuild, so the loaded callback can reach the
            // handler above if it fires during or after that call.
            FinalInterstitialAd.AdListener = listener;
            AdWrapper.CustomBuild(FinalInterstitialAd);

        }

    }
}
