/*
 * Shows soil property values for one chosen soil kind and condition, read from a table in a local
 * database, in the unit system the user has set. Radio buttons and two toggle buttons all route to
 * OnClick. OnClick turns the current selection into a row index, stores it in the "Quantities"
 * preferences under "SoilTable1Pos", then calls SoilTable1, which reads that index back, moves a
 * cursor to that row and fills the text views. The stored preference is the only handoff between
 * the two methods, so it must be written before SoilTable1 runs. A banner ad is loaded in
 * OnCreate, and an interstitial is requested when the activity is destroyed.
 */
using System;
using Java.Interop;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;


namespace BralaRa {
	/// <summary>
	/// Locked to portrait, so the views found in OnCreate are not rebuilt by a rotation.
	/// </summary>
	[Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class Geo02Act11 : Android.Support.V7.App.AppCompatActivity, View.IOnClickListener {

		/// <summary>
		/// Column names of the soil table. Their order in the columns array inside SoilTable1 fixes
		/// the cursor index used for each value, so the array and the GetString indices must change
		/// together.
		/// </summary>
		static public string ROW_ID = "id_";

		static public string ROW_SOIL = "Soil";

		static public string ROW_TYPE = "Type";

		static public string ROW_POISSON = "Poisson";

		static public string ROW_UW_US = "UnitWeight_US";

		static public string ROW_UW_SI = "UnitWeight_SI";

		static public string ROW_UW_M = "UnitWeight_M";

		static public string ROW_DEF_MOD_MIN_US = "DefModulusMin_US";

		static public string ROW_DEF_MOD_MAX_US = "DefModulusMax_US";

		static public string ROW_DEF_MOD_MIN_SI = "DefModulusMin_SI";

		static public string ROW_DEF_MOD_MAX_SI = "DefModulusMax_SI";

		static public string ROW_DEF_MOD_MIN_M = "DefModulusMin_M";

		static public string ROW_DEF_MOD_MAX_M = "DefModulusMax_M";

		static public string ROW_PHIMIN = "PhiMin";

		static public string ROW_PHIMAX = "PhiMax";

		static public string ROW_COHESION_MIN_US = "CohesionMin_US";

		static public string ROW_COHESION_MAX_US = "CohesionMax_US";

		static public string ROW_COHESION_MIN_SI = "CohesionMin_SI";

		static public string ROW_COHESION_MAX_SI = "CohesionMax_SI";

		static public string ROW_COHESION_MIN_M = "CohesionMin_M";

		static public string ROW_COHESION_MAX_M = "CohesionMax_M";
		/// <summary>
		/// Name of the table that SoilTable1 queries; rows are picked by position, not by key.
		/// </summary>
		public const string TABLE_SOIL_1 = "SOILTABLE1";
		/// <summary>
		/// Banner view assigned in OnCreate. OnResume checks it for null, but OnDestroy calls
		/// Destroy on it without a check, so it must be set before the activity can be destroyed.
		/// </summary>
		protected Android.Gms.Ads.AdView adViewGe02_1;
		/// <summary>
		/// Created with an ad unit in OnCreate; the ad shown on exit comes from a separate instance
		/// built in ShowInterstitial.
		/// </summary>
		public Android.Gms.Ads.InterstitialAd interstitialAd;
		/// <summary>
		/// Fills the soil views from one table row. It reads the row index saved by OnClick and the
		/// unit system from preferences, queries every row, moves the cursor to that index and
		/// copies all columns into locals. It then writes unit weight text and labels for the
		/// matching unit system. If the cursor is null or the index is past the last row, no view
		/// changes.
		/// </summary>
		public void SoilTable1()
		{
			// "Quantities" carries the row index from OnClick; "Units" holds the unit system
			// string checked below.
			var sp_quantities = Application.Context.GetSharedPreferences ("Quantities", FileCreationMode.Private);
			var sp_units = Application.Context.GetSharedPreferences ("Units", FileCreationMode.Private);
			var textViewSoil = FindViewById<TextView> (Resource.Id.textViewSoil);
			var textViewSoilDefaultUnits = FindViewById<TextView> (Resource.Id.textViewSoil7);
			var textViewSoilSI = FindViewById<TextView> (Resource.Id.textViewSoil1);
			var textViewSoilDefaultUnitsSI = FindViewById<TextView> (Resource.Id.textViewSoil8);
			var textViewMinWeight = FindViewById<TextView> (Resource.Id.textView21);
			var textViewMinDef = FindViewById<TextView> (Resource.Id.textView2);
			var textViewMinWeightSI = FindViewById<TextView> (Resource.Id.textView6);
			var textViewMinDefSI = FindViewById<TextView> (Resource.Id.textView1);
			// CreateDataBase is called before ReadableDatabase is opened, so the query below runs
			// against a database that the helper has prepared.
			var dataHelper = new DatabaseHelper (ApplicationContext);
			dataHelper.CreateDataBase ();
			var db = dataHelper.ReadableDatabase;
			// Cursor column i is columns[i]. For example, PhiMin is the fourteenth name, so it is
			// read with GetString(13), and cohesion values start at 15.
			string[] columns = { ROW_ID, ROW_SOIL, ROW_TYPE, ROW_POISSON, ROW_UW_US, ROW_UW_SI, ROW_UW_M
				, ROW_DEF_MOD_MIN_US, ROW_DEF_MOD_MAX_US, ROW_DEF_MOD_MIN_SI, ROW_DEF_MOD_MAX_SI, ROW_DEF_MOD_MIN_M, ROW_DEF_MOD_MAX_M
				, ROW_PHIMIN,  ROW_PHIMAX, ROW_COHESION_MIN_US, ROW_COHESION_MAX_US,  ROW_COHESION_MIN_SI, ROW_COHESION_MAX_SI, ROW_COHESION_MIN_M, ROW_COHESION_MAX_M };
			// No selection and no sort order, so row positions follow the order in which the
			// database returns rows, and the indices 0 to 35 chosen in OnClick depend on that
			// order.
			var c = db.Query(TABLE_SOIL_1, columns, null, null, null, null, null);
			const int numItems = 36;
			int[] data = new int[numItems];
			for (int i = 0; i < data.Length; i++) 
				data[i] = i;
			string id = "";
			string soil = "";
			string type = "";
			string poisson = "";
			string unitWeightUS = "";
			string unitWeightSI = "";
			string unitWeightM = "";
			string defModMinUS = "";
			string defModMaxUS = "";
			string defModMinSI = "";
			string defModMaxSI = "";
			string defModMinM = "";
			string defModMaxM = "";
			string cohesionMinUS = "";
			string cohesionMaxUS = "";
			string cohesionMinSI = "";
			string cohesionMaxSI = "";
			string cohesionMinM = "";
			string cohesionMaxM = "";
			string phiMin = "";
			string phiMax = "";
			// Defaults to 0 when OnClick has never stored a position, which selects the first row.
			int currentPos = sp_quantities.GetInt("SoilTable1Pos", 0);
			// Defaults to an empty string when no unit system is saved. That matches none of the
			// three branches below, so the views keep their layout text.
			string eUnits = sp_units.GetString("UnitsSet", string.Empty);
			dataHelper.OpenDataBase ();
			if (c != null)
				if (c.MoveToPosition (currentPos)) {
					id = c.GetString (0);
					soil = c.GetString (1);
					type = c.GetString (2);
					poisson = c.GetString (3);
					unitWeightUS = c.GetString (4);
					unitWeightSI = c.GetString (5);
					unitWeightM = c.GetString (6);
					defModMinUS = c.GetString (7);
					defModMaxUS = c.GetString (8);
					defModMinSI = c.GetString (9);
					defModMaxSI = c.GetString (10);
					defModMinM = c.GetString (11);
					defModMaxM = c.GetString (12);
					phiMin = c.GetString (13);
					phiMax = c.GetString (14);
					cohesionMinUS = c.GetString (15);
					cohesionMaxUS = c.GetString (16);
					cohesionMinSI = c.GetString (17);
					cohesionMaxSI = c.GetString (18);
					cohesionMinM = c.GetString (19);
					cohesionMaxM = c.GetString (20);
					// US branch: both min labels use the US unit string, both soil value views
					// show the US unit weight, and the four views that are not needed are removed
					// from layout with Gone.
					if (eUnits == "US") {
						textViewMinWeight.Text = "Min (" + Resources.GetString(Resource.String.mineral) + ")";
						textViewMinDef.Text = "Min (" + Resources.GetString(Resource.String.mineral) + ")";
						textViewSoil.Text = unitWeightUS;
						textViewSoilSI.Text = unitWeightUS;
						textViewSoilDefaultUnits.Visibility = ViewStates.Gone;
						textViewSoilDefaultUnitsSI.Visibility = ViewStates.Gone;
						textViewMinWeightSI.Visibility = ViewStates.Gone;
						textViewMinDefSI.Visibility = ViewStates.Gone;
					}

					// Same steps as the US branch, with the SI unit string and the SI unit weight
					// column.
					if (eUnits == "SI") {
						textViewMinWeight.Text = "Min (" + Resources.GetString (Resource.String.mineralSI) + ")";
						textViewMinDef.Text = "Min (" + Resources.GetString (Resource.String.mineralSI) + ")";
						textViewSoil.Text = unitWeightSI;
						textViewSoilSI.Text = unitWeightSI;
						textViewSoilDefaultUnits.Visibility = ViewStates.Gone;
						textViewSoilDefaultUnitsSI.Visibility = ViewStates.Gone;
						textViewMinWeightSI.Visibility = ViewStates.Gone;
						textViewMinDefSI.Visibility = ViewStates.Gone;
					}

					// Same steps again, with the metric unit string and the metric unit weight
					// column.
					if (eUnits == "Metric") {
						textViewMinWeight.Text = "Min (" + Resources.GetString (Resource.String.mineralM) + ")";
						textViewMinDef.Text = "Min (" + Resources.GetString (Resource.String.mineralM) + ")";
						textViewSoil.Text = unitWeightM;
						textViewSoilSI.Text = unitWeightM;
						textViewSoilDefaultUnits.Visibility = ViewStates.Gone;
						textViewSoilDefaultUnitsSI.Visibility = ViewStates.Gone;
						textViewMinWeightSI.Visibility = ViewStates.Gone;
						textViewMinDefSI.Visibility = ViewStates.Gone;
					}
					// The helper is closed only inside the branch where the row was found.
					dataHelper.Close ();
				}
			// The cursor is closed whether or not the move succeeded, and is guarded only against
			// a null query result.
			if (c != null)
				c.Close ();
		}
		/// <summary>
		/// Inflates the layout, loads the banner ad and creates the interstitial. It finds the
		/// controls, makes the soil pictures act as their radio buttons, registers this activity as
		/// click listener for every radio and both toggles, and wires the back button.
		/// </summary>
		protected override void OnCreate(Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.Geo02Act11);
			adViewGe02_1 = FindViewById<Android.Gms.Ads.AdView>(Resource.Id.adViewGe02_1);
			var adRequestGe02_1 = new Android.Gms.Ads.AdRequest.Builder().Build();
			adViewGe02_1.LoadAd(adRequestGe02_1);
			interstitialAd = new Android.Gms.Ads.InterstitialAd(this);
			interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";
			LinearLayout LayTableSoil = (LinearLayout) FindViewById(Resource.Id.LayTableSoil);
			LinearLayout LayTableSoil1 = (LinearLayout) FindViewById(Resource.Id.LayTableSoil1);
			LinearLayout LayTableSoil2 = (LinearLayout) FindViewById(Resource.Id.LayTableSoil2);
			LinearLayout LayTableSoil3 = (LinearLayout) FindViewById(Resource.Id.LayTableSoil3);
			RadioButton radioGravel = (RadioButton) FindViewById(Resource.Id.radioGravel);
			RadioButton radioSand = (RadioButton) FindViewById(Resource.Id.radioSand);
			RadioButton radioClay = (RadioButton) FindViewById(Resource.Id.radioClay);
			RadioButton radioSilt = (RadioButton) FindViewById(Resource.Id.radioSilt);
			RadioButton radioDensegrain = (RadioButton) FindViewById(Resource.Id.radioDensegrain);
			RadioButton radioLoosegrain = (RadioButton) FindViewById(Resource.Id.radioLoosegrain);
			RadioButton radioMediumgrain = (RadioButton) FindViewById(Resource.Id.radioMediumgrain);
			RadioButton radioFine = (RadioButton) FindViewById(Resource.Id.radioFine);
			RadioButton radioHard = (RadioButton) FindViewById(Resource.Id.radioHard);
			RadioButton radioHigh = (RadioButton) FindViewById(Resource.Id.radioHigh);
			RadioButton radioLow = (RadioButton) FindViewById(Resource.Id.radioLow);
			RadioButton radioMedium = (RadioButton) FindViewById(Resource.Id.radioMedium);
			RadioButton radioSoft = (RadioButton) FindViewById(Resource.Id.radioSoft);
			ImageView radioGravelIV1 = (ImageView) FindViewById(Resource.Id.radioGravelIV1);
			ImageView radioSandIV1 = (ImageView) FindViewById(Resource.Id.radioSandIV1);
			ImageView radioClayIV1 = (ImageView) FindViewById(Resource.Id.radioClayIV1);
			ImageView radioSiltIV1 = (ImageView) FindViewById(Resource.Id.radioSiltIV1);

			// A tap on a picture calls PerformClick on its radio button. That checks the button
			// and runs its click listener, so the tap reaches OnClick just like a direct tap on
			// the radio.
			radioGravelIV1.Click += (e, o) => {
				radioGravel.PerformClick ();
			};
			radioSandIV1.Click += (e, o) => {
				radioSand.PerformClick ();
			};
			radioClayIV1.Click += (e, o) => {
				radioClay.PerformClick ();
			};
			radioSiltIV1.Click += (e, o) => {
				radioSilt.PerformClick ();
			};
			var textViewSoil = FindViewById<TextView> (Resource.Id.textViewSoil);
			var textViewSoil7 = FindViewById<TextView> (Resource.Id.textViewSoil7);
			var toggleButtonSI = FindViewById<ToggleButton> (Resource.Id.toggleButtonSI);
			var toggleButtonUS = FindViewById<ToggleButton> (Resource.Id.toggleButtonUS);
			var textViewOrder = FindViewById<TextView>(Resource.Id.textViewOrder);
			// The ordering hint text is set once here and never changed by OnClick.
			textViewOrder.Text = Resources.GetString(Resource.String.order3_1);

			// Every selection control, including both toggles, goes through OnClick, so any change
			// in the selection recomputes the row and refreshes the views.
			radioGravel.SetOnClickListener (this);
			radioSand.SetOnClickListener (this);
			radioClay.SetOnClickListener (this);
			radioSilt.SetOnClickListener (this);
			radioFine.SetOnClickListener (this);
			radioLoosegrain.SetOnClickListener (this);
			radioMediumgrain.SetOnClickListener (this);
			radioDensegrain.SetOnClickListener (this);
			toggleButtonUS.SetOnClickListener (this);
			toggleButtonSI.SetOnClickListener (this);
			radioSoft.SetOnClickListener (this);
			radioHard.SetOnClickListener (this);
			radioMedium.SetOnClickListener (this);
			radioHigh.SetOnClickListener (this);
			radioLow.SetOnClickListener (this);
			var returnContMain = FindViewById<ImageButton>(Resource.Id.returnContMain);
			// Finish closes the activity, which leads to OnDestroy and the interstitial request
			// there.
			returnContMain.Click += (e, o) =>  {
				Finish();
			};
		}
		/// <summary>
		/// Runs on any tap of a registered control. It looks the views up again on each call, shows
		/// the table layout for the chosen soil family, then checks each combination of soil,
		/// condition and toggle in turn. A matching combination stores its row index and calls
		/// SoilTable1. If no condition button is checked, only visibility changes.
		/// </summary>
		public void OnClick(Android.Views.View v)
		{
			var sp_quantities = Application.Context.GetSharedPreferences ("Quantities", FileCreationMode.Private);
			var sp_units = Application.Context.GetSharedPreferences ("Units", FileCreationMode.Private);
			LinearLayout LayTableSoil = (LinearLayout) FindViewById(Resource.Id.LayTableSoil);
			LinearLayout LayTableSoil1 = (LinearLayout) FindViewById(Resource.Id.LayTableSoil1);
			LinearLayout LayTableSoil2 = (LinearLayout) FindViewById(Resource.Id.LayTableSoil2);
			LinearLayout LayTableSoil3 = (LinearLayout) FindViewById(Resource.Id.LayTableSoil3);
			RadioButton radioGravel = (RadioButton) FindViewById(Resource.Id.radioGravel);
			RadioButton radioSand = (RadioButton) FindViewById(Resource.Id.radioSand);
			RadioButton radioClay = (RadioButton) FindViewById(Resource.Id.radioClay);
			RadioButton radioSilt = (RadioButton) FindViewById(Resource.Id.radioSilt);
			RadioButton radioDensegrain = (RadioButton) FindViewById(Resource.Id.radioDensegrain);
			RadioButton radioLoosegrain = (RadioButton) FindViewById(Resource.Id.radioLoosegrain);
			RadioButton radioMediumgrain = (RadioButton) FindViewById(Resource.Id.radioMediumgrain);
			RadioButton radioFine = (RadioButton) FindViewById(Resource.Id.radioFine);
			RadioButton radioHard = (RadioButton) FindViewById(Resource.Id.radioHard);
			RadioButton radioHigh = (RadioButton) FindViewById(Resource.Id.radioHigh);
			RadioButton radioLow = (RadioButton) FindViewById(Resource.Id.radioLow);
			RadioButton radioMedium = (RadioButton) FindViewById(Resource.Id.radioMedium);
			RadioButton radioSoft = (RadioButton) FindViewById(Resource.Id.radioSoft);
			var textViewSoil = FindViewById<TextView> (Resource.Id.textViewSoil);
			var textViewSoil7 = FindViewById<TextView> (Resource.Id.textViewSoil7);
			var toggleButtonSI = FindViewById<ToggleButton> (Resource.Id.toggleButtonSI);
			var toggleButtonUS = FindViewById<ToggleButton> (Resource.Id.toggleButtonUS);
			// Gravel and sand show LayTableSoil and LayTableSoil2 and hide the other two; clay and
			// silt below do the reverse. Only the checked radio decides which pair stays visible.
			if (radioGravel.Checked) {
				LayTableSoil.Visibility = ViewStates.Visible;
				LayTableSoil2.Visibility = ViewStates.Visible;
				LayTableSoil1.Visibility = ViewStates.Gone;
				LayTableSoil3.Visibility = ViewStates.Gone;
			}
			if (radioSand.Checked) {
				LayTableSoil.Visibility = ViewStates.Visible;
				LayTableSoil2.Visibility = ViewStates.Visible;
				LayTableSoil1.Visibility = ViewStates.Gone;
				LayTableSoil3.Visibility = ViewStates.Gone;
			}
			if (radioClay.Checked) {
				LayTableSoil.Visibility = ViewStates.Gone;
				LayTableSoil2.Visibility = ViewStates.Gone;
				LayTableSoil1.Visibility = ViewStates.Visible;
				LayTableSoil3.Visibility = ViewStates.Visible;
			}
			if (radioSilt.Checked) {
				LayTableSoil.Visibility = ViewStates.Gone;
				LayTableSoil2.Visibility = ViewStates.Gone;
				LayTableSoil1.Visibility = ViewStates.Visible;
				LayTableSoil3.Visibility = ViewStates.Visible;
			}
			// Clay and silt rows depend on the US toggle: base 0 for clay and 4 for silt, plus
			// High 0, Low 1, Medium 2, Soft 3, plus 8 when the US toggle is off. For example, silt
			// with Medium and the US toggle off gives 4 + 2 + 8 = 14.
			if (radioClay.Checked && radioHigh.Checked  && toggleButtonUS.Checked) {
				// Apply updates the in-memory preferences at once and writes to disk later, so the
				// GetInt in SoilTable1 on the next line already sees the new index.
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 0);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioClay.Checked && radioLow.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 1);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioClay.Checked && radioMedium.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 2);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioClay.Checked && radioSoft.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 3);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioHigh.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 4);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioLow.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 5);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioMedium.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 6);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioSoft.Checked  && toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 7);
				editor.Apply ();
				SoilTable1 ();
			}
			// Same eight clay and silt combinations with the US toggle off, covering indices 8 to
			// 15.
			if (radioClay.Checked && radioHigh.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 8);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioClay.Checked && radioLow.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 9);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioClay.Checked && radioMedium.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 10);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioClay.Checked && radioSoft.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 11);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioHigh.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 12);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioLow.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 13);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioMedium.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 14);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSilt.Checked && radioSoft.Checked  && !toggleButtonUS.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 15);
				editor.Apply ();
				SoilTable1 ();
			}
			// Gravel and sand rows depend on the SI toggle rather than the US one: base 16 for
			// gravel and 21 for sand, plus Densegrain 0, Loosegrain 1, Mediumgrain 2, Fine 3, Hard
			// 4, plus 10 when the SI toggle is off. For example, sand with Fine and the SI toggle
			// off gives 21 + 3 + 10 = 34.
			if (radioGravel.Checked && radioDensegrain.Checked && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 16);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioLoosegrain.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 17);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioMediumgrain.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 18);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioFine.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 19);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioHard.Checked && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 20);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioDensegrain.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 21);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioLoosegrain.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 22);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioMediumgrain.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 23);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioFine.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 24);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioHard.Checked  && toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 25);
				editor.Apply ();
				SoilTable1 ();
			}
			// Same ten gravel and sand combinations with the SI toggle off, covering indices 26 to
			// 35, the last row position used.
			if (radioGravel.Checked && radioDensegrain.Checked && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 26);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioLoosegrain.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 27);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioMediumgrain.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 28);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioFine.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 29);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioGravel.Checked && radioHard.Checked && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 30);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioDensegrain.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 31);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioLoosegrain.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 32);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioMediumgrain.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 33);
				editor.Apply ();
				SoilTable1 ();
			}
			if (radioSand.Checked && radioFine.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 34);
				editor.Apply ();
				SoilTable1 ();
			}
			// These blocks are plain ifs, not an else chain. If more than one condition were true
			// at once, each matching block would write and reload, and the last write would be the
			// value left in preferences.
			if (radioSand.Checked && radioHard.Checked  && !toggleButtonSI.Checked) {
				var editor = sp_quantities.Edit();
				editor.PutInt ("SoilTable1Pos", 35);
				editor.Apply ();
				SoilTable1 ();
			}

		}
		/// <summary>
		/// Resumes the banner only if OnCreate assigned it.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			var getPrefs = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
			var okkyPoint = getPrefs.GetString("okky2", string.Empty);
			if (adViewGe02_1 != null)
				adViewGe02_1.Resume();
		}
		/// <summary>
		/// Destroys the banner, runs the base teardown, then requests the interstitial with this
		/// activity as its context.
		/// </summary>
		protected override void OnDestroy()
		{
			adViewGe02_1.Destroy();
			base.OnDestroy();
			ShowInterstitial ();
		}

		/// <summary>
		/// Builds a full-page ad through AdWrapper with the given ad unit and attaches an
		/// adlistener whose AdLoaded handler shows it. The listener is set before
		/// AdWrapper.CustomBuild runs, so the handler is already in place when the build starts.
		/// </summary>
		private void ShowInterstitial()
		{
			Android.Gms.Ads.InterstitialAd FinalInterstitialAd = AdWrapper.ConstructFullPageAdd (this, "ca-app-pub-0000000000000000/0000000000");
			var listener = new adlistener ();
			listener.AdLoaded +=  delegate {
				// Show is called only after IsLoaded confirms the ad is ready, so a load event for
				// an ad that is not ready does nothing.
				if (FinalInterstitialAd.IsLoaded) {
					FinalInterstitialAd.Show ();
				}
			};
			FinalInterstitialAd.AdListener = listener;
			AdWrapper.CustomBuild (FinalInterstitialAd);
		}
	}
}
