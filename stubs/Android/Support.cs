// Stand-in for the Android support libraries (Android.Support.V4, Android.Support.V7 and
// Android.Support.Design): AppCompat activities and widgets, dialog fragments, text input
// layouts and snackbars.
using Android.App;
using Android.Content;
using Android.OS;
using System.Linq;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class Fragment
    {
        public Context Context { get; internal set; }
    }

    public class FragmentTransaction
    {
        internal Activity Activity;
    }

    public class FragmentManager
    {
        readonly Activity activity;
        internal FragmentManager(Activity activity) { this.activity = activity; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction { Activity = activity };
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }

        public virtual Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        /// <summary>Creates the dialog, lets OnCreateView fill it, then shows it.</summary>
        public void Show(FragmentTransaction transaction, string tag)
        {
            // Shows the dialog at once and ignores the tag, whereas Android commits the
            // transaction and shows the dialog later.
            Context = transaction.Activity;
            Dialog = new Dialog(Context);
            Dialog.SetContentView(OnCreateView(new LayoutInflater(), null, null));
            Dialog.Show();
        }

        public void Dismiss() => Dialog?.Dismiss();
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity
    {
        public V4.App.FragmentManager SupportFragmentManager => new V4.App.FragmentManager(this);
    }
}

namespace Android.Support.V7.Widget
{
    public class AppCompatButton : Button { }
    public class AppCompatTextView : TextView { }
    public class AppCompatCheckBox : CheckBox { }
    public class Toolbar : ViewGroup { }
}

namespace Android.Support.V4.Widget
{
    public class NestedScrollView : FrameLayout { }
}

namespace Android.Support.V4.View { static class Namespace { } }
namespace Android.Support.V4.Content { static class Namespace { } }

namespace Android.Support.Design.Widget
{
    public class CoordinatorLayout : ViewGroup { }

    public class TextInputLayout : LinearLayout
    {
        public EditText EditText => Descendants().OfType<EditText>().FirstOrDefault();
    }

    public class Snackbar
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        readonly string text;
        Snackbar(string text) { this.text = text; }
        /// <summary>
        /// Ignores the view and the duration, whereas Android throws when it finds no suitable
        /// parent from the view.
        /// </summary>
        public static Snackbar Make(Views.View view, string text, int duration) => new Snackbar(text);
        public void Show() => Host.Show("snackbar", text);
    }
}
