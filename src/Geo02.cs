/*
 * Menu screen that opens one of twelve activities from a grid of image buttons. OnCreate inflates
 * ActivityGeo02, looks up the buttons Geo02Act01 to Geo02Act12 and gives each a click handler that
 * starts the activity with the matching name. Geo02 stays on the back stack, so pressing back in a
 * child screen returns here. The options menu adds an exit item that finishes only this activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace BralaRa
{
    /// <summary>
    /// The title comes from the coef string resource, and the screen is locked to portrait, so
    /// rotation never recreates it.
    /// </summary>
    [Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Geo02 : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityGeo02);

            // FindViewById returns null when the id is missing from ActivityGeo02, and the Click
            // subscription below would then throw NullReferenceException; every Geo02ActNN id must
            // exist in that layout.
            ImageButton btnAct01 = FindViewById<ImageButton>(Resource.Id.Geo02Act01);
            ImageButton btnAct02 = FindViewById<ImageButton>(Resource.Id.Geo02Act02);

            var btnAct03 = FindViewById<ImageButton>(Resource.Id.Geo02Act03);
            var btnAct04 = FindViewById<ImageButton>(Resource.Id.Geo02Act04);
            var btnAct05 = FindViewById<ImageButton>(Resource.Id.Geo02Act05);
            var btnAct06 = FindViewById<ImageButton>(Resource.Id.Geo02Act06);
            var btnAct07 = FindViewById<ImageButton>(Resource.Id.Geo02Act07);
            var btnAct08 = FindViewById<ImageButton>(Resource.Id.Geo02Act08);
            var btnAct09 = FindViewById<ImageButton>(Resource.Id.Geo02Act09);
            var btnAct10 = FindViewById<ImageButton>(Resource.Id.Geo02Act10);
            var btnAct11 = FindViewById<ImageButton>(Resource.Id.Geo02Act11);
            var btnAct12 = FindViewById<ImageButton>(Resource.Id.Geo02Act12);

            // StartActivity(Type) builds an explicit intent for the given class; each button maps
            // one to one, Geo02Act01 to Geo02Act01 and so on up to 12.
            btnAct01.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act01));
            };

            btnAct02.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act02));
            };

            btnAct03.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act03));
            };

            btnAct04.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act04));
            };

            btnAct05.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act05));
            };

            btnAct06.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act06));
            };

            btnAct07.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act07));
            };

            btnAct08.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act08));
            };

            btnAct09.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act09));
            };

            btnAct10.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act10));
            };

            btnAct11.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act11));
            };

            btnAct12.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act12));
            };


        }
        /// <summary>
        /// Inflates the shared main_menu resource; returning true makes the menu show.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.main_menu, menu);
            return true;
        }
        /// <summary>
        /// Only itemExit is handled here; Finish closes this screen and returns to whatever started
        /// it.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            if (id == Resource.Id.itemExit)
            {
                Finish();
            }
            // Every item, including exit after Finish, is still passed to the base, which handles
            // items such as the toolbar home button.
            return base.OnOptionsItemSelected(item);
        }
    }
}
