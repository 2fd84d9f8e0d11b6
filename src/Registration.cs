/*
 * Account sign-up screen backed by Firebase Authentication. OnCreate runs InitializeFirebase to
 * set auth and databaseUser, binds the fields, and routes the login link, the agreement checkbox
 * and the sign-up button to OnClick. A valid sign-up click goes through TestConnectivity and then
 * SignUpUser, which calls CreateUserWithEmailAndPassword with this activity as the completion
 * listener, so the result arrives in OnComplete. On success the email is saved to shared
 * preferences and MainActivity replaces this screen; on failure the button is re-enabled. The
 * progress field is shared by OnClick, SignUpUser, OnComplete and OnDestroy. The terms and
 * disclaimer links open the nested dialog fragments.
 */
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Firebase;
using Firebase.Auth;
using Firebase.Database;
using Plugin.Connectivity;
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BralaRa
{
    [Activity(Label = "Registration", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class Registration : AppCompatActivity, View.IOnClickListener, Android.Gms.Tasks.IOnCompleteListener
    {
        TextInputLayout emailText, phoneText, passwordText, passwordConfirmText, fullNameText, professionText, countryText;
        CoordinatorLayout rootView;
        NestedScrollView rootGlobal;
        AppCompatButton btnSignup;
        AppCompatTextView clickToLoginText;
        AppCompatTextView TermsOfService;
        AppCompatTextView textDevDisclaimer;
        AppCompatCheckBox textSureRegister;
        /// <summary>
        /// Set by InitializeFirebase in OnCreate; SignUpUser uses it, so that call must come first.
        /// </summary>
        FirebaseAuth auth;
        FirebaseApp app;
        /// <summary>
        /// Shown by the login-link branch and by SignUpUser, dismissed in OnComplete and in
        /// OnDestroy so no dialog outlives the activity's window.
        /// </summary>
        ProgressDialog progress;
        FirebaseDatabase databaseUser;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_registration);
            InitializeFirebase();

            emailText = FindViewById<TextInputLayout>(Resource.Id.emailText);
            passwordText = FindViewById<TextInputLayout>(Resource.Id.passwordText);
            passwordConfirmText = FindViewById<TextInputLayout>(Resource.Id.passwordConfirmText);
            rootGlobal = FindViewById<NestedScrollView>(Resource.Id.rootGlobal);
            rootView = FindViewById<CoordinatorLayout>(Resource.Id.rootView);
            btnSignup = FindViewById<AppCompatButton>(Resource.Id.btnSignup);
            clickToLoginText = FindViewById<AppCompatTextView>(Resource.Id.clickToLoginText);
            // These three views are looked up under rootView, so they must live inside the
            // CoordinatorLayout.
            TermsOfService = rootView.FindViewById<AppCompatTextView>(Resource.Id.TermsOfService);
            textSureRegister = rootView.FindViewById<AppCompatCheckBox>(Resource.Id.textSureRegister);
            textDevDisclaimer = rootView.FindViewById<AppCompatTextView>(Resource.Id.textDevDisclaimer);

            clickToLoginText.SetOnClickListener(this);
            textSureRegister.SetOnClickListener(this);
            btnSignup.SetOnClickListener(this);
            TermsOfService.Click += (e, o) =>
              {
                  var trans = SupportFragmentManager.BeginTransaction();
                  Agreement dialog = new Agreement();
                  dialog.Show(trans, "Agreement");
              };
            textDevDisclaimer.Click += (e, o) =>
             {
                 var trans = SupportFragmentManager.BeginTransaction();
                 Disclaimer dialog = new Disclaimer();
                 dialog.Show(trans, "Disclaimer");
             };


        }
        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (progress != null)
            {
                progress.Dismiss();
            }
        }

        /// <summary>
        /// Modal terms-of-use dialog: inflates TermsOfService without attaching it, since the
        /// DialogFragment adds the view itself, and closes on the close_Agreement button.
        /// </summary>
        public class Agreement : Android.Support.V4.App.DialogFragment
        {
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var view = inflater.Inflate(Resource.Layout.TermsOfService, container, false);
                Dialog.SetTitle(Context.Resources.GetString(Resource.String.Terms_of_Use));

                Button button = view.FindViewById<Button>(Resource.Id.close_Agreement);

                button.Click += (e, o) =>
                {
                    Dismiss();
                };
                return view;

            }
        }
        /// <summary>
        /// Same pattern as Agreement with the Disclaimer layout; its layout also needs a button
        /// with the close_Agreement id, or the Click subscription throws.
        /// </summary>
        public class Disclaimer : Android.Support.V4.App.DialogFragment
        {
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var view = inflater.Inflate(Resource.Layout.Disclaimer, container, false);
                Dialog.SetTitle(Context.Resources.GetString(Resource.String.disclaimer));

                Button button = view.FindViewById<Button>(Resource.Id.close_Agreement);

                button.Click += (e, o) =>
                {
                    Dismiss();
                };
                return view;
            }
        }


        public void InitializeFirebase()
        {
            // InitializeApp(this) reads the default options from app resources and returns null
            // when they are missing; only then is the app built from the explicit options below.
            FirebaseApp app = FirebaseApp.InitializeApp(this);
            FirebaseOptions options = new FirebaseOptions.Builder()
                                      .SetProjectId("YOUR_PROJECT_ID")
                                      .SetApplicationId("YOUR_APPLICATION_ID")
                                      .SetApiKey("YOUR_API_KEY")
                                      .SetDatabaseUrl("https://geo-project.firebaseio.example")
                                      .SetStorageBucket("YOUR_STORAGE_BUCKET")
                                      .Build();
            if (app == null)
            {
                app = FirebaseApp.InitializeApp(this, options);
            }
            auth = FirebaseAuth.GetInstance(app);
            databaseUser = FirebaseDatabase.GetInstance(app);
        }

        /// <summary>
        /// Shared click handler for the login link, the sign-up button and the checkbox; v.Id picks
        /// the branch. All three field texts are read up front on every click, even when they are
        /// not used.
        /// </summary>
        public async void OnClick(View v)
        {
            string email = emailText.EditText.Text;
            string password = passwordText.EditText.Text;
            string passwordConfirm = passwordConfirmText.EditText.Text;

            if (v.Id == Resource.Id.clickToLoginText)
            {
                progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.Load_Data), false);
                // Work is queued to the thread pool and posted straight back to the UI thread, so
                // the progress dialog is drawn before Login starts and this screen finishes.
                ThreadPool.QueueUserWorkItem(o =>
                    RunOnUiThread(() => {
                        StartActivity(new Android.Content.Intent(this, typeof(Login)));
                        Finish();
                    }));
            }
            if (v.Id == Resource.Id.btnSignup)
            {

                // The reachability test is awaited before any field check, so every sign-up click
                // can wait up to its 5000 ms timeout, even with an invalid email.
                bool IsConnected = await TestConnectivity();
                // Checks run in order and only the first failure is reported. For example, "a@b"
                // with password "12345" passes the @ test and stops at pass_short. An empty email
                // already fails the @ test, so the empty-field branch is reached only when a
                // password field is empty.
                if (!email.Contains("@"))
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.invalid_email), Snackbar.LengthLong).Show();
                }
                else if (password.Length < 6)
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.pass_short), Snackbar.LengthLong).Show();
                }
                else if (password != passwordConfirm)
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.pass_not_match), Snackbar.LengthLong).Show();
                }
                else if (email == "" || password == "" || passwordConfirm == "")
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.Error_fill_in_all_fields), Snackbar.LengthLong).Show();
                }
                else if (email != "" && password != "" && passwordConfirm != "" && IsConnected == false)
                {
                    Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.Error_no_connection), Snackbar.LengthLong).Show();
                }
                else if (email != "" && password != "" && passwordConfirm != "")
                {
                    if (IsConnected == true)
                    {
                        SignUpUser(email, password);
                        // The button is disabled while the request is pending so a second tap
                        // can't start another sign-up. The return skips the checkbox logic below,
                        // which would turn it back on.
                        btnSignup.Enabled = false;
                        return;
                    }
                }
            }

            // Runs after every click that did not return early, so the button's enabled state
            // follows the checkbox. A failed validation leaves the button enabled when the box is
            // checked.
            if (textSureRegister.Checked == true)
            {
                btnSignup.Enabled = true;
            }
            if (textSureRegister.Checked == false)
            {
                btnSignup.Enabled = false;
            }
        }

        private void SignUpUser(string email, string password)
        {
            progress = ProgressDialog.Show(this, "", Resources.GetString(Resource.String.Load_Data), false);
            ThreadPool.QueueUserWorkItem(o =>
                RunOnUiThread(() => {
                    // AddOnCompleteListener(this, this) ties the listener to this activity's
                    // lifecycle and sends the result to OnComplete.
                    auth.CreateUserWithEmailAndPassword(email, password).AddOnCompleteListener(this, this);
                }));
        }

        public void OnComplete(Android.Gms.Tasks.Task task)
        {
            if (task.IsSuccessful)
            {
                Snackbar snackbar = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.confirm_reg), Snackbar.LengthShort);
                Toast toast = Toast.MakeText(this, Resources.GetString(Resource.String.confirm_reg), ToastLength.Long);
                toast.Show();

                // Stores the email before the Task.Run below schedules navigation, so the saved
                // preferences are written before MainActivity is started.
                SaveToSharedpreferences();
                snackbar.Show();
                UserInformation();
                // Runs on a thread-pool thread; after a 1000 ms pause it starts MainActivity and
                // finishes this screen.
                Task.Run(async () =>
                {
                    await Task.Delay(1000);
                    UserInformation();
                    StartActivity(new Android.Content.Intent(this, typeof(MainActivity)));
                    Finish();
                });
            }
            else
            {
                Snackbar snackbar = Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.error_reg), Snackbar.LengthShort);
                Toast toast = Toast.MakeText(this, Resources.GetString(Resource.String.error_reg), ToastLength.Long);
                toast.Show();
                snackbar.Show();
                // Re-enabling the button lets the user correct the input and try again.
                btnSignup.Enabled = true;
                progress.Dismiss();
            }
            // Reached on both outcomes, so the progress dialog from SignUpUser is closed whether
            // sign-up succeeded or not.
            progress.Dismiss();
        }


        private void SaveToSharedpreferences()
        {
            string email = emailText.EditText.Text;
            // Uses the private "UserRegistered" preferences file of the application context. It
            // overwrites "email", deletes any "password" key and marks "okky" as registered. Apply
            // saves in the background without blocking the UI.
            Android.Content.ISharedPreferences sharedPreferences = Application.Context.GetSharedPreferences("UserRegistered", Android.Content.FileCreationMode.Private);
            Android.Content.ISharedPreferencesEditor editor = sharedPreferences.Edit();
            editor.PutString("email", email);
            editor.Remove("password");
            editor.PutString("okky", "Registrado");
            editor.Apply();
        }

        public async void UserInformation()
        {
        }

        private async Task<bool> TestConnectivity()
        {
            // Tries to reach google.com on port 80 with a 5000 ms timeout. The result is false
            // when the device has no connection or the host can't be reached, and a no-connection
            // snackbar is shown before returning.
            var isRemoteReachable = await CrossConnectivity.Current.IsRemoteReachable("google.com", 80, 5000);
            if (!CrossConnectivity.Current.IsConnected || !isRemoteReachable)
            {
                Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.Error_no_connection), Snackbar.LengthLong).Show();
                return false;
            }
            return true;
        }
    }
}
