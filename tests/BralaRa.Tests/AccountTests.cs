using System;
using System.Net;
using System.Net.Sockets;
using Android.App;
using Firebase.Auth;
using Plugin.Connectivity;
using Xunit;

namespace BralaRa.Tests
{
    public class AccountTests
    {
        /// <summary>Sign-up checks that google.com:80 answers; the stand-in tries port 80 on loopback.</summary>
        static AccountTests()
        {
            // The listener is never stopped, so it stays open for the rest of the run; the static
            // constructor runs once, before the first test of this class.
            try { new TcpListener(IPAddress.Loopback, 80).Start(); }
            catch (SocketException) { } // something listens there already
        }

        static void Fill(string email, string password, string passwordConfirm)
        {
            // All three fields are overwritten on every call, so text from an earlier case in the
            // same test does not carry into the next one.
            Phone.Type("emailText", email);
            Phone.Type("passwordText", password);
            Phone.Type("passwordConfirmText", passwordConfirm);
        }

        /// <summary>The sign-in stand-in keeps its accounts when the app's data is cleared.</summary>
        static string NewEmail() => Guid.NewGuid().ToString("N") + "@mail.example";

        /// <summary>
        /// Creates the account directly, not through any screen, so it already exists before the
        /// app asks for it.
        /// </summary>
        static void Register(string email, string password) =>
            FirebaseAuth.GetInstance(null).CreateUserWithEmailAndPassword(email, password);

        [Fact]
        public void ASignUpSavesThePreferencesAndOpensTheMainScreen()
        {
            Phone.Open(typeof(Registration));
            // Connectivity is set before tapping sign-up, because the connection check is one of
            // the steps sign-up goes through.
            CrossConnectivity.Current.IsConnected = true;
            // The sign-up button starts disabled; this tap on the terms box enables it.
            Phone.Tap("textSureRegister");
            var email = NewEmail();
            Fill(email, "secret1", "secret1");
            Phone.Tap("btnSignup");
            // Sign-up finishes asynchronously, so the test waits for the main screen to become the
            // top activity before checking the toast and preferences.
            Phone.WaitFor(() => Host.Top is MainActivity, "the main screen");
            Assert.True(Phone.Shown("toast", Resource.String.confirm_reg));
            var prefs = Phone.Prefs("UserRegistered");
            Assert.Equal(email, prefs.GetString("email", ""));
            // The password is expected to stay unsaved, so its key reads back as the default.
            Assert.Equal("", prefs.GetString("password", ""));
            // "Registrado" is the marker of a finished sign-up or log-in; the failure tests check
            // that it stays empty.
            Assert.Equal("Registrado", prefs.GetString("okky", ""));
        }

        [Fact]
        public void TheTermsBoxEnablesSignUpAndEachBadInputGetsItsMessage()
        {
            Phone.Open(typeof(Registration));
            CrossConnectivity.Current.IsConnected = true;
            // Three taps toggle the button from disabled to enabled to disabled and back to
            // enabled, so the terms box is a toggle and not a one-way switch.
            Assert.False(Phone.View("btnSignup").Enabled);
            Phone.Tap("textSureRegister");
            Assert.True(Phone.View("btnSignup").Enabled);
            Phone.Tap("textSureRegister");
            Assert.False(Phone.View("btnSignup").Enabled);
            Phone.Tap("textSureRegister");

            // Each bad input breaks exactly one rule: a missing @, then a 5-character password,
            // then two passwords that differ. Each step waits for its own snackbar string.
            Fill("me.mail.example", "secret1", "secret1");
            Phone.Tap("btnSignup");
            Phone.WaitFor(() => Phone.Shown("snackbar", Resource.String.invalid_email), "the e-mail check");
            Fill("me@mail.example", "12345", "12345");
            Phone.Tap("btnSignup");
            Phone.WaitFor(() => Phone.Shown("snackbar", Resource.String.pass_short), "the password length check");
            Fill("me@mail.example", "secret1", "secret2");
            Phone.Tap("btnSignup");
            Phone.WaitFor(() => Phone.Shown("snackbar", Resource.String.pass_not_match), "the password match check");

            // The input is valid here, so only the connection check is left to fail.
            CrossConnectivity.Current.IsConnected = false;
            Fill("me@mail.example", "secret1", "secret1");
            Phone.Tap("btnSignup");
            Phone.WaitFor(() => Phone.Shown("snackbar", Resource.String.Error_no_connection), "the connection check");

            // Register does not go through connectivity, so the account can be made while the app
            // sees no connection.
            var taken = NewEmail();
            Register(taken, "secret1");
            // The connection is restored, so this attempt reaches the actual sign-up, which fails
            // because the address is already taken.
            CrossConnectivity.Current.IsConnected = true;
            Fill(taken, "secret1", "secret1");
            Phone.Tap("btnSignup");
            Phone.WaitFor(() => Phone.Shown("toast", Resource.String.error_reg), "the sign-up error");
            // A failed sign-up shows the error both as a toast and as a snackbar. It leaves the
            // button enabled for another try, stays on Registration and writes no marker.
            Assert.True(Phone.Shown("snackbar", Resource.String.error_reg));
            Assert.True(Phone.View("btnSignup").Enabled);
            Assert.IsType<Registration>(Host.Top);
            Assert.Equal("", Phone.Prefs("UserRegistered").GetString("okky", ""));
        }

        [Fact]
        public void TheTermsAndDisclaimerLinksOpenTheirDialogsAndCloseDismissesThem()
        {
            Phone.Open(typeof(Registration));
            Phone.Tap("TermsOfService");
            // Assert.Single fails unless exactly one dialog is open, and it returns that dialog
            // for the title check.
            Assert.Equal(Host.GetString(Resource.String.Terms_of_Use), Assert.Single(Host.Dialogs).Title);
            // Both dialogs are closed by a button with the same id name.
            Phone.Tap("close_Agreement");
            Assert.Empty(Host.Dialogs);
            Phone.Tap("textDevDisclaimer");
            Assert.Equal(Host.GetString(Resource.String.disclaimer), Assert.Single(Host.Dialogs).Title);
            Phone.Tap("close_Agreement");
            Assert.Empty(Host.Dialogs);
        }

        [Fact]
        public void AnExistingAccountLogsInFromRegistrationAndReachesTheMainScreen()
        {
            Phone.Open(typeof(Registration));
            var email = NewEmail();
            Register(email, "secret1");
            // Switching to log-in happens asynchronously, so the test waits until Login is the top
            // activity.
            Phone.Tap("clickToLoginText");
            Phone.WaitFor(() => Host.Top is Login, "the log-in screen");
            Phone.Type("emailText", email);
            Phone.Type("passwordText", "secret1");
            Phone.Tap("btnLogin");
            Phone.WaitFor(() => Host.Top is MainActivity, "the main screen");
            // After log-in, the main screen is the only activity on the back stack; neither
            // Registration nor Login is left below it.
            Assert.Single(Host.Stack);
            Assert.Equal("Registrado", Phone.Prefs("UserRegistered").GetString("okky", ""));
            Assert.Equal(email, Phone.Prefs("UserRegistered").GetString("email", ""));
            Assert.Equal("", Phone.Prefs("UserRegistered").GetString("password", ""));
        }

        [Fact]
        public void AWrongPasswordStaysOnLogInWithItsSnackbar()
        {
            Phone.Open(typeof(Login));
            var email = NewEmail();
            Register(email, "secret1");
            Phone.Type("emailText", email);
            // The password differs from the registered one, so the sign-in is expected to fail.
            Phone.Type("passwordText", "secret2");
            Phone.Tap("btnLogin");
            Phone.WaitFor(() => Phone.Shown("snackbar", Resource.String.error_login), "the log-in error");
            Assert.IsType<Login>(Host.Top);
            // The failed log-in leaves the marker empty, as in the sign-up failure.
            Assert.Equal("", Phone.Prefs("UserRegistered").GetString("okky", ""));
        }
    }
}
