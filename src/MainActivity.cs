/*
 * Main screen with three buttons, each starting one other activity, and an options menu whose exit
 * item closes this screen.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace BralaRa
{
    /// <summary>
    /// Main screen: opens the tables menu, the units screen and the contact form.
    /// </summary>
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class MainActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            Button tables = FindViewById<Button>(Resource.Id.btnTables);
            Button units = FindViewById<Button>(Resource.Id.btnUnits);
            Button contact = FindViewById<Button>(Resource.Id.btnContact);

            // None of the buttons finishes this activity, so Back from each opened screen returns
            // here.
            tables.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02));
            };

            units.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(UnitsSystemActivity));
            };

            contact.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(SendEmail));
            };
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.main_menu, menu);
            // Returning true makes the inflated menu appear.
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            if (id == Resource.Id.itemExit)
            {
                // Exit only finishes this activity; the item is still passed on to the base
                // handler, whose result is returned.
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
