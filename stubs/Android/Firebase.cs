// Stand-in for Firebase (Firebase, Firebase.Auth, Firebase.Database) and its task type
// (Android.Gms.Tasks), a sign-in service: a plain stand-in. Accounts are kept in a file under the
// data folder, outside the app's own, so that they outlive a clearing of the app's data as they
// would on the service; results reach their listener on the main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.App;
using Android.Content;

namespace Android.Gms.Tasks
{
    public interface IOnCompleteListener
    {
        void OnComplete(Task task);
    }

    public class Task
    {
        internal Task(bool successful) { IsSuccessful = successful; }

        public bool IsSuccessful { get; }

        public Task AddOnCompleteListener(Activity activity, IOnCompleteListener listener)
        {
            OS.Looper.MainLooper.Post(() => listener.OnComplete(this));
            return this;
        }
    }
}

namespace Firebase
{
    public class FirebaseOptions
    {
        public class Builder
        {
            public Builder SetProjectId(string projectId) => this;
            public Builder SetApplicationId(string applicationId) => this;
            public Builder SetApiKey(string apiKey) => this;
            public Builder SetDatabaseUrl(string databaseUrl) => this;
            public Builder SetStorageBucket(string storageBucket) => this;
            public FirebaseOptions Build() => new FirebaseOptions();
        }
    }

    public class FirebaseApp
    {
        /// <summary>Null, as on Android when the app ships no Firebase configuration file.</summary>
        public static FirebaseApp InitializeApp(Context context) => null;
        public static FirebaseApp InitializeApp(Context context, FirebaseOptions options) => new FirebaseApp();
    }
}

namespace Firebase.Auth
{
    public class FirebaseAuth
    {
        const string AccountsFile = "/data/firebase/accounts";

        public static FirebaseAuth GetInstance(FirebaseApp app) => new FirebaseAuth();

        static Dictionary<string, string> Accounts() => File.Exists(AccountsFile)
            ? File.ReadAllLines(AccountsFile).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        static string Hash(string password) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password)));

        /// <summary>Fails for an e-mail already registered or a password under 6 characters.</summary>
        public Android.Gms.Tasks.Task CreateUserWithEmailAndPassword(string email, string password)
        {
            if (password.Length < 6 || Accounts().ContainsKey(email)) return new Android.Gms.Tasks.Task(false);
            Directory.CreateDirectory(Path.GetDirectoryName(AccountsFile));
            File.AppendAllText(AccountsFile, email + "\t" + Hash(password) + "\n");
            return new Android.Gms.Tasks.Task(true);
        }

        public Android.Gms.Tasks.Task SignInWithEmailAndPassword(string email, string password) =>
            new Android.Gms.Tasks.Task(Accounts().TryGetValue(email, out var hash) && hash == Hash(password));
    }
}

namespace Firebase.Database
{
    public class FirebaseDatabase
    {
        public static FirebaseDatabase GetInstance(FirebaseApp app) => new FirebaseDatabase();
    }
}
