// Stand-in for the Android host: the main looper (Android.OS.Looper) and the part of the system
// that starts activities, keeps the back stack, reads the app's resources and shows toasts,
// snackbars, dialogs, choosers and full-page ads. The device stand-in and the tests drive it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;

namespace Android.OS
{
    /// <summary>The one main thread: lifecycle calls, clicks and await continuations run here.</summary>
    public sealed class Looper : SynchronizationContext
    {
        public static Looper MainLooper { get; } = new Looper();

        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        int pending;

        Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var work in queue.GetConsumingEnumerable())
            {
                try { work(); }
                catch (Exception e) { App.Host.Show("crash", e.ToString()); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }

        public bool IsCurrentThread => Thread.CurrentThread == thread;

        public void Post(Action work)
        {
            Interlocked.Increment(ref pending);
            queue.Add(work);
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        /// <summary>Runs the work on the main thread and waits for it; its exception is rethrown here.</summary>
        public void Run(Action work)
        {
            if (IsCurrentThread) { work(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { work(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

        /// <summary>Waits until nothing is queued on the main thread.</summary>
        public void WaitIdle()
        {
            while (Volatile.Read(ref pending) > 0) Thread.Sleep(10);
        }
    }
}

namespace Android.App
{
    public static class Host
    {
        static Type resource;
        static Dictionary<string, string> strings;
        static readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();

        public static string BaseDir { get; private set; }
        public static string Package { get; private set; }
        public static string AppLabel { get; private set; }
        public static string DataDir => "/data/data/" + Package;

        public static readonly List<Activity> Stack = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        /// <summary>Everything shown besides screens, in order: ("toast", text), ("snackbar", text), ...</summary>
        public static readonly List<(string Kind, string Text)> Log = new List<(string, string)>();

        public static event Action<string, string> Shown;
        public static event Action<Activity> ScreenShown;

        public static Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        /// <summary>Loads the app's resources and starts its MainLauncher activity on the main thread.</summary>
        public static void Start(Assembly app)
        {
            Load(app);
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            OS.Looper.MainLooper.Run(() => StartActivity(new Intent(Application.Context, launcher)));
        }

        /// <summary>Reads the app's strings and manifest and sets Application.Context.</summary>
        public static void Load(Assembly app)
        {
            BaseDir = Path.GetDirectoryName(app.Location);
            resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
            lock (names) names.Clear();
            strings = XElement.Load(Path.Combine(BaseDir, "Resources", "values", "strings.xml")).Elements("string")
                .ToDictionary(e => (string)e.Attribute("name"), e => e.Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n"));
            var manifest = XElement.Load(Path.Combine(BaseDir, "Properties", "AndroidManifest.xml"));
            Package = (string)manifest.Attribute("package");
            AppLabel = Text((string)manifest.Element("application")?.Attribute(Views.LayoutInflater.Ns + "label"));
            Application.Context = new Application();
        }

        /// <summary>Clears the back stack, the dialogs, the log and the app's data, as a new install.</summary>
        public static void Reset()
        {
            OS.Looper.MainLooper.Run(() =>
            {
                Stack.Clear();
                Dialogs.Clear();
                lock (Log) Log.Clear();
                SharedPreferences.Cache.Clear();
                Plugin.Connectivity.CrossConnectivity.Current.Restore();
                if (Package != null && Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
            });
        }

        /// <summary>Shows a toast, snackbar, dialog, chooser or ad, on the main thread.</summary>
        internal static void Show(string kind, string text) => OnMain(() =>
        {
            lock (Log) Log.Add((kind, text));
            Shown?.Invoke(kind, text);
        });

        internal static void OnMain(Action work)
        {
            if (OS.Looper.MainLooper.IsCurrentThread) work();
            else OS.Looper.MainLooper.Post(work);
        }

        internal static void StartActivity(Intent intent) => OnMain(() =>
        {
            if (intent.Component == null)
            {
                Show("chooser", intent.Describe());
                return;
            }
            var below = Top;
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Stack.Add(activity);
            activity.Create();
            if (below != null && below.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Finish(below);
            activity.Resume();
            ScreenShown?.Invoke(activity);
        });

        internal static void Finish(Activity activity) => OnMain(() =>
        {
            if (!Stack.Contains(activity)) return;
            bool wasTop = activity == Top;
            Stack.Remove(activity);
            activity.Destroy();
            if (wasTop && Top != null)
            {
                Top.Resume();
                ScreenShown?.Invoke(Top);
            }
            if (Stack.Count == 0) Show("closed", AppLabel);
        });

        /// <summary>A literal, or "@string/name" looked up in strings.xml.</summary>
        internal static string Text(string value) =>
            value != null && value.StartsWith("@string/") ? strings[value.Substring(8)] : value;

        public static string GetString(int id) => strings[NameOf("String", id)];

        /// <summary>The name of a constant of Resource.Kind (Id, Layout, String, Menu, Raw), or null.</summary>
        public static string NameOf(string kind, int id)
        {
            lock (names)
            {
                if (!names.TryGetValue(kind, out var byId))
                    names[kind] = byId = (resource.GetNestedType(kind)?.GetFields() ?? new FieldInfo[0])
                        .ToDictionary(f => (int)f.GetValue(null), f => f.Name);
                return byId.TryGetValue(id, out var name) ? name : null;
            }
        }

        public static int IdOf(string kind, string name) =>
            (int)(resource.GetNestedType(kind)?.GetField(name)?.GetValue(null)
                  ?? throw new KeyNotFoundException("no Resource." + kind + "." + name));

        internal static string ResourcePath(string folder, string name) => Path.Combine(BaseDir, "Resources", folder, name);
    }
}
