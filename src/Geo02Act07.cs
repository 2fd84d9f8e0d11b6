/*
 * Shows a portrait screen listing eleven materials as radio buttons and, when one is tapped, fills
 * three text views with that material's minimum, maximum and average from fixed tables. The unit
 * system is the string "UnitsSet" in the "Units" preferences. OnCreate uses it to pick the caption
 * for three labels, and OnClick uses it to pick which of three tables (US, SI, Metric) to read.
 * OnCreate also loads a banner ad, hides ten unused radio buttons and ten layout rows, labels the
 * rest and makes the activity their click listener. OnDestroy releases the banner and then
 * requests a full-page ad that shows itself once loaded.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace BralaRa
{
	/// <summary>
	/// Portrait is fixed here, so the layout never has to handle a landscape rotation.
	/// </summary>
	[Activity(ScreenOrientation = ScreenOrientation.Portrait, Label = "@string/coef")]
	public class Geo02Act07 : AppCompatActivity, View.IOnClickListener
	{
		/// <summary>
		/// Assigned in OnCreate, resumed in OnResume and destroyed in OnDestroy.
		/// </summary>
		protected AdView adViewGe02_2;
		/// <summary>
		/// Built with an ad unit id in OnCreate, while ShowInterstitial constructs its own separate
		/// full-page ad rather than using this field.
		/// </summary>
		public InterstitialAd interstitialAd;
		/// <summary>
		/// A field initializer runs when the activity is constructed, before OnCreate, so it reads
		/// preferences through Application.Context. OnClick declares a local with the same name
		/// that hides this field.
		/// </summary>
		ISharedPreferences UnitsPreferences = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// The layout has to be set before any FindViewById below, or every lookup would come
			// back null.
			SetContentView(Resource.Layout.geo02_act07);
			adViewGe02_2 = FindViewById<AdView>(Resource.Id.adViewGe02_2);
			var adRequestGe02_2 = new AdRequest.Builder().Build();
			adViewGe02_2.LoadAd(adRequestGe02_2);
			interstitialAd = new InterstitialAd(this);
			interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

			TextView textHptv = FindViewById<TextView>(Resource.Id.hptv);
			TextView textSltv = FindViewById<TextView>(Resource.Id.sltv);
			TextView textVltv = FindViewById<TextView>(Resource.Id.vltv);
			// When no unit system was ever stored, the empty default matches none of the three
			// branches and the labels keep their layout text.
			string SetUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
			// Equals is case-sensitive, so only the exact strings "US", "SI" and "Metric" change
			// the captions.
			if (SetUnits.Equals("US")) {
				textHptv.Text = Resources.GetString(Resource.String.not_meas);
				textSltv.Text = Resources.GetString(Resource.String.not_meas);
				textVltv.Text = Resources.GetString(Resource.String.not_meas);
			}
			if (SetUnits.Equals("SI")) {
				textHptv.Text = Resources.GetString(Resource.String.not_avail);
				textSltv.Text = Resources.GetString(Resource.String.not_avail);
				textVltv.Text = Resources.GetString(Resource.String.not_avail);
			}
			if (SetUnits.Equals("Metric")) {
				textHptv.Text = Resources.GetString(Resource.String.not_meas_metric);
				textSltv.Text = Resources.GetString(Resource.String.not_meas_metric);
				textVltv.Text = Resources.GetString(Resource.String.not_meas_metric);
			}
			// The layout holds 21 buttons, and this screen uses only the first eleven.
			RadioButton radio1_7;
			RadioButton radio2_7;
			RadioButton radio3_7;
			RadioButton radio4_7;
			RadioButton radio5_7;
			RadioButton radio6_7;
			RadioButton radio7_7;
			RadioButton radio8_7;
			RadioButton radio9_7;
			RadioButton radio10_7;
			RadioButton radio11_7;
			RadioButton radio12_7;
			RadioButton radio13_7;
			RadioButton radio14_7;
			RadioButton radio15_7;
			RadioButton radio16_7;
			RadioButton radio17_7;
			RadioButton radio18_7;
			RadioButton radio19_7;
			RadioButton radio20_7;
			RadioButton radio21_7;
			radio1_7 = FindViewById<RadioButton>(Resource.Id.radio7_1);
			radio2_7 = FindViewById<RadioButton>(Resource.Id.radio7_2);
			radio3_7 = FindViewById<RadioButton>(Resource.Id.radio7_3);
			radio4_7 = FindViewById<RadioButton>(Resource.Id.radio7_4);
			radio5_7 = FindViewById<RadioButton>(Resource.Id.radio7_5);
			radio6_7 = FindViewById<RadioButton>(Resource.Id.radio7_6);
			radio7_7 = FindViewById<RadioButton>(Resource.Id.radio7_7);
			radio8_7 = FindViewById<RadioButton>(Resource.Id.radio7_8);
			radio9_7 = FindViewById<RadioButton>(Resource.Id.radio7_9);
			radio10_7 = FindViewById<RadioButton>(Resource.Id.radio7_10);
			radio11_7 = FindViewById<RadioButton>(Resource.Id.radio7_11);
			radio12_7 = FindViewById<RadioButton>(Resource.Id.radio7_12);
			radio13_7 = FindViewById<RadioButton>(Resource.Id.radio7_13);
			radio14_7 = FindViewById<RadioButton>(Resource.Id.radio7_14);
			radio15_7 = FindViewById<RadioButton>(Resource.Id.radio7_15);
			radio16_7 = FindViewById<RadioButton>(Resource.Id.radio7_16);
			radio17_7 = FindViewById<RadioButton>(Resource.Id.radio7_17);
			radio18_7 = FindViewById<RadioButton>(Resource.Id.radio7_18);
			radio19_7 = FindViewById<RadioButton>(Resource.Id.radio7_19);
			radio20_7 = FindViewById<RadioButton>(Resource.Id.radio7_20);
			radio21_7 = FindViewById<RadioButton>(Resource.Id.radio7_21);

			// Rows divay12 to divay23 stay visible, and only divay24 to divay33 are hidden below.
			var divay12 = FindViewById<LinearLayout>(Resource.Id.divay12);
			var divay13 = FindViewById<LinearLayout>(Resource.Id.divay13);
			var divay14 = FindViewById<LinearLayout>(Resource.Id.divay14);
			var divay15 = FindViewById<LinearLayout>(Resource.Id.divay15);
			var divay16 = FindViewById<LinearLayout>(Resource.Id.divay16);
			var divay18 = FindViewById<LinearLayout>(Resource.Id.divay18);
			var divay19 = FindViewById<LinearLayout>(Resource.Id.divay19);
			var divay20 = FindViewById<LinearLayout>(Resource.Id.divay20);
			var divay21 = FindViewById<LinearLayout>(Resource.Id.divay21);
			var divay22 = FindViewById<LinearLayout>(Resource.Id.divay22);
			var divay23 = FindViewById<LinearLayout>(Resource.Id.divay23);
			var divay24 = FindViewById<LinearLayout>(Resource.Id.divay24);
			var divay25 = FindViewById<LinearLayout>(Resource.Id.divay25);
			var divay26 = FindViewById<LinearLayout>(Resource.Id.divay26);
			var divay27 = FindViewById<LinearLayout>(Resource.Id.divay27);
			var divay28 = FindViewById<LinearLayout>(Resource.Id.divay28);
			var divay29 = FindViewById<LinearLayout>(Resource.Id.divay29);
			var divay30 = FindViewById<LinearLayout>(Resource.Id.divay30);
			var divay31 = FindViewById<LinearLayout>(Resource.Id.divay31);
			var divay32 = FindViewById<LinearLayout>(Resource.Id.divay32);
			var divay33 = FindViewById<LinearLayout>(Resource.Id.divay33);

			// Buttons 12 to 21 are hidden and get neither text nor a listener, so they can never
			// reach OnClick.
			radio12_7.Visibility = ViewStates.Gone;
			radio13_7.Visibility = ViewStates.Gone;
			radio14_7.Visibility = ViewStates.Gone;
			radio15_7.Visibility = ViewStates.Gone;
			radio16_7.Visibility = ViewStates.Gone;
			radio17_7.Visibility = ViewStates.Gone;
			radio18_7.Visibility = ViewStates.Gone;
			radio19_7.Visibility = ViewStates.Gone;
			radio20_7.Visibility = ViewStates.Gone;
			radio21_7.Visibility = ViewStates.Gone;

			divay24.Visibility = ViewStates.Gone;
			divay25.Visibility = ViewStates.Gone;
			divay26.Visibility = ViewStates.Gone;
			divay27.Visibility = ViewStates.Gone;
			divay28.Visibility = ViewStates.Gone;
			divay29.Visibility = ViewStates.Gone;
			divay30.Visibility = ViewStates.Gone;
			divay31.Visibility = ViewStates.Gone;
			divay32.Visibility = ViewStates.Gone;
			divay33.Visibility = ViewStates.Gone;

			// The label order is the order of the blocks in OnClick: button n reads the nth block
			// of each table, so granite uses the first block and water the eleventh.
			radio1_7.Text = Resources.GetString(Resource.String.granite);
			radio2_7.Text = Resources.GetString(Resource.String.quartz);
			radio3_7.Text = Resources.GetString(Resource.String.shale);
			radio4_7.Text = Resources.GetString(Resource.String.limestone);
			radio5_7.Text = Resources.GetString(Resource.String.w_peat);
			radio6_7.Text = Resources.GetString(Resource.String.g_sand);
			radio7_7.Text = Resources.GetString(Resource.String.g_coal);
			radio8_7.Text = Resources.GetString(Resource.String.s_clay);
			radio9_7.Text = Resources.GetString(Resource.String.ss);
			radio10_7.Text = Resources.GetString(Resource.String.quartz1);
			radio11_7.Text = Resources.GetString(Resource.String.water);

			TextView answer1_7 = FindViewById<TextView>(Resource.Id.answer1_7);
			TextView answer21_7 = FindViewById<TextView>(Resource.Id.answer21_7);
			TextView inputBox2_7 = FindViewById<TextView>(Resource.Id.inputBox2_7);
			// The input box shows a fixed caption from resources and is not read back anywhere in
			// this class.
			inputBox2_7.Text = Resources.GetString(Resource.String.nu);
			// All eleven visible buttons share this activity as listener, so every tap ends in the
			// same OnClick.
			radio1_7.SetOnClickListener(this);
			radio2_7.SetOnClickListener(this);
			radio3_7.SetOnClickListener(this);
			radio4_7.SetOnClickListener(this);
			radio5_7.SetOnClickListener(this);
			radio6_7.SetOnClickListener(this);
			radio7_7.SetOnClickListener(this);
			radio8_7.SetOnClickListener(this);
			radio9_7.SetOnClickListener(this);
			radio10_7.SetOnClickListener(this);
			radio11_7.SetOnClickListener(this);
			ImageButton exitGeo02_7 = FindViewById<ImageButton>(Resource.Id.exit02_7);
			// Finish closes the screen, which leads to OnDestroy and so to the full-page ad
			// request.
			exitGeo02_7.Click += (e, o) => {
				Finish();
			};

		}
		protected override void OnResume()
		{
			base.OnResume();
			ISharedPreferences prefs = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
			string NewKey2 = prefs.GetString("okky2", string.Empty);
			// Resume is only called on a banner that OnCreate has already assigned.
			if (adViewGe02_2 != null)
			{
				adViewGe02_2.Resume();
			}
		}
		protected override void OnDestroy()
		{
			// The banner is destroyed before the base call. ShowInterstitial runs after it, still
			// passing this activity as the ad's context.
			adViewGe02_2.Destroy();
			base.OnDestroy();
			ShowInterstitial();
		}
		void ShowInterstitial()
		{
			// A new full-page ad is built on every call, and nothing here keeps a reference to it
			// after the method returns.
			var FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-0000000000000000/0000000000");
			var adListener = new adlistener();
			// Show waits for the AdLoaded event and a true IsLoaded, so a load that never
			// completes shows nothing.
			adListener.AdLoaded += () => {
				if (FinalInterstitialAd.IsLoaded)
					FinalInterstitialAd.Show();
			};

			// The listener is attached before CustomBuild, so the AdLoaded handler is already in
			// place when that call runs.
			FinalInterstitialAd.AdListener = adListener;
			AdWrapper.CustomBuild(FinalInterstitialAd);
		}

		/// <summary>
		/// The view argument is ignored: the method checks the Checked state of all eleven buttons.
		/// If more than one were checked, the later block would win, since every block writes the
		/// same three views.
		/// </summary>
		public void OnClick(View v)
		{
			ISharedPreferences Preferences4 = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
			ISharedPreferences UnitsPreferences = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
			// The buttons are looked up again because OnCreate kept them only as locals.
			RadioButton radio1_7 = FindViewById<RadioButton>(Resource.Id.radio7_1);
			RadioButton radio2_7 = FindViewById<RadioButton>(Resource.Id.radio7_2);
			RadioButton radio3_7 = FindViewById<RadioButton>(Resource.Id.radio7_3);
			RadioButton radio4_7 = FindViewById<RadioButton>(Resource.Id.radio7_4);
			RadioButton radio5_7 = FindViewById<RadioButton>(Resource.Id.radio7_5);
			RadioButton radio6_7 = FindViewById<RadioButton>(Resource.Id.radio7_6);
			RadioButton radio7_7 = FindViewById<RadioButton>(Resource.Id.radio7_7);
			RadioButton radio8_7 = FindViewById<RadioButton>(Resource.Id.radio7_8);
			RadioButton radio9_7 = FindViewById<RadioButton>(Resource.Id.radio7_9);
			RadioButton radio10_7 = FindViewById<RadioButton>(Resource.Id.radio7_10);
			RadioButton radio11_7 = FindViewById<RadioButton>(Resource.Id.radio7_11);
			// answer1_7 holds the minimum, answer21_7 the maximum and answer11_7 the average.
			TextView answer1_7 = FindViewById<TextView>(Resource.Id.answer1_7);
			TextView answer11_7 = FindViewById<TextView>(Resource.Id.answer11_7);
			TextView answer21_7 = FindViewById<TextView>(Resource.Id.answer21_7);

			// An unknown or empty unit value matches no block, so the answer views keep whatever
			// they showed before.
			string SetUnits = UnitsPreferences.GetString("UnitsSet", string.Empty);
			// US values are about 0.145 times the SI ones, e.g. granite 9 gives 1.31 and 25 gives
			// 3.63.
			if (SetUnits.Equals("US"))
			{
				if (radio1_7.Checked)
				{
					answer1_7.Text = "1.31";
					answer21_7.Text = "3.63";
					// Each average is the midpoint of minimum and maximum: (1.31 + 3.63) / 2 =
					// 2.47.
					answer11_7.Text = "2.47";
				}
				if (radio2_7.Checked)
				{
					answer1_7.Text = "6.53";
					answer21_7.Text = "11.60";
					answer11_7.Text = "9.06";
				}
				if (radio3_7.Checked)
				{
					answer1_7.Text = "1.02";
					answer21_7.Text = "3.05";
					answer11_7.Text = "2.03";
				}
				if (radio4_7.Checked)
				{
					answer1_7.Text = "6.53";
					answer21_7.Text = "21.03";
					answer11_7.Text = "13.78";
				}
				if (radio5_7.Checked)
				{
					answer1_7.Text = "13.05";
					answer21_7.Text = "26.11";
					answer11_7.Text = "19.58";
				}
				if (radio6_7.Checked)
				{
					// The midpoint (0.35 + 2.90) / 2 = 1.625 is shown rounded down to 1.62.
					answer1_7.Text = "0.35";
					answer21_7.Text = "2.90";
					answer11_7.Text = "1.62";
				}
				if (radio7_7.Checked)
				{
					answer1_7.Text = "2.18";
					answer21_7.Text = "7.25";
					answer11_7.Text = "4.71";
				}
				if (radio8_7.Checked)
				{
					answer1_7.Text = "0.07";
					answer21_7.Text = "0.73";
					answer11_7.Text = "0.40";
				}
				if (radio9_7.Checked)
				{
					answer1_7.Text = "0.58";
					answer21_7.Text = "1.45";
					answer11_7.Text = "1.02";
				}
				if (radio10_7.Checked)
				{
					answer1_7.Text = "1.02";
					answer21_7.Text = "2.90";
					answer11_7.Text = "1.96";
				}
				if (radio11_7.Checked)
				{
					answer1_7.Text = "3.63";
					answer21_7.Text = "5.80";
					answer11_7.Text = "4.71";
				}
			}
			// SI is the table the other two scale from. Averages that are not whole numbers carry
			// two decimals, as quartz gives (45 + 80) / 2 = 62.50.
			if (SetUnits.Equals("SI"))
			{
				if (radio1_7.Checked)
				{
					answer1_7.Text = "9";
					answer21_7.Text = "25";
					answer11_7.Text = "17";
				}
				if (radio2_7.Checked)
				{
					answer1_7.Text = "45";
					answer21_7.Text = "80";
					answer11_7.Text = "62.50";
				}
				if (radio3_7.Checked)
				{
					answer1_7.Text = "7";
					answer21_7.Text = "21";
					answer11_7.Text = "14";
				}
				if (radio4_7.Checked)
				{
					answer1_7.Text = "45";
					answer21_7.Text = "145";
					answer11_7.Text = "95";
				}
				if (radio5_7.Checked)
				{
					answer1_7.Text = "90";
					answer21_7.Text = "180";
					answer11_7.Text = "135";
				}
				if (radio6_7.Checked)
				{
					// The minimum 2.4 keeps one decimal, while its midpoint (2.4 + 20) / 2 is
					// written as 11.20.
					answer1_7.Text = "2.4";
					answer21_7.Text = "20";
					answer11_7.Text = "11.20";
				}
				if (radio7_7.Checked)
				{
					answer1_7.Text = "15";
					answer21_7.Text = "50";
					answer11_7.Text = "32.50";
				}
				if (radio8_7.Checked)
				{
					answer1_7.Text = "0.5";
					answer21_7.Text = "5";
					// (0.5 + 5) / 2 = 2.75, the smallest average in the SI table.
					answer11_7.Text = "2.75";
				}
				if (radio9_7.Checked)
				{
					answer1_7.Text = "4";
					answer21_7.Text = "10";
					answer11_7.Text = "7";
				}
				if (radio10_7.Checked)
				{
					answer1_7.Text = "7";
					answer21_7.Text = "20";
					answer11_7.Text = "13.50";
				}
				if (radio11_7.Checked)
				{
					answer1_7.Text = "25";
					answer21_7.Text = "40";
					answer11_7.Text = "32.50";
				}
			}
			// Metric values are about 10.197 times the SI ones, e.g. granite 9 gives 91.77 and
			// quartz 45 gives 458.87.
			if (SetUnits.Equals("Metric"))
			{
				if (radio1_7.Checked)
				{
					answer1_7.Text = "91.77";
					answer21_7.Text = "254.93";
					answer11_7.Text = "173.35";
				}
				if (radio2_7.Checked)
				{
					answer1_7.Text = "458.87";
					answer21_7.Text = "815.78";
					answer11_7.Text = "637.33";
				}
				if (radio3_7.Checked)
				{
					answer1_7.Text = "71.38";
					answer21_7.Text = "214.14";
					answer11_7.Text = "142.76";
				}
				if (radio4_7.Checked)
				{
					answer1_7.Text = "458.87";
					answer21_7.Text = "1478.59";
					answer11_7.Text = "968.73";
				}
				if (radio5_7.Checked)
				{
					answer1_7.Text = "917.75";
					// (917.75 + 1835.50) / 2 = 1376.625, shown as 1376.62.
					answer21_7.Text = "1835.50";
					answer11_7.Text = "1376.62";
				}
				if (radio6_7.Checked)
				{
					answer1_7.Text = "24.47";
					answer21_7.Text = "203.94";
					answer11_7.Text = "114.21";
				}
				if (radio7_7.Checked)
				{
					answer1_7.Text = "152.96";
					answer21_7.Text = "509.86";
					answer11_7.Text = "331.41";
				}
				if (radio8_7.Checked)
				{
					// The SI minimum 0.5 scales to 5.10, written with a trailing zero to keep two
					// decimals.
					answer1_7.Text = "5.10";
					answer21_7.Text = "50.99";
					answer11_7.Text = "28.04";
				}
				if (radio9_7.Checked)
				{
					answer1_7.Text = "40.79";
					answer21_7.Text = "101.97";
					answer11_7.Text = "71.38";
				}
				if (radio10_7.Checked)
				{
					answer1_7.Text = "71.38";
					answer21_7.Text = "203.94";
					answer11_7.Text = "137.66";
				}
				if (radio11_7.Checked)
				{
					// Water's 25 and 40 scale to 254.93 and 407.89, and their midpoint 331.41
					// equals the coal average above.
					answer1_7.Text = "254.93";
					answer21_7.Text = "407.89";
					answer11_7.Text = "331.41";
				}
			}
		}
	}
}
