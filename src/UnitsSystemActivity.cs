/*
 * Lets the user pick one of three unit systems, US, SI or Metric, through a three-tab TabHost, and
 * stores the choice in the "Units" preferences. OnCreate builds the tabs, attaches two TabChanged
 * handlers and reopens the tab named by the stored UnitsSet value. Each tab change recolours the
 * tab titles and, through HandleTabChangedTheory, writes UnitsSet with HookDFactor, Scale2DX and
 * Scale2DY, so the preferences change as soon as a tab is picked rather than when a button is
 * pressed.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.InputMethodServices;
using Android.Text;

namespace BralaRa
{
    [Activity(Label = "@string/bearingCapacity", Theme = "@style/Theme.Geo", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UnitsSystemActivity : AppCompatActivity, ITextWatcher, View.IOnClickListener
    {
        public static IMenu mOptionsMenu1;

        ISharedPreferences QuantitiesPreferences = Android.App.Application.Context.GetSharedPreferences("Quantities", FileCreationMode.Private);
        ISharedPreferences UnitsPreferences = Android.App.Application.Context.GetSharedPreferences("Units", FileCreationMode.Private);

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.uniTabhost);

            var skipButton = FindViewById<Button>(Resource.Id.btnCancel);
            var saveButton = FindViewById<Button>(Resource.Id.btnApply);

            TabHost tabsHost = (TabHost)FindViewById(Resource.Id.TabHost1);
            tabsHost.Setup();

            // Empty when no system has been stored yet; then none of the three branches below
            // runs.
            string UnitsSet = UnitsPreferences.GetString("UnitsSet", string.Empty);

            // Both handlers run on each tab change.
            tabsHost.TabChanged += new System.EventHandler<TabHost.TabChangeEventArgs>(HandleTabChanged);
            tabsHost.TabChanged += new System.EventHandler<TabHost.TabChangeEventArgs>(HandleTabChangedTheory);

            TabHost.TabSpec tSpecUS = tabsHost.NewTabSpec("US");
            tSpecUS.SetContent(Resource.Id.tab7);
            tSpecUS.SetIndicator("US");
            tSpecUS.Tag.Equals("1");
            tabsHost.AddTab(tSpecUS);

            TabHost.TabSpec tSpecSI = tabsHost.NewTabSpec("SI");
            tSpecSI.SetContent(Resource.Id.tab6);
            tSpecSI.SetIndicator("SI");
            tSpecSI.Tag.Equals("2");
            tabsHost.AddTab(tSpecSI);

            TabHost.TabSpec tSpecMetric = tabsHost.NewTabSpec("Metric");
            tSpecMetric.SetContent(Resource.Id.tab5);
            tSpecMetric.SetIndicator("Metric");
            tSpecMetric.Tag.Equals("3");
            tabsHost.AddTab(tSpecMetric);



            // Indicator views follow the order the tabs were added: 0 is US, 1 is SI, 2 is Metric.
            // HandleTabChangedTheory relies on the same indices.
            var tabUS = tabsHost.TabWidget.GetChildAt(0);
            var tabSI = tabsHost.TabWidget.GetChildAt(1);
            var tabMetric = tabsHost.TabWidget.GetChildAt(2);

            // Clicking the stored tab's indicator switches the TabHost to it, which raises
            // TabChanged and rewrites the unit preferences. The explicit HookDFactor write below
            // still sets the value when the click changes nothing, for example when that tab is
            // already current.
            if (UnitsSet == "US")
            {
                tabUS.PerformClick();
                // TabWidget.SetCurrentTab only marks the indicator as selected; the content switch
                // comes from the click above.
                tabsHost.TabWidget.SetCurrentTab(0);

                ISharedPreferencesEditor editorD = UnitsPreferences.Edit();
                editorD.PutString("HookDFactor", "12");
                editorD.Apply();
            }
            if (UnitsSet == "SI")
            {
                tabSI.PerformClick();
                tabsHost.TabWidget.SetCurrentTab(1);

                ISharedPreferencesEditor editorD = UnitsPreferences.Edit();
                editorD.PutString("HookDFactor", "1.2");
                editorD.Apply();
            }
            if (UnitsSet == "Metric")
            {
                tabMetric.PerformClick();
                tabsHost.TabWidget.SetCurrentTab(2);

                ISharedPreferencesEditor editorD = UnitsPreferences.Edit();
                editorD.PutString("HookDFactor", "1.2");
                editorD.Apply();
            }

            // Both buttons only close the screen. The chosen system was already saved when its tab
            // was selected, so Cancel leaves those writes in place.
            skipButton.Click += delegate
            {
                Finish();
            };
            saveButton.Click += delegate
            {
                Finish();
            };
        }

        /// <summary>
        /// Resets every tab title to grey, then paints the current tab's title black, so one title
        /// stands out after each change. Each indicator is expected to hold a TextView with the
        /// platform title id, as the default indicators built by SetIndicator(string) do.
        /// </summary>
        void HandleTabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            TabHost tabHost = (TabHost)FindViewById(Resource.Id.TabHost1);

            for (int i = 0; i < tabHost.TabWidget.TabCount; i++)
            {
                View view = tabHost.TabWidget.GetChildAt(i);
                TextView tv = (TextView)view.FindViewById(Android.Resource.Id.Title);
                tv.SetTextColor(Android.Graphics.Color.ParseColor("#C3C3C3"));
            }
            
            View Runningview = tabHost.TabWidget.GetChildAt(tabHost.CurrentTab);
            TextView Runningtv = (TextView)Runningview.FindViewById(Android.Resource.Id.Title);
            Runningtv.SetTextColor(Android.Graphics.Color.ParseColor("#000000"));
        }

        /// <summary>
        /// Maps the selected indicator to its unit values. Index 0 gives US with HookDFactor 12 and
        /// both scales 0.333; index 1 or 2 gives SI or Metric with HookDFactor 1.2 and scales 1.
        /// The first selected index in the order 0, 1, 2 wins, and if none reports Selected nothing
        /// is written. Values are stored as strings, so readers must parse them.
        /// </summary>
        void HandleTabChangedTheory(object sender, TabHost.TabChangeEventArgs e)
        {
            TabHost tabHost = (TabHost)FindViewById(Resource.Id.TabHost1);
            string UnitsSet = UnitsPreferences.GetString("UnitsSet", string.Empty);
            if (tabHost.TabWidget.GetChildAt(0).Selected == true)
            {
                ISharedPreferencesEditor editorD = UnitsPreferences.Edit();
                editorD.PutString("HookDFactor", "12");
                editorD.PutString("Scale2DX", "0.333");
                editorD.PutString("Scale2DY", "0.333");
                editorD.PutString("UnitsSet", "US");
                // Apply updates the in-memory preferences at once and writes them to disk in the
                // background, so later reads in this process see the new values.
                editorD.Apply();
            }
            else if (tabHost.TabWidget.GetChildAt(1).Selected == true)
            {
                ISharedPreferencesEditor editorD = UnitsPreferences.Edit();
                editorD.PutString("HookDFactor", "1.2");
                editorD.PutString("Scale2DX", "1");
                editorD.PutString("Scale2DY", "1");
                editorD.PutString("UnitsSet", "SI");
                editorD.Apply();
            }
            else if (tabHost.TabWidget.GetChildAt(2).Selected == true)
            {
                ISharedPreferencesEditor editorD = UnitsPreferences.Edit();
                editorD.PutString("HookDFactor", "1.2");
                editorD.PutString("Scale2DX", "1");
                editorD.PutString("Scale2DY", "1");
                editorD.PutString("UnitsSet", "Metric");
                editorD.Apply();
            }
        }

        // TextWatcher implementation
        public void AfterTextChanged(IEditable s)
        {
            // Currently not used
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence s, int start,
                               int count, int after)
        {
            // Currently not used
        }

        public void OnTextChanged(Java.Lang.ICharSequence s, int start,
                               int before, int count)
        {
            // Currently not used
        }

        public void OnClick(View v)
        {
            // Currently not used
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

        }
    }
}
