/*
 * Signs an existing user in with an e-mail and password through Firebase Auth. OnCreate sets up
 * the auth instance and wires the log-in button and the register link to OnClick. The button
 * starts an asynchronous sign-in whose result comes back in OnComplete, with this activity as the
 * listener. On success, OnComplete stores the entered e-mail and a registered flag, drops any
 * stored password, opens MainActivity and closes this screen; on failure it only shows an error
 * snackbar.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Firebase;
using Firebase.Auth;

namespace BralaRa
{
    /// <summary>
    /// Log-in for an existing account; on success it saves the same preferences as Registration
    /// and opens the main screen.
    /// </summary>
    [Activity(Label = "@string/login", Theme = "@style/Theme.Geo", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class Login : AppCompatActivity, View.IOnClickListener, Android.Gms.Tasks.IOnCompleteListener
    {
        TextInputLayout emailText, passwordText;
        NestedScrollView rootGlobal;
        AppCompatButton btnLogin;
        AppCompatTextView clickToRegisterText;
        FirebaseAuth auth;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_login);
            FirebaseOptions options = new FirebaseOptions.Builder()
                                      .SetProjectId("YOUR_PROJECT_ID")
                                      .SetApplicationId("YOUR_APPLICATION_ID")
                                      .SetApiKey("YOUR_API_KEY")
                                      .Build();
            // When InitializeApp(this) gives null, the ?? falls back to an app made from the
            // explicit options above.
            auth = FirebaseAuth.GetInstance(FirebaseApp.InitializeApp(this) ?? FirebaseApp.InitializeApp(this, options));

            emailText = FindViewById<TextInputLayout>(Resource.Id.emailText);
            passwordText = FindViewById<TextInputLayout>(Resource.Id.passwordText);
            rootGlobal = FindViewById<NestedScrollView>(Resource.Id.rootGlobal);
            btnLogin = FindViewById<AppCompatButton>(Resource.Id.btnLogin);
            clickToRegisterText = FindViewById<AppCompatTextView>(Resource.Id.clickToRegisterText);

            btnLogin.SetOnClickListener(this);
            clickToRegisterText.SetOnClickListener(this);
        }

        public void OnClick(View v)
        {
            if (v.Id == Resource.Id.clickToRegisterText)
            {
                StartActivity(typeof(Registration));
                // Finish closes log-in, so Back from Registration does not return to it.
                Finish();
            }
            if (v.Id == Resource.Id.btnLogin)
            {
                // The fields are read again in OnComplete, so the e-mail saved there is whatever
                // the field holds when the result arrives, which need not be what was signed in
                // with.
                auth.SignInWithEmailAndPassword(emailText.EditText.Text, passwordText.EditText.Text).AddOnCompleteListener(this, this);
            }
        }

        public void OnComplete(Android.Gms.Tasks.Task task)
        {
            if (task.IsSuccessful)
            {
                ISharedPreferencesEditor editor = Application.Context.GetSharedPreferences("UserRegistered", FileCreationMode.Private).Edit();
                editor.PutString("email", emailText.EditText.Text);
                // Any password left in the UserRegistered preferences is removed, so none stays
                // stored after a log-in.
                editor.Remove("password");
                editor.PutString("okky", "Registrado");
                editor.Apply();
                StartActivity(typeof(MainActivity));
                // Finish removes log-in from the back stack, so Back from MainActivity does not
                // return here.
                Finish();
            }
            else
            {
                Snackbar.Make(rootGlobal, Resources.GetString(Resource.String.error_login), Snackbar.LengthLong).Show();
            }
        }
    }
}
