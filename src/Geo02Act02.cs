/*
 * Shows a fixed list of choices on the GEO022 layout and, when one is picked, fills three text
 * fields with a lower value, an upper value and the value midway between them. OnCreate trims the
 * layout to thirteen radio buttons, labels them from string resources, sets a help text and
 * registers the activity as their click listener. OnClick then finds the checked button and writes
 * its matching numbers. A banner ad is loaded on creation and resumed in OnResume, and OnDestroy
 * tears the banner down before asking for a full-page ad through ShowInterstitial. Every value is
 * a string literal, so nothing is computed at run time.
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
	/// Locked to portrait; implementing View.IOnClickListener lets one OnClick method serve every
	/// radio button registered in OnCreate.
	/// </summary>
	[Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class Geo02Act02 : Android.Support.V7.App.AppCompatActivity, View.IOnClickListener
	{
		/// <summary>
		/// Set in OnCreate; OnDestroy calls Destroy on it without a null check, so the layout must
		/// contain the adView element.
		/// </summary>
		protected AdView adViewGe02_2;
				public InterstitialAd interstitialAd;
		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// GEO022 is also used by Geo02Act03 and holds more rows than this screen needs, so the
			// extra rows are hidden below rather than left out of the layout.
			SetContentView (Resource.Layout.GEO022);
			//BANNER ADS
			adViewGe02_2 = FindViewById<AdView> (Resource.Id.adView);
			var adRequestBanner = new AdRequest.Builder ().Build ();
			adViewGe02_2.LoadAd (adRequestBanner);
			interstitialAd = new InterstitialAd(this);
			interstitialAd.AdUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
			        // The layout offers 21 radio buttons and 21 LinearLayout rows; all are looked
			        // up so that the unused ones can be hidden.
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

						// Radio buttons 14 to 21 and their paired rows btn35 to btn42 become Gone,
						// leaving buttons 1 to 13; Gone, unlike Invisible, also frees their space
						// in the layout.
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


						// Buttons 1 to 9 take cohenka5 to cohenka13 and buttons 10 to 13 take
						// cohenka1 to cohenka4, so screen order differs from resource order.
						// OnClick's table is keyed by button, so relabelling a button means
						// changing its block there too.
						btn1.Text = Resources.GetString(Resource.String.cohenka5);
						btn2.Text = Resources.GetString(Resource.String.cohenka6);
						btn3.Text = Resources.GetString(Resource.String.cohenka7);
						btn4.Text = Resources.GetString(Resource.String.cohenka8);
						btn5.Text = Resources.GetString(Resource.String.cohenka9);
						btn6.Text = Resources.GetString(Resource.String.cohenka10);
						btn7.Text = Resources.GetString(Resource.String.cohenka11);
						btn8.Text = Resources.GetString(Resource.String.cohenka12);
						btn9.Text = Resources.GetString(Resource.String.cohenka13);
						btn10.Text = Resources.GetString(Resource.String.cohenka1);
						btn11.Text = Resources.GetString(Resource.String.cohenka2);
						btn12.Text = Resources.GetString(Resource.String.cohenka3);
						btn13.Text = Resources.GetString(Resource.String.cohenka4);
						// The hidden buttons 14 to 21 are labelled as well, which has no visible
						// effect while they stay Gone.
						btn14.Text = Resources.GetString(Resource.String.cohenka4);
						btn15.Text = Resources.GetString(Resource.String.cohenka4);
						btn16.Text = Resources.GetString(Resource.String.cohenka4);
						btn17.Text = Resources.GetString(Resource.String.cohenka4);
						btn18.Text = Resources.GetString(Resource.String.cohenka4);
						btn19.Text = Resources.GetString(Resource.String.cohenka4);
						btn20.Text = Resources.GetString(Resource.String.cohenka4);
						btn21.Text = Resources.GetString(Resource.String.cohenka4);



						var a = FindViewById<TextView>(Resource.Id.coefficient3);
						var c = FindViewById<TextView>(Resource.Id.coefficient5);
						var h = FindViewById<TextView>(Resource.Id.toto);
						// The shared help field toto gets this screen's helpptc text; Geo02Act03
						// writes a different string into the same field.
						h.Text=Resources.GetString(Resource.String.helpptc);
			// Only buttons 1 to 13 get the listener; showing a hidden button would also need a
			// listener here and a block in OnClick.
			btn1.SetOnClickListener(this);
			btn2.SetOnClickListener(this);
			btn3.SetOnClickListener(this);
			btn4.SetOnClickListener(this);
			btn5.SetOnClickListener(this);
			btn6.SetOnClickListener(this);
			btn7.SetOnClickListener(this);
			btn8.SetOnClickListener(this);
			btn9.SetOnClickListener(this);
			btn10.SetOnClickListener(this);
			btn11.SetOnClickListener(this);
			btn12.SetOnClickListener(this);
			btn13.SetOnClickListener(this);
		
		




			ImageButton backBtn = (ImageButton)FindViewById(Resource.Id.togoback);
				// Finish ends the activity, which leads to OnDestroy and so to the full-page ad
				// request.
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
		/// every OnDestroy, including the one after the back button, starts a full-page ad request.
		/// </summary>
		protected override void OnDestroy () {
			adViewGe02_2.Destroy();
			base.OnDestroy();
			ShowInterstitial ();
		}
		/// <summary>
		/// Builds a new full-page ad on each call. It is shown only from the listener's AdLoaded
		/// event and only if IsLoaded is true then, so nothing appears until that event fires.
		/// </summary>
		void ShowInterstitial()
		{
			var FinalInterstitialAd = AdWrapper.ConstructFullPageAdd (this, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			adlistener adListner = new adlistener ();
			adListner.AdLoaded += delegate {if (FinalInterstitialAd.IsLoaded)
				{
					FinalInterstitialAd.Show ();
				}};
			// The handler is attached before CustomBuild runs, so any AdLoaded raised from then on
			// already finds it.
			FinalInterstitialAd.AdListener = adListner;
			AdWrapper.CustomBuild (FinalInterstitialAd);
		}

		/// <summary>
		/// Runs for a click on any of the thirteen buttons but ignores v and re-reads every button
		/// instead. Android checks a RadioButton before calling its click listener, so the clicked
		/// button is already Checked here.
		/// </summary>
		public void OnClick (View v) {
			ISharedPreferences pref= Application.Context.GetSharedPreferences ("Quantities", FileCreationMode.Private);
			ISharedPreferences puref= Application.Context.GetSharedPreferences ("Units", FileCreationMode.Private);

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
			// tv1 (coefficient3) receives the lower value, tv3 (coefficient5) the upper and tv2
			// (coefficient4) the midpoint; the variable order does not follow the id order.
			var tv1 = (TextView)FindViewById(Resource.Id.coefficient3);
			var tv2 = (TextView)FindViewById(Resource.Id.coefficient4);
			var tv3 = (TextView)FindViewById(Resource.Id.coefficient5);
			// These are independent ifs, not else-if: should several buttons report Checked, the
			// last matching block's texts remain. Each block writes all three fields, so nothing
			// from an earlier choice is left behind.
			if (btn1.Checked)
			{

				tv1.Text = "0.2";
				tv3.Text = "0.5";
				// The middle value is the mean of the other two, (0.2 + 0.5) / 2 = 0.35, and the
				// same holds in every block with both bounds, e.g. (7 + 10) / 2 = 8.5.
				tv2.Text = "0.35";

			}
			if (btn2.Checked)
			{

				tv1.Text = "0.15";
				tv3.Text = "0.3";
				tv2.Text = "0.225";
			}
			if (btn3.Checked)
			{

				tv1.Text = "0.3";
				tv3.Text = "0.5";
				tv2.Text = "0.4";
			}
			if (btn4.Checked)
			{

				tv1.Text = "0.5";
				tv3.Text = "0.6";
				tv2.Text = "0.55";
			}
			if (btn5.Checked)
			{

				tv1.Text = "1";
				tv3.Text = "3";
				tv2.Text = "2";
			}
			if (btn6.Checked)
			{

				tv1.Text = "1";
				tv3.Text = "4";
				tv2.Text = "2.5";
			}
			if (btn7.Checked)
			{

				tv1.Text = "7";
				tv3.Text = "10";
				tv2.Text = "8.5";
			}
			if (btn8.Checked)
			{

				// Only a lower value exists here, so the upper and middle fields show "---" in
				// place of a number.
				tv1.Text = "4";
				tv3.Text = "---";
				tv2.Text = "---";
			}


			if (btn9.Checked)
			{

				tv1.Text = "10";
				tv3.Text = "15";
				tv2.Text = "12.5";
			}

			if (btn10.Checked)
			{

				tv1.Text = "1.5";
				tv3.Text = "4";
				tv2.Text = "2.75";
			}
			if (btn11.Checked)
			{

				tv1.Text = "0.4";
				tv3.Text = "1.1";
				tv2.Text = "0.75";
			}
			if (btn12.Checked)
			{

				tv1.Text = "0.7";
				tv3.Text = "0.9";
				// The midpoint (0.7 + 0.9) / 2 is written as "0.80"; the texts are only displayed,
				// never parsed, so the trailing zero shows as written.
				tv2.Text = "0.80";
			}
			if (btn13.Checked)
			{

				// The reverse case: neither bound is given, only the single middle value 0.40.
				tv1.Text = "---";
				tv3.Text = "---";
				tv2.Text = "0.40";
			}

	}


	}
}
