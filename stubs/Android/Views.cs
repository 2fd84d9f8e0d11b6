// Stand-in for Android's views and widgets (Android.Views, Android.Widget, Android.Graphics,
// Android.Text, Java.Lang, Android.Resource): layouts read from Resources/layout, the view tree,
// clicks, radio groups, toggles, tabs, menus and toasts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Title = 0x01020016;
        }
    }
}

namespace Java.Lang
{
    public interface ICharSequence { }
}

namespace Android.Text
{
    public interface IEditable : Java.Lang.ICharSequence { }

    public interface ITextWatcher
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { ToArgb = argb; }
        public int ToArgb { get; }
        /// <summary>
        /// Forces the alpha to 0xFF, so "#80FF0000" comes out opaque, unlike Android, which keeps
        /// the alpha of #AARRGGBB. Color names such as "red" make Convert throw here, whereas
        /// Android accepts them.
        /// </summary>
        public static Color ParseColor(string colorString) =>
            new Color(unchecked((int)(0xFF000000 | Convert.ToUInt32(colorString.TrimStart('#'), 16))));
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum SoftInput { AdjustPan = 32 }

    public class Window
    {
        /// <summary>
        /// Does nothing in this stub; on Android it sets how the window adjusts when the soft
        /// keyboard shows.
        /// </summary>
        public void SetSoftInputMode(SoftInput mode) { }
    }

    public class View
    {
        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        IOnClickListener listener;

        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public ViewGroup Parent { get; internal set; }
        public event EventHandler Click;

        /// <summary>True when this view and every view around it are visible.</summary>
        public bool IsShown => Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown);

        public void SetOnClickListener(IOnClickListener l) => listener = l;

        /// <summary>
        /// Returns true even when no listener is set, unlike Android, which returns true only when
        /// an OnClickListener was called.
        /// </summary>
        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            listener?.OnClick(this);
            return true;
        }

        /// <summary>A person's tap: a hidden or disabled view ignores it.</summary>
        public bool Tap() => IsShown && Enabled && PerformClick();

        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child)
        {
            child.Parent = this;
            children.Add(child);
        }

        public override View FindViewById(int id) => base.FindViewById(id) ?? Descendants().FirstOrDefault(v => v.Id == id);

        /// <summary>This view and every view inside it, depth first.</summary>
        public IEnumerable<View> Descendants() =>
            children.SelectMany(c => new[] { c }.Concat(c is ViewGroup g ? g.Descendants() : Enumerable.Empty<View>()));
    }

    public class LayoutInflater
    {
        internal static readonly XNamespace Ns = "http://schemas.android.com/apk/res/android";

        static readonly Dictionary<string, Type> viewTypes = typeof(View).Assembly.GetTypes()
            .Where(t => typeof(View).IsAssignableFrom(t)).ToDictionary(t => t.Name);

        /// <summary>
        /// Ignores root and attachToRoot, so the view is never added to root, unlike Android, which
        /// attaches it when attachToRoot is true.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflate(resource);

        /// <summary>Builds the view tree of Resources/layout/NAME.xml.</summary>
        internal static View Inflate(int resource) =>
            Build(XElement.Load(Host.ResourcePath("layout", Host.NameOf("Layout", resource) + ".xml")));

        static View Build(XElement element)
        {
            var name = element.Name.LocalName;
            var view = (View)Activator.CreateInstance(viewTypes[name.Substring(name.LastIndexOf('.') + 1)]);
            var id = (string)element.Attribute(Ns + "id");
            // Only "@+id/" values set an id here, so a view written with "@id/name" gets no id,
            // unlike Android, which resolves both.
            if (id != null && id.StartsWith("@+id/")) view.Id = Host.IdOf("Id", id.Substring(5));
            if (view is TextView text && element.Attribute(Ns + "text") is XAttribute t) text.Text = Host.Text(t.Value);
            if (view is CompoundButton button) button.Checked = (bool?)element.Attribute(Ns + "checked") ?? false;
            view.Enabled = (bool?)element.Attribute(Ns + "enabled") ?? true;
            view.Visibility = (string)element.Attribute(Ns + "visibility") switch
            {
                "gone" => ViewStates.Gone,
                "invisible" => ViewStates.Invisible,
                _ => ViewStates.Visible
            };
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public interface IMenu { }

    /// <summary>The options menu the device opens.</summary>
    public class Menu : IMenu
    {
        public List<IMenuItem> Items { get; } = new List<IMenuItem>();
    }

    public class MenuInflater
    {
        class Item : IMenuItem
        {
            public int ItemId { get; set; }
        }

        /// <summary>
        /// Reads only each item's id: titles, groups and nested menus are skipped. It throws for
        /// any IMenu that is not this stub's Menu.
        /// </summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var e in XElement.Load(Host.ResourcePath("menu", Host.NameOf("Menu", menuRes) + ".xml")).Elements("item"))
                ((Menu)menu).Items.Add(new Item { ItemId = Host.IdOf("Id", ((string)e.Attribute(LayoutInflater.Ns + "id")).Substring(5)) });
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; } = "";
        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);
        public void SetTextColor(Graphics.Color color) => CurrentTextColor = color.ToArgb;
    }

    public class EditText : TextView { }

    public class Button : TextView { }

    public class CompoundButton : Button
    {
        public bool Checked { get; set; }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        protected virtual void Toggle() => Checked = !Checked;
    }

    public class CheckBox : CompoundButton { }

    public class ToggleButton : CompoundButton { }

    public class RadioButton : CompoundButton
    {
        /// <summary>Checks itself and unchecks the other radio buttons directly in its RadioGroup.</summary>
        protected override void Toggle()
        {
            if (Parent is RadioGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    if (group.GetChildAt(i) is RadioButton other) other.Checked = false;
            Checked = true;
        }
    }

    public class ImageView : View { }

    public class ImageButton : ImageView { }

    public class LinearLayout : ViewGroup { }

    public class RadioGroup : LinearLayout { }

    public class FrameLayout : ViewGroup { }

    public class ScrollView : FrameLayout { }

    public class TabWidget : LinearLayout
    {
        public int TabCount => ChildCount;

        /// <summary>Marks which indicator is selected; the current tab itself does not change.</summary>
        public void SetCurrentTab(int index)
        {
            for (int i = 0; i < ChildCount; i++) GetChildAt(i).Selected = i == index;
        }
    }

    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();

        public TabWidget TabWidget { get; private set; }
        public int CurrentTab { get; private set; } = -1;
        public event EventHandler<TabChangeEventArgs> TabChanged;

        public void Setup()
        {
            TabWidget = Descendants().OfType<TabWidget>().FirstOrDefault();
            if (TabWidget == null) AddView(TabWidget = new TabWidget());
        }

        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        /// <summary>Adds the tab's indicator, a title that makes its tab current when tapped.</summary>
        public void AddTab(TabSpec tabSpec)
        {
            int index = tabs.Count;
            tabs.Add(tabSpec);
            var indicator = new TextView { Id = Android.Resource.Id.Title, Text = tabSpec.Label };
            indicator.Click += (s, e) => SetCurrentTab(index);
            TabWidget.AddView(indicator);
            var content = FindViewById(tabSpec.ContentId);
            if (content != null) content.Visibility = ViewStates.Gone;
            if (index == 0) SetCurrentTab(0);
        }

        public void SetCurrentTab(int index)
        {
            if (index == CurrentTab || index < 0 || index >= tabs.Count) return;
            CurrentTab = index;
            TabWidget.SetCurrentTab(index);
            for (int i = 0; i < tabs.Count; i++)
                if (FindViewById(tabs[i].ContentId) is View content)
                    content.Visibility = i == index ? ViewStates.Visible : ViewStates.Gone;
            TabChanged?.Invoke(this, new TabChangeEventArgs(tabs[index].Tag));
        }

        public class TabSpec
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; }
            internal string Label { get; private set; }
            internal int ContentId { get; private set; }
            public TabSpec SetContent(int viewId) { ContentId = viewId; return this; }
            public TabSpec SetIndicator(string label) { Label = label; return this; }
        }

        public class TabChangeEventArgs : EventArgs
        {
            public TabChangeEventArgs(string tabId) { TabId = tabId; }
            public string TabId { get; }
        }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Host.Show("toast", text);
    }
}
