/*
 * Shows six radio-button choices and, on a tap, fills three text views with a lower bound, an
 * upper bound and their midpoint for the checked choice, in the unit system stored under
 * "UnitsSet" in the "Units" preferences. OnCreate labels three headings for that unit system,
 * hides the layout rows and buttons not in use, labels the six visible buttons and routes their
 * clicks to OnClick. OnClick reads the unit setting again on every tap, so a value saved elsewhere
 * takes effect from the next tap. A banner ad is loaded on create, resumed on resume and destroyed
 * on destroy, which then requests a full-page ad.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Widget;
using Android.Views;
using Android.Gms.Ads;

namespace BralaRa
{
	[Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class Geo02Act04 : AppCompatActivity, View.IOnClickListener
	{
		/// <summary>
		/// Banner view; assigned in OnCreate and used again by OnResume and OnDestroy.
		/// </summary>
		protected AdView adViewGe02_2;

		public InterstitialAd interstitialAd;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// Only read here, never written; key "UnitsSet" decides which string set labels the
			// headings.
			var ogUnits = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

			base.OnCreate(savedInstanceState);

			// Every FindViewById below depends on this layout being set first, or the lookups find
			// no views.
			SetContentView(Resource.Layout.geo02_activity04);

			adViewGe02_2 = FindViewById<AdView>(Resource.Id.adViewGe02_2);

			var adRequest = new AdRequest.Builder().Build();
			this.adViewGe02_2.LoadAd(adRequest);

			//Interstitial
			interstitialAd = new InterstitialAd(this);
			interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/0000000000";

			//Units
			TextView tv008 = (TextView)FindViewById(Resource.Id.tv008);
			TextView tv011 = (TextView)FindViewById(Resource.Id.tv011);
			TextView tv00b = (TextView)FindViewById(Resource.Id.tv00b);
			// A missing key gives an empty string, which matches none of the three branches, so
			// the headings keep their layout text.
			string edUnitsSet = ogUnits.GetString("UnitsSet", string.Empty);
			// The three checks compare the same string case-sensitively, so at most one branch
			// runs.
			if (edUnitsSet == "US")
			{
				// Each branch fills the same three views from its own string set, always in the
				// order Text03, Text01, Text02.
				tv008.Text = Resources.GetString(Resource.String.ToolsFp01Text03);
				tv011.Text = Resources.GetString(Resource.String.ToolsFp01Text01);
				tv00b.Text = Resources.GetString(Resource.String.ToolsFp01Text02);
			}
			if (edUnitsSet == "SI")
			{
				tv008.Text = Resources.GetString(Resource.String.ToolsFp01_original_2ndText03);
				tv011.Text = Resources.GetString(Resource.String.ToolsFp01_original_2ndText01);
				tv00b.Text = Resources.GetString(Resource.String.ToolsFp01_original_2ndText02);
			}
			if (edUnitsSet == "Metric")
			{
				tv008.Text = Resources.GetString(Resource.String.ToolsFp01_originalText03);
				tv011.Text = Resources.GetString(Resource.String.ToolsFp01_originalText01);
				tv00b.Text = Resources.GetString(Resource.String.ToolsFp01_originalText02);
			}

			//Layout
			RadioButton PvT1 = (RadioButton)FindViewById(Resource.Id.PvT1);
			RadioButton PvT2 = (RadioButton)FindViewById(Resource.Id.PvT2);
			RadioButton PvT3 = (RadioButton)FindViewById(Resource.Id.PvT3);
			RadioButton PvT4 = (RadioButton)FindViewById(Resource.Id.PvT4);
			RadioButton PvT6 = (RadioButton)FindViewById(Resource.Id.PvT6);
			RadioButton PvT7 = (RadioButton)FindViewById(Resource.Id.PvT7);
			RadioButton PvT8 = (RadioButton)FindViewById(Resource.Id.PvT8);
			RadioButton PvT9 = (RadioButton)FindViewById(Resource.Id.PvT9);
			RadioButton PvT10 = (RadioButton)FindViewById(Resource.Id.PvT10);
			RadioButton PvT11 = (RadioButton)FindViewById(Resource.Id.PvT11);
			RadioButton PvT12 = (RadioButton)FindViewById(Resource.Id.PvT12);
			RadioButton PvT13 = (RadioButton)FindViewById(Resource.Id.PvT13);
			RadioButton PvT14 = (RadioButton)FindViewById(Resource.Id.PvT14);
			RadioButton PvT15 = (RadioButton)FindViewById(Resource.Id.PvT15);
			RadioButton PvT16 = (RadioButton)FindViewById(Resource.Id.PvT16);
			RadioButton PvT17 = (RadioButton)FindViewById(Resource.Id.PvT17);
			RadioButton PvT18 = (RadioButton)FindViewById(Resource.Id.PvT18);
			RadioButton PvT19 = (RadioButton)FindViewById(Resource.Id.PvT19);
			RadioButton PvT20 = (RadioButton)FindViewById(Resource.Id.PvT20);
			RadioButton PvT21 = (RadioButton)FindViewById(Resource.Id.PvT21);
			RadioButton PvT22 = (RadioButton)FindViewById(Resource.Id.PvT22);

			LinearLayout adl1 = (LinearLayout)FindViewById(Resource.Id.PvL1);
			LinearLayout adl2 = (LinearLayout)FindViewById(Resource.Id.PvL2);
			LinearLayout adl3 = (LinearLayout)FindViewById(Resource.Id.PvL3);
			LinearLayout adl4 = (LinearLayout)FindViewById(Resource.Id.PvL4);
			LinearLayout adl5 = (LinearLayout)FindViewById(Resource.Id.PvL5);
			LinearLayout adl6 = (LinearLayout)FindViewById(Resource.Id.PvL6);
			LinearLayout adl7 = (LinearLayout)FindViewById(Resource.Id.PvL7);
			LinearLayout adl8 = (LinearLayout)FindViewById(Resource.Id.PvL8);
			LinearLayout adl9 = (LinearLayout)FindViewById(Resource.Id.PvL9);
			LinearLayout adl10 = (LinearLayout)FindViewById(Resource.Id.PvL10);
			LinearLayout adl11 = (LinearLayout)FindViewById(Resource.Id.PvL11);
			LinearLayout adl12 = (LinearLayout)FindViewById(Resource.Id.PvL12);
			LinearLayout adl13 = (LinearLayout)FindViewById(Resource.Id.PvL13);
			LinearLayout adl14 = (LinearLayout)FindViewById(Resource.Id.PvL14);
			LinearLayout adl15 = (LinearLayout)FindViewById(Resource.Id.PvL15);
			LinearLayout adl16 = (LinearLayout)FindViewById(Resource.Id.PvL16);
			LinearLayout adl17 = (LinearLayout)FindViewById(Resource.Id.PvL17);
			LinearLayout adl18 = (LinearLayout)FindViewById(Resource.Id.PvL18);
			LinearLayout adl19 = (LinearLayout)FindViewById(Resource.Id.PvL19);
			LinearLayout adl20 = (LinearLayout)FindViewById(Resource.Id.PvL20);
			LinearLayout adl21 = (LinearLayout)FindViewById(Resource.Id.PvL21);

			// Rows PvL6 to PvL21 and buttons PvT8 to PvT22 are set to Gone, not Invisible, so they
			// take no space and leave rows 1 to 5 and six buttons showing.
			adl6.Visibility = ViewStates.Gone;
			PvT8.Visibility = ViewStates.Gone;
			adl7.Visibility = ViewStates.Gone;
			PvT9.Visibility = ViewStates.Gone;
			adl8.Visibility = ViewStates.Gone;
			PvT10.Visibility = ViewStates.Gone;
			adl9.Visibility = ViewStates.Gone;
			PvT11.Visibility = ViewStates.Gone;
			adl10.Visibility = ViewStates.Gone;
			PvT12.Visibility = ViewStates.Gone;
			adl11.Visibility = ViewStates.Gone;
			PvT13.Visibility = ViewStates.Gone;
			adl12.Visibility = ViewStates.Gone;
			PvT14.Visibility = ViewStates.Gone;
			adl13.Visibility = ViewStates.Gone;
			PvT15.Visibility = ViewStates.Gone;
			adl14.Visibility = ViewStates.Gone;
			PvT16.Visibility = ViewStates.Gone;
			adl15.Visibility = ViewStates.Gone;
			PvT17.Visibility = ViewStates.Gone;
			adl16.Visibility = ViewStates.Gone;
			PvT18.Visibility = ViewStates.Gone;
			adl17.Visibility = ViewStates.Gone;
			PvT19.Visibility = ViewStates.Gone;
			adl18.Visibility = ViewStates.Gone;
			PvT20.Visibility = ViewStates.Gone;
			adl19.Visibility = ViewStates.Gone;
			PvT21.Visibility = ViewStates.Gone;
			adl20.Visibility = ViewStates.Gone;
			PvT22.Visibility = ViewStates.Gone;
			adl21.Visibility = ViewStates.Gone;

			//PvT
			PvT1.Text = Resources.GetString(Resource.String.ToolsMassFragText0);
			PvT2.Text = Resources.GetString(Resource.String.ToolsMassFragText1);
			PvT3.Text = Resources.GetString(Resource.String.ToolsMassFragText2);
			PvT4.Text = Resources.GetString(Resource.String.ToolsMassFragText3);
			PvT6.Text = Resources.GetString(Resource.String.ToolsMassFragText5);
			PvT7.Text = Resources.GetString(Resource.String.ToolsMassFragText6);

			TextView mctext1 = (TextView)FindViewById(Resource.Id.tv01e);
			TextView mctext1a = (TextView)FindViewById(Resource.Id.tv00c);
			TextView mctext2 = (TextView)FindViewById(Resource.Id.tv009);
			// Heading over the result columns; the result views themselves are filled only by
			// OnClick.
			mctext2.Text = Resources.GetString(Resource.String.ToolsGestationWeight);

			// All six buttons share this activity as listener; OnClick ignores which view was
			// tapped and checks every button's Checked state instead.
			PvT1.SetOnClickListener(this);
			PvT2.SetOnClickListener(this);
			PvT3.SetOnClickListener(this);
			PvT4.SetOnClickListener(this);
			PvT6.SetOnClickListener(this);
			PvT7.SetOnClickListener(this);

			//ActionBar
			ImageButton imageButton1 = FindViewById<ImageButton>(Resource.Id.imageButton1);
			// Closing here ends the activity, which leads to OnDestroy and the full-page ad
			// request.
			imageButton1.Click += delegate
			{
				this.Finish();
			};

		}

		protected override void OnResume()
		{
			base.OnResume();
			var prefs = Application.Context.GetSharedPreferences("progress", FileCreationMode.Private);
			string type5 = prefs.GetString("okky2", string.Empty);

			// Resume the AdView
			if (adViewGe02_2 != null) adViewGe02_2.Resume();
		}

		protected override void OnDestroy()
		{
			// Called with no null check, so it relies on OnCreate having found the banner; it runs
			// before base.OnDestroy while the view still belongs to the activity.
			adViewGe02_2.Destroy();
			base.OnDestroy();
			// This runs after base.OnDestroy, so the ad is requested while this activity is being
			// torn down. AdWrapper builds it on the application context, not on this activity.
			ShowInterstitial();
		}

		/// <summary>
		/// Builds a full-page ad through AdWrapper, attaches a listener whose AdLoaded handler
		/// shows it, then starts loading; the listener is assigned before CustomBuild so it is in
		/// place when loading finishes.
		/// </summary>
		private void ShowInterstitial()
		{
			InterstitialAd FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-0000000000000000/0000000000");
			var listener = new adlistener();
			listener.AdLoaded += () =>
			{
				// Loaded state is checked again before Show, so Show only runs on an ad that
				// reports itself ready.
				if (FinalInterstitialAd.IsLoaded)
				{
					FinalInterstitialAd.Show();
				}
			};

			FinalInterstitialAd.AdListener = listener;
			AdWrapper.CustomBuild(FinalInterstitialAd);

		}

		/// <summary>
		/// Recomputes all three results from scratch on each click, re-reading the unit setting and
		/// re-finding every view rather than caching them from OnCreate.
		/// </summary>
		public void OnClick(View v)
		{

			//Quantities
			var ogQuan = Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
			var ogUnits = Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);
			RadioButton PvT1 = (RadioButton)FindViewById(Resource.Id.PvT1);
			RadioButton PvT2 = (RadioButton)FindViewById(Resource.Id.PvT2);
			RadioButton PvT3 = (RadioButton)FindViewById(Resource.Id.PvT3);
			RadioButton PvT4 = (RadioButton)FindViewById(Resource.Id.PvT4);
			RadioButton PvT6 = (RadioButton)FindViewById(Resource.Id.PvT6);
			RadioButton PvT7 = (RadioButton)FindViewById(Resource.Id.PvT7);
			TextView mcresult0 = (TextView)FindViewById(Resource.Id.tv01e);
			TextView mcresult1 = (TextView)FindViewById(Resource.Id.tv00c);
			// tv01e takes the lower bound, tv00c the upper bound and tv01c the midpoint of the
			// two.
			TextView mcresult2 = (TextView)FindViewById(Resource.Id.tv01c);
			string edUnitsSet = ogUnits.GetString("UnitsSet", string.Empty);
			// Each matching block overwrites all three views, so if more than one button were
			// checked the last matching block would decide the result.
			if (edUnitsSet == "US")
			{
				// The first choice has no lower bound and the last has no upper bound; "---" fills
				// the missing bound and the midpoint, which cannot be formed without both.
				if (PvT1.Checked)
				{
					 mcresult0.Text = "---";
					 mcresult1.Text = "12";
					 mcresult2.Text = "---";
				}
				if (PvT2.Checked)
				{
					 // Each row's upper bound is the next row's lower bound; for example PvT3
					 // gives 25 and 50, and (25 + 50) / 2 = 37.5 is shown as the midpoint.
					 mcresult0.Text = "12";
					 mcresult1.Text = "25";
					 mcresult2.Text = "18.5";
				}
				if (PvT3.Checked)
				{
					 mcresult0.Text = "25";
					 mcresult1.Text = "50";
					 mcresult2.Text = "37.5";
				}
				if (PvT4.Checked)
				{
					 mcresult0.Text = "50";
					 mcresult1.Text = "100";
					 mcresult2.Text = "75";
				}
				if (PvT6.Checked)
				{
					 mcresult0.Text = "100";
					 mcresult1.Text = "200";
					 mcresult2.Text = "150";
				}
				if (PvT7.Checked)
				{
					 mcresult0.Text = "200";
					 mcresult1.Text = "---";
					 mcresult2.Text = "---";
				}
			}
			if (edUnitsSet == "SI")
			{
				// Same row pattern as the US branch with different figures; for PvT2, (1.74 +
				// 3.63) / 2 = 2.685, shown as 2.68.
				if (PvT1.Checked)
				{
					 mcresult0.Text = "---";
					 mcresult1.Text = "1.74";
					 mcresult2.Text = "---";

				}
				if (PvT2.Checked)
				{
					 mcresult0.Text = "1.74";
					 mcresult1.Text = "3.63";
					 mcresult2.Text = "2.68";
				}
				if (PvT3.Checked)
				{
					 mcresult0.Text = "3.63";
					 mcresult1.Text = "7.25";
					 mcresult2.Text = "5.44";
				}
				if (PvT4.Checked)
				{
					 // Midpoints are written to two decimals: (7.25 + 14.50) / 2 = 10.875, shown
					 // as 10.88.
					 mcresult0.Text = "7.25";
					 mcresult1.Text = "14.50";
					 mcresult2.Text = "10.88";
				}
				if (PvT6.Checked)
				{
					 mcresult0.Text = "14.50";
					 mcresult1.Text = "29.01";
					 mcresult2.Text = "21.76";
				}
				if (PvT7.Checked)
				{
					 mcresult0.Text = "29.01";
					 mcresult1.Text = "---";
					 mcresult2.Text = "---";
				}
			}
			if (edUnitsSet == "Metric")
			{
				// Metric figures follow the same pattern; for PvT2, (0.12 + 0.25) / 2 = 0.185,
				// shown as 0.19.
				if (PvT1.Checked)
				{
					 mcresult0.Text = "---";
					 mcresult1.Text = "0.12";
					 mcresult2.Text = "---";
				}
				if (PvT2.Checked)
				{
					 mcresult0.Text = "0.12";
					 mcresult1.Text = "0.25";
					 mcresult2.Text = "0.19";
				}
				if (PvT3.Checked)
				{
					 mcresult0.Text = "0.25";
					 mcresult1.Text = "0.51";
					 mcresult2.Text = "0.38";
				}
				if (PvT4.Checked)
				{
					 mcresult0.Text = "0.51";
					 mcresult1.Text = "1.02";
					 mcresult2.Text = "0.76";
				}
				if (PvT6.Checked)
				{
					 mcresult0.Text = "1.02";
					 mcresult1.Text = "2.04";
					 mcresult2.Text = "1.53";
				}
				if (PvT7.Checked)
				{
					 // With an empty or unknown unit setting none of the three branches runs, so
					 // the result views keep whatever they showed before the tap.
					 mcresult0.Text = "2.04";
					 mcresult1.Text = "---";
					 mcresult2.Text = "---";
				}
			}
		
		}

    }

}
