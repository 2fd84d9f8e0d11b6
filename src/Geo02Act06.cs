/*
 * Shows coefficient ranges for one soil and footing combination, picked with radio buttons and
 * toggles, by reading one row of the SOILTABLE1 table. OnCreate inflates the portrait layout,
 * loads the banner, links each soil image to its radio button and routes every radio and toggle
 * click to OnClick. OnClick shows or hides option rows by soil family, maps the checked
 * combination to a row index from 0 to 35, and stores it under "SoilTable1Pos" in the "Quantities"
 * preferences. It then calls SoilTable1, which reads that index back, moves a cursor to the row
 * and fills the modulus and cohesion headers for the unit system in the "Units" preferences. When
 * the activity is destroyed, a full-page ad is requested and shown once it reports loaded.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Database.Sqlite;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Javax.Security.Auth;

namespace BralaRa
{
    /// <summary>
    /// Locks the screen to portrait and takes its title from the "coef" string resource.
    /// </summary>
    [Activity(Label = "@string/coef", ScreenOrientation = ScreenOrientation.Portrait)]
    public class Geo02Act06 : AppCompatActivity, View.IOnClickListener
    {

        //table
        public const string TABLE_SOIL_1 = "SOILTABLE1";

        /// <summary>
        /// Column names for SOILTABLE1, passed to the query in the same order as the cursor indices
        /// read in SoilTable1. Keep the array order and those indices in step when adding or moving
        /// a column.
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
        /// Fills the modulus text views and the cohesion header labels from the stored table row.
        /// The row index comes from the "SoilTable1Pos" preference, which OnClick writes with Apply
        /// just before calling this. Apply updates the in-memory preferences at once, so the GetInt
        /// below already sees the new index. If no index was ever stored, row 0 is used.
        /// </summary>
        public void SoilTable1()
        {
            //recup units values
            ISharedPreferences Quantities = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences units = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            // Two copies of the min/max pair exist in the layout; both receive the same values
            // further down.
            TextView min1 = (TextView)FindViewById(Resource.Id.TextViewDefModA);
            TextView min2 = (TextView)FindViewById(Resource.Id.TextViewDefMod2A);
            TextView max1 = (TextView)FindViewById(Resource.Id.TextViewDefModB);
            TextView max2 = (TextView)FindViewById(Resource.Id.TextViewDefMod2B);

            TextView cmin1 = (TextView)FindViewById(Resource.Id.textViewCohesModA);
            TextView cmin2 = (TextView)FindViewById(Resource.Id.textViewCohesMod2A);
            TextView cmax1 = (TextView)FindViewById(Resource.Id.textViewCohesModB);
            TextView cmax2 = (TextView)FindViewById(Resource.Id.textViewCohesMod2B);

            // A new helper and database handle are made on every call, so each click reads the
            // table afresh.
            DatabaseHelper databaseHelper = new DatabaseHelper(ApplicationContext);
            databaseHelper.CreateDataBase();
            SQLiteDatabase db = databaseHelper.ReadableDatabase;

            // 36 equals the number of row indices OnClick can store, 0 through 35; pos just holds
            // each index equal to itself.
            int a = 36;
            // Cursor column i is the i-th name here: 0 id, 7 to 12 the modulus min/max pairs for
            // US, SI and Metric, 13 to 14 the friction angles, 15 to 20 the cohesion min/max
            // pairs.
            string[] columns = new string[]{ROW_ID, ROW_SOIL, ROW_TYPE, ROW_POISSON,
                ROW_UW_US, ROW_UW_SI, ROW_UW_M, ROW_DEF_MOD_MIN_US, ROW_DEF_MOD_MAX_US,
                ROW_DEF_MOD_MIN_SI, ROW_DEF_MOD_MAX_SI, ROW_DEF_MOD_MIN_M, ROW_DEF_MOD_MAX_M,
                ROW_PHIMIN, ROW_PHIMAX,
                ROW_COHESION_MIN_US, ROW_COHESION_MAX_US, ROW_COHESION_MIN_SI, ROW_COHESION_MAX_SI,
                ROW_COHESION_MIN_M, ROW_COHESION_MAX_M};
            // No selection or ordering is given, so the whole table comes back and the stored
            // index counts rows in the order the query returns them.
            ICursor cursor = db.Query(TABLE_SOIL_1, columns, null, null, null, null, null);

            int[] pos = new int[a];

            for (int i = 0; i < pos.Length; i++)
            {
                pos[i] = i;
            }

            // Start empty; views are only written after a successful move, so a missing row leaves
            // the screen as it was.
            string Id = "";
            string Soil = "";
            string Type = "";
            string Poisson = "";
            string UW_US = "";
            string UW_SI = "";
            string UW_M = "";
            string DEFMODMIN_US = "";
            string DEFMODMAX_US = "";
            string DEFMODMIN_SI = "";
            string DEFMODMAX_SI = "";
            string DEFMODMIN_M = "";
            string DEFMODMAX_M = "";
            string PHIMIN = "";
            string PHIMAX = "";
            string COHEMIN_US = "";
            string COHEMAX_US = "";
            string COHEMIN_SI = "";
            string COHEMAX_SI = "";
            string COHEMIN_M = "";
            string COHEMAX_M = "";
            // Defaults to 0 when OnClick has never stored a position.
            int recupPosition = Quantities.GetInt("SoilTable1Pos", 0);
            // An empty or unknown value matches none of "US", "SI" or "Metric" below, so labels
            // and values stay unchanged.
            string units_set = units.GetString("UnitsSet", string.Empty);
            databaseHelper.OpenDataBase();
            if (cursor != null)
            {
                // MoveToPosition returns false when the index is past the last row, for example 35
                // on a table with fewer rows. The whole display block is then skipped.
                if (cursor.MoveToPosition(recupPosition))
                {
                    // All columns are read as strings and shown without parsing, so the table text
                    // appears as stored.
                    Id = cursor.GetString(0);
                    Soil = cursor.GetString(1);
                    Type = cursor.GetString(2);
                    Poisson = cursor.GetString(3);
                    UW_US = cursor.GetString(4);
                    UW_SI = cursor.GetString(5);
                    UW_M = cursor.GetString(6);
                    DEFMODMIN_US = cursor.GetString(7);
                    DEFMODMAX_US = cursor.GetString(8);
                    DEFMODMIN_SI = cursor.GetString(9);
                    DEFMODMAX_SI = cursor.GetString(10);
                    DEFMODMIN_M = cursor.GetString(11);
                    DEFMODMAX_M = cursor.GetString(12);
                    PHIMIN = cursor.GetString(13);
                    PHIMAX = cursor.GetString(14);
                    COHEMIN_US = cursor.GetString(15);
                    COHEMAX_US = cursor.GetString(16);
                    COHEMIN_SI = cursor.GetString(17);
                    COHEMAX_SI = cursor.GetString(18);
                    COHEMIN_M = cursor.GetString(19);
                    COHEMAX_M = cursor.GetString(20);

                    // The three unit checks compare against exact strings, so at most one branch
                    // runs. Each branch picks the modulus column pair for that system: US uses
                    // columns 7/8, SI 9/10, Metric 11/12.
                    if (units_set == "US")
                    {
                        // Cohesion headers read "Min (unit)" and "Max (unit)", with the unit text
                        // taken from coefX2 for US, coefX for SI and coefX3 for Metric.
                        cmin1.Text = "Min" + " (" + Resources.GetString(Resource.String.coefX2) + ")";
                        cmin2.Text = "Min" + " (" + Resources.GetString(Resource.String.coefX2) + ")";

                        cmax1.Text = "Max" + " (" + Resources.GetString(Resource.String.coefX2) + ")";
                        cmax2.Text = "Max" + " (" + Resources.GetString(Resource.String.coefX2) + ")";

                        min1.Text = DEFMODMIN_US;
                        max1.Text = DEFMODMAX_US;

                        min2.Text = DEFMODMIN_US;
                        max2.Text = DEFMODMAX_US;
                    }
                    if (units_set == "SI")
                    {
                        cmin1.Text = "Min" + " (" + Resources.GetString(Resource.String.coefX) + ")";
                        cmin2.Text = "Min" + " (" + Resources.GetString(Resource.String.coefX) + ")";

                        cmax1.Text = "Max" + " (" + Resources.GetString(Resource.String.coefX) + ")";
                        cmax2.Text = "Max" + " (" + Resources.GetString(Resource.String.coefX) + ")";

                        min1.Text = DEFMODMIN_SI;
                        max1.Text = DEFMODMAX_SI;

                        min2.Text = DEFMODMIN_SI;
                        max2.Text = DEFMODMAX_SI;
                    }
                    if (units_set == "Metric")
                    {
                        cmin1.Text = "Min" + " (" + Resources.GetString(Resource.String.coefX3) + ")";
                        cmin2.Text = "Min" + " (" + Resources.GetString(Resource.String.coefX3) + ")";

                        cmax1.Text = "Max" + " (" + Resources.GetString(Resource.String.coefX3) + ")";
                        cmax2.Text = "Max" + " (" + Resources.GetString(Resource.String.coefX3) + ")";

                        min1.Text = DEFMODMIN_M;
                        max1.Text = DEFMODMAX_M;

                        min2.Text = DEFMODMIN_M;
                        max2.Text = DEFMODMAX_M;
                    }
                    databaseHelper.Close();
                }
                // The cursor is closed whether or not the move succeeded.
                cursor.Close();
            }
        }

        /// <summary>
        /// Created in OnCreate with an ad unit id; the ad shown on exit is built separately in
        /// ShowInterstitial.
        /// </summary>
        public InterstitialAd interstitialAd;
        /// <summary>
        /// Banner view, resumed in OnResume and destroyed in OnDestroy.
        /// </summary>
        protected AdView adViewGe02_1;

        /// <summary>
        /// Wires up the screen. The views found here are not kept in fields, so OnClick looks them
        /// up again on each click.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_geo_02_06);

            // The banner requests an ad as soon as the layout is set; the view must exist in
            // act_geo_02_06 or LoadAd fails.
            adViewGe02_1 = FindViewById<AdView>(Resource.Id.adViewGe02_1);
            var adRequest = new AdRequest.Builder().Build();
            adViewGe02_1.LoadAd(adRequest);

            interstitialAd = new InterstitialAd(this);
            interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

            //Soil Type choice
            LinearLayout soilType = (LinearLayout)FindViewById(Resource.Id.soilTypeImageLine);
            LinearLayout footingBehaviourType = (LinearLayout)FindViewById(Resource.Id.footingBehaviourTypeImageLine);
            LinearLayout embedmentType = (LinearLayout)FindViewById(Resource.Id.embedmentLineDepth);
            LinearLayout footingDepth = (LinearLayout)FindViewById(Resource.Id.footingDepthLineDepth);

            RadioButton radioGravel = (RadioButton)FindViewById(Resource.Id.radioGravel);
            RadioButton radioSand = (RadioButton)FindViewById(Resource.Id.radioSand);
            RadioButton radioClay = (RadioButton)FindViewById(Resource.Id.radioClay);
            RadioButton radioSilt = (RadioButton)FindViewById(Resource.Id.radioSilt);
            RadioButton radioPi = (RadioButton)FindViewById(Resource.Id.radioPi);
            RadioButton radioNonPlastic = (RadioButton)FindViewById(Resource.Id.radioNonPlastic);
            RadioButton radioNormal = (RadioButton)FindViewById(Resource.Id.radioNormal);
            RadioButton radioOverC = (RadioButton)FindViewById(Resource.Id.radioOverC);
            RadioButton radioRigid = (RadioButton)FindViewById(Resource.Id.radioRigid);
            RadioButton radioFlexible = (RadioButton)FindViewById(Resource.Id.radioFlexible);
            RadioButton radioH0 = (RadioButton)FindViewById(Resource.Id.radioH0);
            RadioButton radioH05 = (RadioButton)FindViewById(Resource.Id.radioH05);
            RadioButton radioHhalf = (RadioButton)FindViewById(Resource.Id.radioHhalf);

            ImageView imgGravel = (ImageView)FindViewById(Resource.Id.imgGravel);
            ImageView imgSand = (ImageView)FindViewById(Resource.Id.imgSand);
            ImageView imgClay = (ImageView)FindViewById(Resource.Id.imgClay);
            ImageView imgSilt = (ImageView)FindViewById(Resource.Id.imgSilt);

            // Tapping a soil picture calls PerformClick on its radio button. That checks the
            // button and fires the same OnClick path as tapping the button itself.
            imgGravel.Click += (object e, EventArgs o) =>
            {
                radioGravel.PerformClick();
            };
            imgSand.Click += (object e, EventArgs o) =>
            {
                radioSand.PerformClick();
            };
            imgClay.Click += (object e, EventArgs o) =>
            {
                radioClay.PerformClick();
            };
            imgSilt.Click += (object e, EventArgs o) =>
            {
                radioSilt.PerformClick();
            };

            TextView pos1 = (TextView)FindViewById(Resource.Id.TextViewDefModA);
            TextView pos2 = (TextView)FindViewById(Resource.Id.TextViewDefMod2A);
            // embedmentOn is consulted only for gravel and sand, embedmentNull only for clay and
            // silt.
            ToggleButton embedmentOn = (ToggleButton)FindViewById(Resource.Id.embedmentOn);
            ToggleButton embedmentNull = (ToggleButton)FindViewById(Resource.Id.embedmentNull);

            TextView textViewInfoTable1 = (TextView)FindViewById(Resource.Id.textViewInfoTable1);
            // The info panel gets fixed text from the boussinesq1 resource; nothing here changes
            // it later.
            textViewInfoTable1.Text = Resources.GetString(Resource.String.boussinesq1);


            // Every radio button and both toggles report to OnClick, so any change of choice
            // recomputes the row index and refreshes the values.
            radioGravel.SetOnClickListener(this);
            radioSand.SetOnClickListener(this);
            radioClay.SetOnClickListener(this);
            radioSilt.SetOnClickListener(this);
            radioPi.SetOnClickListener(this);
            radioNonPlastic.SetOnClickListener(this);
            embedmentOn.SetOnClickListener(this);
            embedmentNull.SetOnClickListener(this);
            radioNormal.SetOnClickListener(this);
            radioOverC.SetOnClickListener(this);
            radioRigid.SetOnClickListener(this);
            radioFlexible.SetOnClickListener(this);
            radioH0.SetOnClickListener(this);
            radioH05.SetOnClickListener(this);
            radioHhalf.SetOnClickListener(this);

            // The cancel image closes the activity, which leads on to OnDestroy.
            ImageButton cancel_2 = (ImageButton)FindViewById(Resource.Id.imgCancel_4);
            cancel_2.Click += (object e, EventArgs o) =>
            {
                this.Finish();
            };
        }

        /// <summary>
        /// Recomputes the whole selection from the current checked states instead of from the view
        /// that was clicked. It first sets which option rows are visible, then tests up to 36
        /// combinations, each writing its index and calling SoilTable1. The tests are separate ifs,
        /// so if several hold, each runs in order and the last index written is what stays stored
        /// and shown. If none holds, for example gravel with Flexible checked, nothing is stored
        /// and the display keeps its previous values.
        /// </summary>
        public void OnClick(View v)
        {
            ISharedPreferences Quantities = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
            ISharedPreferences units = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

            LinearLayout soilType = (LinearLayout)FindViewById(Resource.Id.soilTypeImageLine);
            LinearLayout footingBehaviourType = (LinearLayout)FindViewById(Resource.Id.footingBehaviourTypeImageLine);
            LinearLayout embedmentType = (LinearLayout)FindViewById(Resource.Id.embedmentLineDepth);
            LinearLayout footingDepth = (LinearLayout)FindViewById(Resource.Id.footingDepthLineDepth);

            RadioButton radioGravel = (RadioButton)FindViewById(Resource.Id.radioGravel);
            RadioButton radioSand = (RadioButton)FindViewById(Resource.Id.radioSand);
            RadioButton radioClay = (RadioButton)FindViewById(Resource.Id.radioClay);
            RadioButton radioSilt = (RadioButton)FindViewById(Resource.Id.radioSilt);
            RadioButton radioPi = (RadioButton)FindViewById(Resource.Id.radioPi);
            RadioButton radioNonPlastic = (RadioButton)FindViewById(Resource.Id.radioNonPlastic);
            RadioButton radioNormal = (RadioButton)FindViewById(Resource.Id.radioNormal);
            RadioButton radioOverC = (RadioButton)FindViewById(Resource.Id.radioOverC);
            RadioButton radioRigid = (RadioButton)FindViewById(Resource.Id.radioRigid);
            RadioButton radioFlexible = (RadioButton)FindViewById(Resource.Id.radioFlexible);
            RadioButton radioH0 = (RadioButton)FindViewById(Resource.Id.radioH0);
            RadioButton radioH05 = (RadioButton)FindViewById(Resource.Id.radioH05);
            RadioButton radioHhalf = (RadioButton)FindViewById(Resource.Id.radioHhalf);

            TextView pos1 = (TextView)FindViewById(Resource.Id.TextViewDefModA);
            TextView pos2 = (TextView)FindViewById(Resource.Id.TextViewDefMod2A);
            ToggleButton embedmentOn = (ToggleButton)FindViewById(Resource.Id.embedmentOn);
            ToggleButton embedmentNull = (ToggleButton)FindViewById(Resource.Id.embedmentNull);

            // Gravel and sand show the soil-type and embedment rows and hide the footing rows;
            // clay and silt do the reverse. The checks are checked-state tests, not tests of which
            // view was clicked.
            if (radioGravel.Checked)
            {
                soilType.Visibility = ViewStates.Visible;
                embedmentType.Visibility = ViewStates.Visible;
                footingBehaviourType.Visibility = ViewStates.Gone;
                footingDepth.Visibility = ViewStates.Gone;
            }
            if (radioSand.Checked)
            {
                soilType.Visibility = ViewStates.Visible;
                embedmentType.Visibility = ViewStates.Visible;
                footingBehaviourType.Visibility = ViewStates.Gone;
                footingDepth.Visibility = ViewStates.Gone;
            }
            if (radioClay.Checked)
            {
                soilType.Visibility = ViewStates.Gone;
                embedmentType.Visibility = ViewStates.Gone;
                footingBehaviourType.Visibility = ViewStates.Visible;
                footingDepth.Visibility = ViewStates.Visible;
            }
            if (radioSilt.Checked)
            {
                soilType.Visibility = ViewStates.Gone;
                embedmentType.Visibility = ViewStates.Gone;
                footingBehaviourType.Visibility = ViewStates.Visible;
                footingDepth.Visibility = ViewStates.Visible;
            }
            // Clay or silt with embedmentNull checked map to 0 through 7: clay Flexible, H0, H05,
            // Hhalf give 0 to 3, and silt gives 4 to 7 in the same order. For example, silt with
            // H05 checked gives 6.
            if (radioClay.Checked && radioFlexible.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 0);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioClay.Checked && radioH0.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 1);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioClay.Checked && radioH05.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 2);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioClay.Checked && radioHhalf.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 3);
                editor.Apply();
                this.SoilTable1();
            }

            if (radioSilt.Checked && radioFlexible.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 4);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSilt.Checked && radioH0.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 5);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSilt.Checked && radioH05.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 6);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSilt.Checked && radioHhalf.Checked && embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 7);
                editor.Apply();
                this.SoilTable1();
            }

            // The same clay and silt choices with embedmentNull unchecked shift by 8, to indices 8
            // through 15. For example, silt with H05 gives 14.
            if (radioClay.Checked && radioFlexible.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 8);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioClay.Checked && radioH0.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 9);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioClay.Checked && radioH05.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 10);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioClay.Checked && radioHhalf.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 11);
                editor.Apply();
                this.SoilTable1();
            }

            if (radioSilt.Checked && radioFlexible.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 12);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSilt.Checked && radioH0.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 13);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSilt.Checked && radioH05.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 14);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSilt.Checked && radioHhalf.Checked && !embedmentNull.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 15);
                editor.Apply();
                this.SoilTable1();
            }

            // Gravel or sand with embedmentOn checked map to 16 through 25: gravel Pi, NonPlastic,
            // Normal, OverC, Rigid give 16 to 20, and sand gives 21 to 25.
            if (radioGravel.Checked && radioPi.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 16);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioNonPlastic.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 17);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioNormal.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 18);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioOverC.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 19);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioRigid.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 20);
                editor.Apply();
                this.SoilTable1();
            }

            if (radioSand.Checked && radioPi.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 21);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioNonPlastic.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 22);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioNormal.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 23);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioOverC.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 24);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioRigid.Checked && embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 25);
                editor.Apply();
                this.SoilTable1();
            }

            // Gravel or sand with embedmentOn unchecked shift by 10, to 26 through 35. For
            // example, sand with Rigid gives 35, the last index the 36-slot count in SoilTable1
            // allows for.
            if (radioGravel.Checked && radioPi.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 26);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioNonPlastic.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 27);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioNormal.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 28);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioOverC.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 29);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioGravel.Checked && radioRigid.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 30);
                editor.Apply();
                this.SoilTable1();
            }

            if (radioSand.Checked && radioPi.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 31);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioNonPlastic.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 32);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioNormal.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 33);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioOverC.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 34);
                editor.Apply();
                this.SoilTable1();
            }
            if (radioSand.Checked && radioRigid.Checked && !embedmentOn.Checked)
            {
                ISharedPreferencesEditor editor = Quantities.Edit();
                editor.PutInt("SoilTable1Pos", 35);
                editor.Apply();
                this.SoilTable1();
            }
        }
        /// <summary>
        /// Resumes the banner each time the activity returns to the foreground.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            // Reads "okky2" from the "progress" preferences, with an empty string when the key is
            // absent.
            ISharedPreferences okky = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
            string ppq = okky.GetString("okky2", string.Empty);


            // The banner is resumed with the activity; the null check guards against a
            // resume when no banner was found.
            if (adViewGe02_1 != null)
            {
                adViewGe02_1.Resume();
            }
        }

        /// <summary>
        /// Releases the banner before the base teardown, then starts the full-page ad request from
        /// ShowInterstitial.
        /// </summary>
        protected override void OnDestroy()
        {
            adViewGe02_1.Destroy();
            base.OnDestroy();
            this.ShowInterstitial();
        }
        /// <summary>
        /// Builds a full-page ad through AdWrapper and attaches a listener before
        /// AdWrapper.CustomBuild is called, so a load event raised from that call reaches the
        /// handler.
        /// </summary>
        private void ShowInterstitial()
        {
            InterstitialAd FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this,
                "ca-app-pub-0000000000000000/0000000000");

            adlistener finalAdListener = new adlistener();
            finalAdListener.AdLoaded += () =>
            {
                // Show is called only when IsLoaded reports true at the moment the load event
                // arrives.
                if (FinalInterstitialAd.IsLoaded)
                    FinalInterstitialAd.Show();
            };
            FinalInterstitialAd.AdListener = finalAdListener;

            AdWrapper.CustomBuild(FinalInterstitialAd);
        }


    }
}
