/*
 * Shows a contact form and hands its subject and message to an email app. Cancel simply closes the
 * screen. Send shows a toast for each empty field and, only when both are filled, builds an
 * ACTION_SEND intent, opens an app chooser and finishes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Content.PM;

namespace BralaRa
{
    [Activity(Label = "@string/contactUs", Theme = "@style/Theme.Geo", ScreenOrientation = ScreenOrientation.Portrait, Icon = "@drawable/ic_geotechnical")]
    public class SendEmail : AppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_sendemail);

            var btnemail = FindViewById<ImageButton>(Resource.Id.btnemailhelp);
            var btnemailcancel = FindViewById<Button>(Resource.Id.btnemailcancel);
            var edtSubject = FindViewById<EditText>(Resource.Id.edtsubject);
            var edtMessage = FindViewById<EditText>(Resource.Id.edtmessage);

            // AdjustPan shifts the window so the focused field stays visible above the soft
            // keyboard, instead of resizing the layout.
            Window.SetSoftInputMode(SoftInput.AdjustPan);

            btnemailcancel.Click += delegate
            {
                Finish();
            };

            btnemail.Click += (s, e) =>
            {
                // The two emptiness checks run independently, so with both fields empty two toasts
                // are queued, one after the other.
                if (edtMessage.Text == "")
                {
                    var toast = Toast.MakeText(this, GetString(Resource.String.NoMsg), ToastLength.Long);

                    toast.Show();
                }
                if (edtSubject.Text == "")
                {
                    var toast = Toast.MakeText(this, GetString(Resource.String.NoSubject), ToastLength.Long);

                    toast.Show();
                }
                if (edtMessage.Text != "" && edtSubject.Text != "")
                {
                    var emailIntent = new Intent(Intent.ActionSend);
                    emailIntent.SetFlags(ActivityFlags.NewTask);
                    emailIntent.SetType("plain/text");
                    emailIntent.PutExtra(Intent.ExtraEmail, new string[] { "support@mail.example" });
                    emailIntent.PutExtra(Intent.ExtraSubject, edtSubject.Text);
                    emailIntent.PutExtra(Intent.ExtraText, edtMessage.Text);
                    // This later call replaces the plain/text type set above, so the intent goes
                    // out as message/rfc822, a type that email clients handle.
                    emailIntent.SetType("message/rfc822");
                    StartActivity(Intent.CreateChooser(emailIntent, Resources.GetString(Resource.String.SendingEmail)));
                    // Finishing right after the chooser opens means leaving the email app returns
                    // to the previous screen, not to this form.
                    Finish();
                }
            };
        }
    }
}
