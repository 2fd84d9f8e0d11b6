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
    [Activity(Label = "@string/coef", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Geo02 : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ActivityGeo02);

            ImageButton fc = FindViewById<ImageButton>(Resource.Id.Geo02Act01);
            ImageButton fs = FindViewById<ImageButton>(Resource.Id.Geo02Act02);

            var abr = FindViewById<ImageButton>(Resource.Id.Geo02Act03);
            var Asteroids = FindViewById<ImageButton>(Resource.Id.Geo02Act04);
            var Bulk = FindViewById<ImageButton>(Resource.Id.Geo02Act05);
            var Circles = FindViewById<ImageButton>(Resource.Id.Geo02Act06);
            var Density = FindViewById<ImageButton>(Resource.Id.Geo02Act07);
            var deltas = FindViewById<ImageButton>(Resource.Id.Geo02Act08);
            var DoaMecmm = FindViewById<ImageButton>(Resource.Id.Geo02Act09);
            var DryWeight = FindViewById<ImageButton>(Resource.Id.Geo02Act10);
            var DuryClump = FindViewById<ImageButton>(Resource.Id.Geo02Act11);
            var Factor = FindViewById<ImageButton>(Resource.Id.Geo02Act12);

            fc.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act01));
            };

            fs.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act02));
            };

            abr.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act03));
            };

            Asteroids.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act04));
            };

            Bulk.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act05));
            };

            Circles.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act06));
            };

            Density.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act07));
            };

            deltas.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act08));
            };

            DoaMecmm.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act09));
            };

            DryWeight.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act10));
            };

            DuryClump.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act11));
            };

            Factor.Click += (Object sender, EventArgs args) =>
            {
                StartActivity(typeof(Geo02Act12));
            };


        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.main_menu, menu);
            return true;
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;
            if (id == Resource.Id.itemExit)
            {
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
