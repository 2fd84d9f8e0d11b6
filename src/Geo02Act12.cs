/*
 * Fills the shared GEO022 layout with one five-row table and shows the values of the row the user
 * checks. OnCreate loads the banner, hides every row and row layout this table does not use,
 * labels the five rows and makes this activity their click listener. OnClick then reads the three
 * values of the checked row from Factors, using the same index that Rows and Labels use. When the
 * activity is destroyed, the banner is released and a full-page ad is built and loaded, and that
 * ad is shown once its load has finished.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;

namespace BralaRa
{
	/// <summary>
	/// Twelfth table on the shared GEO022 layout: typical minimum factors of safety in geotechnical
	/// design. Five radio rows; the checked one shows its minimum, mean and maximum. Portrait only.
	/// </summary>
	[Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class Geo02Act12 : Android.Support.V7.App.AppCompatActivity, View.IOnClickListener
	{
		protected AdView adViewGe02_2;

		/// <summary>
		/// Rows, Labels and Factors are parallel: index i in each means the same row, so they must
		/// keep the same length and order. For example, radioButton2 is index 1, which gets the
		/// fs_slope label and the values 1.3, 1.4 and 1.5.
		/// </summary>
		static readonly int[] Rows = { Resource.Id.radioButton1, Resource.Id.radioButton2, Resource.Id.radioButton3,
			Resource.Id.radioButton4, Resource.Id.radioButton5 };
		static readonly int[] Labels = { Resource.String.fs_bearing, Resource.String.fs_slope, Resource.String.fs_sliding,
			Resource.String.fs_overturning, Resource.String.fs_piping };
		// Minimum, mean and maximum of each row, in row order.
		static readonly string[,] Factors = { { "2.5", "3", "3.5" }, { "1.3", "1.4", "1.5" }, { "1.5", "1.75", "2" },
			{ "2", "2.5", "3" }, { "3", "4", "5" } };
		// Rows 6 to 21 and the layouts that go with them (radioButton17ll to radioButton32ll).
		static readonly int[] Unused = { Resource.Id.radioButton6, Resource.Id.radioButton7, Resource.Id.radioButton8,
			Resource.Id.radioButton9, Resource.Id.radioButton10, Resource.Id.radioButton11, Resource.Id.radioButton12,
			Resource.Id.radioButton13, Resource.Id.radioButton14, Resource.Id.radioButton15, Resource.Id.radioButton16,
			Resource.Id.radioButton17, Resource.Id.radioButton18, Resource.Id.radioButton19, Resource.Id.radioButton20,
			Resource.Id.radioButton21, Resource.Id.radioButton17ll, Resource.Id.radioButton18ll, Resource.Id.radioButton19ll,
			Resource.Id.radioButton20ll, Resource.Id.radioButton21ll, Resource.Id.radioButton22ll, Resource.Id.radioButton23ll,
			Resource.Id.radioButton24ll, Resource.Id.radioButton25ll, Resource.Id.radioButton26ll, Resource.Id.radioButton27ll,
			Resource.Id.radioButton28ll, Resource.Id.radioButton29ll, Resource.Id.radioButton30ll, Resource.Id.radioButton31ll,
			Resource.Id.radioButton32ll };

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.GEO022);
			//BANNER ADS
			adViewGe02_2 = FindViewById<AdView>(Resource.Id.adView);
			adViewGe02_2.LoadAd(new AdRequest.Builder().Build());

			// GEO022 is shared with other tables, so the rows beyond the fifth are set to Gone,
			// which also frees their space. Each id must exist in the layout, or FindViewById
			// gives null and this line throws.
			foreach (int id in Unused)
			{
				FindViewById(id).Visibility = ViewStates.Gone;
			}
			for (int i = 0; i < Rows.Length; i++)
			{
				var row = FindViewById<RadioButton>(Rows[i]);
				row.Text = Resources.GetString(Labels[i]);
				// All five rows share this activity as their listener, so any click lands in
				// OnClick, which finds the row by its checked state rather than by the clicked
				// view.
				row.SetOnClickListener(this);
			}
			FindViewById<TextView>(Resource.Id.toto).Text = Resources.GetString(Resource.String.helpfs);

			ImageButton backBtn = (ImageButton)FindViewById(Resource.Id.togoback);
			backBtn.Click += delegate
			{
				Finish();
			};
		}

		protected override void OnResume()
		{
			base.OnResume();
			if (adViewGe02_2 != null)
			{
				adViewGe02_2.Resume();
			}
		}

		protected override void OnDestroy()
		{
			// The banner is released before the base call, and the full-page ad is started last.
			// That ad is built by AdWrapper on the application context, not on this activity that
			// is being destroyed.
			adViewGe02_2.Destroy();
			base.OnDestroy();
			ShowInterstitial();
		}

		void ShowInterstitial()
		{
			var FinalInterstitialAd = AdWrapper.ConstructFullPageAdd(this, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			adlistener adListner = new adlistener();
			// The ad is shown only from the loaded event, and IsLoaded is checked again there
			// before Show.
			adListner.AdLoaded += delegate
			{
				if (FinalInterstitialAd.IsLoaded)
				{
					FinalInterstitialAd.Show();
				}
			};
			// The listener must be set before CustomBuild starts the load, or the loaded event
			// could arrive with no listener and the ad would never be shown.
			FinalInterstitialAd.AdListener = adListner;
			AdWrapper.CustomBuild(FinalInterstitialAd);
		}

		/// <summary>
		/// Shows the minimum, mean and maximum of the checked row in coefficient3, coefficient4 and
		/// coefficient5.
		/// </summary>
		public void OnClick(View v)
		{
			// Every row is checked, not only the clicked one. If none is checked, the three values
			// stay as they were; if several were checked, the last one in Rows would win.
			for (int i = 0; i < Rows.Length; i++)
			{
				if (FindViewById<RadioButton>(Rows[i]).Checked)
				{
					FindViewById<TextView>(Resource.Id.coefficient3).Text = Factors[i, 0];
					FindViewById<TextView>(Resource.Id.coefficient4).Text = Factors[i, 1];
					FindViewById<TextView>(Resource.Id.coefficient5).Text = Factors[i, 2];
				}
			}
		}
	}
}
