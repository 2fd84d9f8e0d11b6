// Stand-in for the device: starts the app's MainLauncher activity on the host stand-in and lets a
// person use it from a terminal, one command a line (a session can also be piped in). It prints
// each screen as it is shown and each toast, snackbar, dialog, chooser and full-page ad.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

static class Program
{
    const string Help = "commands: tap ID | type ID TEXT | menu ID | back | wait SECONDS | screen | quit";

    static bool screenShown;

    static void Main()
    {
        Host.Shown += (kind, text) =>
        {
            Console.WriteLine("[" + kind + "] " + text);
            if (kind == "dialog") foreach (var line in Lines(Host.Dialogs.Last().ContentView)) Console.WriteLine(line);
        };
        Host.ScreenShown += activity =>
        {
            screenShown = true;
            PrintScreen();
        };
        Console.WriteLine(Help);
        Host.Start(typeof(BralaRa.SplashScreenActivity).Assembly);

        string input;
        while ((input = Console.ReadLine()) != null)
        {
            var words = input.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "quit") return;
            if (words[0] == "wait" && words.Length > 1 && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            {
                Thread.Sleep(TimeSpan.FromSeconds(seconds));
                continue;
            }
            Looper.MainLooper.Run(() => Command(words));
        }
        Looper.MainLooper.WaitIdle();
    }

    /// <summary>Runs one command on the main thread, then prints what it changed on the screen.</summary>
    static void Command(string[] words)
    {
        var before = Lines(Host.Top?.ContentView).ToList();
        var top = Host.Top;
        screenShown = false;
        switch (words[0])
        {
            case "tap" when words.Length > 1:
                var view = Find(words[1]);
                if (view != null && !view.Tap()) Console.WriteLine(words[1] + " is hidden or disabled");
                break;
            case "type" when words.Length > 1:
                var field = Find(words[1]);
                var edit = field as EditText ?? (field as TextInputLayout)?.EditText;
                if (edit != null) edit.Text = words.Length > 2 ? words[2] : "";
                else if (field != null) Console.WriteLine(words[1] + " is not a text field");
                break;
            case "menu" when words.Length > 1 && top != null:
                var menu = new Menu();
                top.OnCreateOptionsMenu(menu);
                var item = menu.Items.FirstOrDefault(i => Host.NameOf("Id", i.ItemId) == words[1]);
                if (item == null) Console.WriteLine("the menu has: " + string.Join(", ", menu.Items.Select(i => Host.NameOf("Id", i.ItemId))));
                else top.OnOptionsItemSelected(item);
                break;
            // Back closes the newest dialog, else finishes the top activity directly; on Android
            // the back key goes through OnBackPressed, which an app can override.
            case "back":
                if (Host.Dialogs.Count > 0) Host.Dialogs.Last().Dismiss();
                else top?.Finish();
                break;
            case "screen":
                PrintScreen();
                return;
            default:
                Console.WriteLine(Help);
                return;
        }
        if (!screenShown && Host.Top == top && top != null)
            foreach (var line in Lines(top.ContentView).Except(before)) Console.WriteLine(line);
    }

    /// <summary>The view with that id name in the top dialog or screen, else a shown view with that text.</summary>
    static View Find(string name)
    {
        var roots = Host.Dialogs.Select(d => d.ContentView).Reverse().Append(Host.Top?.ContentView).Where(r => r != null).ToList();
        var views = roots.SelectMany(r => new[] { r }.Concat((r as ViewGroup)?.Descendants() ?? Enumerable.Empty<View>())).ToList();
        var found = views.FirstOrDefault(v => v.Id != 0 && Host.NameOf("Id", v.Id) == name)
            ?? views.FirstOrDefault(v => v.IsShown && v is TextView t && t.Text == name);
        if (found == null) Console.WriteLine("no view " + name + " here");
        return found;
    }

    static void PrintScreen()
    {
        if (Host.Top == null) return;
        Console.WriteLine("== " + Host.Top.Title + " ==  (" + Host.Top.GetType().Name + ")");
        foreach (var line in Lines(Host.Top.ContentView)) Console.WriteLine(line);
    }

    /// <summary>One line for each shown view: id name, kind, text, and checked or disabled state.</summary>
    static IEnumerable<string> Lines(View view)
    {
        if (view == null || view.Visibility != ViewStates.Visible) yield break;
        var name = view.Id != 0 ? Host.NameOf("Id", view.Id) : null;
        var text = view switch
        {
            TextInputLayout input => input.EditText?.Text,
            TextView t => t.Text,
            AdView ad => ad.IsLoaded ? "banner ad" : "banner ad (not loaded)",
            _ => null
        };
        if ((name != null || !string.IsNullOrEmpty(text)) && !(view.Parent is TextInputLayout))
            yield return "  " + (name ?? "-") + "  " + view.GetType().Name
                + (string.IsNullOrEmpty(text) ? "" : "  \"" + text + "\"")
                + (view is CompoundButton b ? (b.Checked ? "  [x]" : "  [ ]") : "")
                + (view.Selected ? "  (selected)" : "")
                + (view.Enabled ? "" : "  (disabled)");
        if (view is ViewGroup group && !(view is TextInputLayout))
            for (int i = 0; i < group.ChildCount; i++)
                foreach (var line in Lines(group.GetChildAt(i))) yield return line;
    }
}
