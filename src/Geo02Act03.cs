/*
 * Shows five choices on the GEO022 layout and, when one is picked, fills three text fields with a
 * lower value, an upper value and their midpoint. OnCreate hides all but the first five radio
 * buttons, labels them from string resources, sets a help text and makes the activity their click
 * listener. OnClick then maps the checked button to fixed strings. The five ranges join end to
 * end, each lower value equal to the previous upper one: 0.05, 0.1, 0.3, 1.5. Banner and full-page
 * ads follow the same OnCreate, OnResume and OnDestroy path as Geo02Act02.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;




namespace BralaRa
{
	/// <summary>
	/// Locked to portrait; one OnClick handles all five radio buttons through
	/// View.IOnClickListener.
	/// </summary>
	[Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class Geo02Act03 : Android.Support.V7.App.AppCompatActivity, View.IOnClickListener
	{
		/// <summary>
		/// Set in OnCreate; OnDestroy destroys it without a null check, so the layout must supply
		/// the adView element.
		/// </summary>
		protected AdView adViewGe02_2;
				public InterstitialAd interstitialAd;
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// Same layout as Geo02Act02; this screen keeps only the first five rows, so it hides
			// more of them.
			SetContentView (Resource.Layout.GEO022);
			//BANNER ADS
			adViewGe02_2 = FindViewById<AdView> (Resource.Id.adView);
			var adRequestBanner = new AdRequest.Builder ().Build ();
			adViewGe02_2.LoadAd (adRequestBanner);
			interstitialAd = new InterstitialAd(this);
			interstitialAd.AdUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
						// All 21 radio buttons and 21 rows are fetched even though only five stay
						// visible, because each hidden one has to be set to Gone.
						var btn1 = (RadioButton)FindViewById(Resource.Id.radioButton1);
						var btn2 = (RadioButton)FindViewById(Resource.Id.radioButton2);
						var btn3 = (RadioButton)FindViewById(Resource.Id.radioButton3);
						var btn4 = (RadioButton)FindViewById(Resource.Id.radioButton4);
						var btn5 = (RadioButton)FindViewById(Resource.Id.radioButton5);
						var btn6 = (RadioButton)FindViewById(Resource.Id.radioButton6);
						var btn7 = (RadioButton)FindViewById(Resource.Id.radioButton7);
						var btn8 = (RadioButton)FindViewById(Resource.Id.radioButton8);
						var btn9 = (RadioButton)FindViewById(Resource.Id.radioButton9);
						var btn10 = (RadioButton)FindViewById(Resource.Id.radioButton10);
						var btn11 = (RadioButton)FindViewById(Resource.Id.radioButton11);
						var btn12 = (RadioButton)FindViewById(Resource.Id.radioButton12);
						var btn13 = (RadioButton)FindViewById(Resource.Id.radioButton13);
						var btn14 = (RadioButton)FindViewById(Resource.Id.radioButton14);
						var btn15 = (RadioButton)FindViewById(Resource.Id.radioButton15);
						var btn16 = (RadioButton)FindViewById(Resource.Id.radioButton16);
						var btn17 = (RadioButton)FindViewById(Resource.Id.radioButton17);
						var btn18 = (RadioButton)FindViewById(Resource.Id.radioButton18);
						var btn19 = (RadioButton)FindViewById(Resource.Id.radioButton19);
						var btn20 = (RadioButton)FindViewById(Resource.Id.radioButton20);
						var btn21 = (RadioButton)FindViewById(Resource.Id.radioButton21);
						var btn22 = (LinearLayout)FindViewById(Resource.Id.radioButton12ll);
						var btn23 = (LinearLayout)FindViewById(Resource.Id.radioButton13ll);
						var btn24 = (LinearLayout)FindViewById(Resource.Id.radioButton14ll);
						var btn25 = (LinearLayout)FindViewById(Resource.Id.radioButton15ll);
						var btn26 = (LinearLayout)FindViewById(Resource.Id.radioButton16ll);
						var btn27 = (LinearLayout)FindViewById(Resource.Id.radioButton17ll);
						var btn28 = (LinearLayout)FindViewById(Resource.Id.radioButton18ll);
						var btn29 = (LinearLayout)FindViewById(Resource.Id.radioButton19ll);
						var btn30 = (LinearLayout)FindViewById(Resource.Id.radioButton20ll);
						var btn31 = (LinearLayout)FindViewById(Resource.Id.radioButton21ll);
						var btn32 = (LinearLayout)FindViewById(Resource.Id.radioButton22ll);
						var btn33 = (LinearLayout)FindViewById(Resource.Id.radioButton23ll);
						var btn34 = (LinearLayout)FindViewById(Resource.Id.radioButton24ll);
						var btn35 = (LinearLayout)FindViewById(Resource.Id.radioButton25ll);
						var btn36 = (LinearLayout)FindViewById(Resource.Id.radioButton26ll);
						var btn37 = (LinearLayout)FindViewById(Resource.Id.radioButton27ll);
						var btn38 = (LinearLayout)FindViewById(Resource.Id.radioButton28ll);
						var btn39 = (LinearLayout)FindViewById(Resource.Id.radioButton29ll);
						var btn40 = (LinearLayout)FindViewById(Resource.Id.radioButton30ll);
						var btn41 = (LinearLayout)FindViewById(Resource.Id.radioButton31ll);
						var btn42 = (LinearLayout)FindViewById(Resource.Id.radioButton32ll);

						// Buttons 6 to 21 and their paired rows btn27 to btn42 become Gone,
						// leaving buttons 1 to 5, the only ones OnClick reads.
						btn6.Visibility = ViewStates.Gone;
						btn27.Visibility = ViewStates.Gone;
						btn7.Visibility = ViewStates.Gone;
						btn28.Visibility = ViewStates.Gone;
						btn8.Visibility = ViewStates.Gone;
						btn29.Visibility = ViewStates.Gone;
						btn9.Visibility = ViewStates.Gone;
						btn30.Visibility = ViewStates.Gone;
						btn10.Visibility = ViewStates.Gone;
						btn31.Visibility = ViewStates.Gone;
						btn11.Visibility = ViewStates.Gone;
						btn32.Visibility = ViewStates.Gone;
						btn12.Visibility = ViewStates.Gone;
						btn33.Visibility = ViewStates.Gone;
						btn13.Visibility = ViewStates.Gone;
						btn34.Visibility = ViewStates.Gone;
						btn14.Visibility = ViewStates.Gone;
						btn35.Visibility = ViewStates.Gone;
						btn15.Visibility = ViewStates.Gone;
						btn36.Visibility = ViewStates.Gone;
						btn16.Visibility = ViewStates.Gone;
						btn37.Visibility = ViewStates.Gone;
						btn17.Visibility = ViewStates.Gone;
						btn38.Visibility = ViewStates.Gone;
						btn18.Visibility = ViewStates.Gone;
						btn39.Visibility = ViewStates.Gone;
						btn19.Visibility = ViewStates.Gone;
						btn40.Visibility = ViewStates.Gone;
						btn20.Visibility = ViewStates.Gone;
						btn41.Visibility = ViewStates.Gone;
						btn21.Visibility = ViewStates.Gone;
						btn42.Visibility = ViewStates.Gone;
						// Labels come from cohenka14 to cohenka18 in button order; relabelling a
						// button means changing its block in OnClick as well.
						btn1.Text = Resources.GetString(Resource.String.cohenka14);
						btn2.Text = Resources.GetString(Resource.String.cohenka15);
						btn3.Text = Resources.GetString(Resource.String.cohenka16);
						btn4.Text = Resources.GetString(Resource.String.cohenka17);
						btn5.Text = Resources.GetString(Resource.String.cohenka18);

						var a = FindViewById<TextView>(Resource.Id.coefficient3);
						var c = FindViewById<TextView>(Resource.Id.coefficient5);
						var h = FindViewById<TextView>(Resource.Id.toto);
						// The shared help field toto gets this screen's helpcpt text.
						h.Text=Resources.GetString(Resource.String.helpcpt);
			// Only the five visible buttons get the listener; showing another would also need a
			// block in OnClick.
			btn1.SetOnClickListener(this);
			btn2.SetOnClickListener(this);
			btn3.SetOnClickListener(this);
			btn4.SetOnClickListener(this);
			btn5.SetOnClickListener(this);
		
		




			ImageButton backBtn = (ImageButton)FindViewById(Resource.Id.togoback);
				// Finish leads to OnDestroy and so to the full-page ad request.
				backBtn.Click += delegate
				{
					Finish();
				};

		

		}

		

			/// <summary>
			/// Resumes the banner each time the activity returns to the foreground.
			/// </summary>
			protected override void OnResume() {
				base.OnResume ();
				ISharedPreferences pref= Application.Context.GetSharedPreferences ("progress", FileCreationMode.Private);
				string jus = pref.GetString ("okky2", string.Empty);
				if (adViewGe02_2 != null) {
					adViewGe02_2.Resume ();
				}

			}
		/// <summary>
		/// The banner is destroyed before the base call, and ShowInterstitial runs afterwards, so
		/// each OnDestroy starts a full-page ad request.
		/// </summary>
		protected override void OnDestroy () {
			adViewGe02_2.Destroy();
			base.OnDestroy();
			ShowInterstitial ();
		}
		/// <summary>
		/// Creates a new full-page ad on each call and shows it only from the AdLoaded event, and
		/// only if IsLoaded is true at that moment.
		/// </summary>
		void ShowInterstitial()
		{
			var FinalInterstitialAd = AdWrapper.ConstructFullPageAdd (this, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			adlistener adListner = new adlistener ();
			adListner.AdLoaded += delegate {if (FinalInterstitialAd.IsLoaded)
				{
					FinalInterstitialAd.Show ();
				}};
			FinalInterstitialAd.AdListener = adListner;
			AdWrapper.CustomBuild (FinalInterstitialAd);
		}

		/// <summary>
		/// Ignores v and re-reads all five buttons; Android checks a RadioButton before calling its
		/// click listener, so the clicked one is already Checked.
		/// </summary>
		public void OnClick (View v) {
			ISharedPreferences pref= Application.Context.GetSharedPreferences ("Quantities", FileCreationMode.Private);
			ISharedPreferences puref= Application.Context.GetSharedPreferences ("Units", FileCreationMode.Private);
			var btn1 = (RadioButton)FindViewById(Resource.Id.radioButton1);
			var btn2 = (RadioButton)FindViewById(Resource.Id.radioButton2);
			var btn3 = (RadioButton)FindViewById(Resource.Id.radioButton3);
			var btn4 = (RadioButton)FindViewById(Resource.Id.radioButton4);
			var btn5 = (RadioButton)FindViewById(Resource.Id.radioButton5);

			// tv1 (coefficient3) gets the lower bound, tv3 (coefficient5) the upper and tv2
			// (coefficient4) the midpoint.
			var tv1 = (TextView)FindViewById(Resource.Id.coefficient3);
			var tv2 = (TextView)FindViewById(Resource.Id.coefficient4);
			var tv3 = (TextView)FindViewById(Resource.Id.coefficient5);
			// Independent ifs: should several buttons report Checked, the last match wins. Each
			// block sets all three fields, so no earlier value is left behind.
			if (btn1.Checked)
			{

				// The lowest range is open below: only the upper value 0.05 is known, so the lower
				// and middle fields show "---".
				tv1.Text = "---";
				tv3.Text = "0.05";
				tv2.Text = "---";

			}
			if (btn2.Checked)
			{

				tv1.Text = "0.05";
				tv3.Text = "0.1";
				// Midpoint of 0.05 and 0.1: (0.05 + 0.1) / 2 = 0.075.
				tv2.Text = "0.075";
			}
			if (btn3.Checked)
			{

				tv1.Text = "0.1";
				tv3.Text = "0.3";
				tv2.Text = "0.2";
			}
			if (btn4.Checked)
			{

				tv1.Text = "0.3";
				tv3.Text = "1.5";
				// (0.3 + 1.5) / 2 = 0.9; the upper 1.5 becomes the next button's lower value.
				tv2.Text = "0.9";
			}
			if (btn5.Checked)
			{

				// The top range is open above 1.5, so neither an upper value nor a midpoint
				// exists.
				tv1.Text = "1.5";
				tv3.Text = "---";
				tv2.Text = "---";
			}

	}


	}
}
