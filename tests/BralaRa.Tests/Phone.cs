/*
 * Gives the tests a device-like way to drive the app. UI reads and actions are run on the main
 * looper through Run or Get. Views are found by id name through Host.IdOf, and preferences go
 * through the application context. Tests share the static Host state, so parallel runs are
 * switched off for the assembly. Install must come before any setup a test writes.
 */
using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BralaRa.Tests
{
    /// <summary>Drives the app through the host stand-in as the device does.</summary>
    static class Phone
    {
        /// <summary>
        /// The app's assembly, handed to Host.Load on install and to Host.Start on launch.
        /// </summary>
        static readonly System.Reflection.Assembly App = typeof(SplashScreenActivity).Assembly;

        /// <summary>A new install: the app's data cleared and nothing on the back stack.</summary>
        public static void Install()
        {
            Host.Load(App);
            Host.Reset();
        }

        public static void Launch() => Host.Start(App);

        public static void Open(Type activity)
        {
            Install();
            Run(() => Application.Context.StartActivity(activity));
        }

        public static void Run(Action action) => Looper.MainLooper.Run(action);

        public static T Get<T>(Func<T> read)
        {
            // The closure writes into this local, and its value is returned once Run has been
            // called.
            T value = default;
            Run(() => value = read());
            return value;
        }

        /// <summary>The view with that id name in the top dialog, else on the top screen.</summary>
        public static View View(string id) => Get(() => Host.Dialogs.Select(d => d.ContentView).Reverse()
            .Append(Host.Top.ContentView).Select(r => r.FindViewById(Host.IdOf("Id", id))).First(v => v != null));

        /// <summary>
        /// The cast throws if the id names a view that is not a TextView.
        /// </summary>
        public static string Text(string id) => Get(() => ((TextView)View(id)).Text);

        public static void Tap(string id) => Tap(View(id));

        /// <summary>
        /// view.Tap is evaluated through Get, and a false result fails the test with the given
        /// message.
        /// </summary>
        public static void Tap(View view) => Assert.True(Get(view.Tap), "the tap was ignored");

        public static void Type(string id, string text) => Run(() =>
        {
            // Accepts either an EditText or a TextInputLayout that wraps one; any other view type
            // throws on the cast.
            var view = View(id);
            (view as EditText ?? ((TextInputLayout)view).EditText).Text = text;
        });

        public static void Menu(string id) => Run(() =>
        {
            // Builds a fresh menu and lets the top activity fill it. Single then throws unless
            // exactly one item has the requested id.
            var menu = new Menu();
            Host.Top.OnCreateOptionsMenu(menu);
            Host.Top.OnOptionsItemSelected(menu.Items.Single(i => i.ItemId == Host.IdOf("Id", id)));
        });

        public static void WaitFor(Func<bool> condition, string what)
        {
            // Polls the condition on the main looper every 20 ms and fails once ten seconds have
            // passed.
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!Get(condition))
            {
                Assert.True(DateTime.UtcNow < until, "timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        public static bool Shown(string kind, int stringId) => Shown(kind, Host.GetString(stringId));

        public static bool Shown(string kind, string text)
        {
            // Matches kind and text exactly as a tuple, while holding the lock on Host.Log.
            lock (Host.Log) return Host.Log.Contains((kind, text));
        }

        public static ISharedPreferences Prefs(string name) => Application.Context.GetSharedPreferences(name, FileCreationMode.Private);

        public static void SetUnits(string units)
        {
            var editor = Prefs("Units").Edit();
            editor.PutString("UnitsSet", units);
            // Apply updates the in-memory preferences at once, so the next read in the app sees
            // the new units.
            editor.Apply();
        }
    }
}
