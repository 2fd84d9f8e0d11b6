// Stand-in for Android's application framework (Android.App, Android.Content, Android.OS,
// Android.Content.PM, Android.Content.Res, Android.Media): activities, contexts, intents,
// shared preferences kept on disk, dialogs and toasts, as the app's files call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
    public class AssetManager
    {
        public Stream Open(string fileName) => File.OpenRead(Path.Combine(App.Host.BaseDir, "Assets", fileName));
    }

    public class Resources
    {
        internal static readonly Resources Instance = new Resources();
        public string GetString(int id) => Android.App.Host.GetString(id);
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0 }

    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000 }

    public abstract class Context
    {
        public Resources Resources => Res.Resources.Instance;
        public Context ApplicationContext => Android.App.Application.Context;
        public AssetManager Assets { get; } = new AssetManager();
        public string GetString(int resId) => Resources.GetString(resId);
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public void StartActivity(Intent intent) => Android.App.Host.StartActivity(intent);
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }

        public Type Component { get; }
        public string Action { get; }
        public string Type { get; private set; }
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        /// <summary>
        /// The flags are dropped in this stub, whereas Android's Intent stores them and they change
        /// how the activity is started.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags) => this;
        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, Intent value) { extras[name] = value; return this; }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        /// <summary>What the device shows for an intent that no activity of the app handles.</summary>
        internal string Describe() => string.Join("\n", new[] { Action, Type == null ? null : "type: " + Type }
            .Concat(extras.Select(e => e.Key + ": " + (e.Value switch
            {
                string[] list => string.Join(", ", list),
                Intent inner => "\n" + inner.Describe(),
                var v => v
            }))).Where(l => l != null));
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Remove(string key);
        void Apply();
    }

    /// <summary>One preferences file under the app's data folder, shared by every caller in the process.</summary>
    class SharedPreferences : ISharedPreferences
    {
        internal static readonly Dictionary<string, SharedPreferences> Cache = new Dictionary<string, SharedPreferences>();

        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string name)
        {
            path = Path.Combine(Android.App.Host.DataDir, "shared_prefs", name + ".xml");
            if (File.Exists(path))
                foreach (var e in XElement.Load(path).Elements())
                    values[(string)e.Attribute("name")] = e.Name == "int" ? (object)(int)e.Attribute("value") : e.Value;
        }

        internal static SharedPreferences Get(string name)
        {
            lock (Cache)
            {
                if (!Cache.TryGetValue(name, out var prefs)) Cache[name] = prefs = new SharedPreferences(name);
                return prefs;
            }
        }

        public string GetString(string key, string defValue)
        {
            // A key that holds an int gives defValue here, whereas Android's getString throws
            // ClassCastException; GetInt below does the same for a string.
            lock (values) return values.TryGetValue(key, out var v) && v is string s ? s : defValue;
        }

        public int GetInt(string key, int defValue)
        {
            lock (values) return values.TryGetValue(key, out var v) && v is int i ? i : defValue;
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            public Editor(SharedPreferences prefs) { this.prefs = prefs; }
            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor Remove(string key) { changes[key] = null; return this; }

            /// <summary>
            /// Apply writes the whole file before it returns in this stub, whereas Android's apply
            /// updates the memory copy at once and writes the file in the background.
            /// </summary>
            public void Apply()
            {
                lock (prefs.values)
                {
                    foreach (var c in changes)
                        if (c.Value == null) prefs.values.Remove(c.Key); else prefs.values[c.Key] = c.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.path));
                    new XElement("map", prefs.values.Select(v => v.Value is int i
                        ? new XElement("int", new XAttribute("name", v.Key), new XAttribute("value", i))
                        : new XElement("string", new XAttribute("name", v.Key), v.Value))).Save(prefs.path);
                }
            }
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; internal set; }
        public Window Window { get; } = new Window();
        public MenuInflater MenuInflater => new MenuInflater();
        /// <summary>The root of the layout set by SetContentView.</summary>
        public View ContentView { get; private set; }

        /// <summary>The screen's title: the Activity attribute's Label, else the app's label.</summary>
        public string Title => Host.Text(GetType().GetCustomAttribute<ActivityAttribute>()?.Label) ?? Host.AppLabel;

        /// <summary>
        /// OnCreate always gets a null Bundle in this stub, whereas Android passes the saved state
        /// when it recreates an activity.
        /// </summary>
        internal void Create() => OnCreate(null);
        internal void Resume() => OnResume();
        internal void Destroy() => OnDestroy();

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnDestroy() { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void SetContentView(int layoutResID) => ContentView = LayoutInflater.Inflate(layoutResID);
        public View FindViewById(int id) => ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public void Finish() => Host.Finish(this);
        public void RunOnUiThread(Action action) => Host.OnMain(action);
    }

    public class Dialog
    {
        public Dialog(Context context) { }
        public string Title { get; private set; }
        public View ContentView { get; private set; }
        public void SetTitle(string title) => Title = title;
        public void SetContentView(View view) => ContentView = view;

        public void Show() => Host.OnMain(() =>
        {
            Host.Dialogs.Add(this);
            Host.Show("dialog", Title);
        });

        public void Dismiss() => Host.OnMain(() =>
        {
            if (Host.Dialogs.Remove(this)) Host.Show("dialog closed", Title);
        });
    }

    public class ProgressDialog : Dialog
    {
        ProgressDialog(Context context) : base(context) { }

        /// <summary>
        /// In this stub the message only stands in for an empty title and indeterminate is ignored,
        /// whereas Android's ProgressDialog shows the title and the message separately.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context);
            dialog.SetTitle(string.IsNullOrEmpty(title) ? message : title);
            dialog.Show();
            return dialog;
        }
    }
}

namespace Android.Media
{
    /// <summary>There is no audio device here: a sound is opened but nothing is played.</summary>
    public class MediaPlayer
    {
        public static MediaPlayer Create(Context context, int resid)
        {
            var name = Android.App.Host.NameOf("Raw", resid);
            var folder = Android.App.Host.ResourcePath("raw", "");
            return name != null && Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Length > 0 ? new MediaPlayer() : null;
        }

        public bool Looping { get; set; }
        public event EventHandler Completion;
        public void SetVolume(float leftVolume, float rightVolume) { }

        /// <summary>Nothing is played, so a sound that does not loop has completed at once.</summary>
        public void Start()
        {
            if (!Looping) OS.Looper.MainLooper.Post(() => Completion?.Invoke(this, EventArgs.Empty));
        }

        public void Release() { }
    }
}
