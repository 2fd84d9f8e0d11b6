/*
 * Checks navigation and the two form screens. Each main-screen button opens its screen, and the
 * tables menu opens Geo02Act01 to Geo02Act12, whose view ids equal their class names. The units
 * screen saves SI and its factors on a tab tap and restores that tab on reopening. The contact
 * screen shows toasts for empty fields and otherwise hands its message to a chooser. After each
 * opened screen is finished on the looper, the next tap lands on the menu again.
 */
using System;
using Android.App;
using Android.Widget;
using Xunit;

namespace BralaRa.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void TheMainScreenOpensItsThreeScreensAndExitClosesIt()
        {
            Phone.Open(typeof(MainActivity));
            foreach (var (button, screen) in new[] { ("btnTables", typeof(Geo02)), ("btnUnits", typeof(UnitsSystemActivity)), ("btnContact", typeof(SendEmail)) })
            {
                Phone.Tap(button);
                Assert.IsType(screen, Host.Top);
                // Finishing the screen on the main looper brings the main screen back to the top
                // for the next button.
                Phone.Run(() => Host.Top.Finish());
                Assert.IsType<MainActivity>(Host.Top);
            }
            Phone.Menu("itemExit");
            Assert.Empty(Host.Stack);
        }

        [Fact]
        public void TheTablesMenuOpensEachTableAndExitClosesIt()
        {
            Phone.Open(typeof(Geo02));
            for (int i = 1; i <= 12; i++)
            {
                // The "00" format pads the number, so i = 3 gives "Geo02Act03", used both as the
                // view id and as the expected class name.
                var table = $"Geo02Act{i:00}";
                Phone.Tap(table);
                Assert.Equal(table, Host.Top.GetType().Name);
                Phone.Run(() => Host.Top.Finish());
            }
            Phone.Menu("itemExit");
            Assert.Empty(Host.Stack);
        }

        [Fact]
        public void ChoosingSiSavesItsFactorsAndReopeningTheScreenRestoresIt()
        {
            Phone.Open(typeof(UnitsSystemActivity));
            var tabs = (TabHost)Phone.View("TabHost1");
            // Opening the screen alone already stores US as the unit system.
            Assert.Equal("US", Phone.Prefs("Units").GetString("UnitsSet", ""));
            // Tab index 1 is the SI tab; tapping it saves the unit name and its three factors.
            Phone.Tap(tabs.TabWidget.GetChildAt(1));
            var units = Phone.Prefs("Units");
            Assert.Equal("SI", units.GetString("UnitsSet", ""));
            Assert.Equal("1.2", units.GetString("HookDFactor", ""));
            Assert.Equal("1", units.GetString("Scale2DX", ""));
            Assert.Equal("1", units.GetString("Scale2DY", ""));
            // CurrentTextColor is formatted as eight hex ARGB digits. The selected tab turns black
            // and the other two stay grey.
            Assert.Equal(new[] { "#FFC3C3C3", "#FF000000", "#FFC3C3C3" }, Array.ConvertAll(new[] { 0, 1, 2 },
                i => "#" + ((TextView)tabs.TabWidget.GetChildAt(i)).CurrentTextColor.ToString("X8")));
            Phone.Tap("btnApply");
            Assert.Empty(Host.Stack);

            // The screen is reopened without Install, so the saved preferences survive and the SI
            // tab comes back selected.
            Phone.Run(() => Application.Context.StartActivity(typeof(UnitsSystemActivity)));
            Assert.Equal(1, ((TabHost)Phone.View("TabHost1")).CurrentTab);
            Assert.Equal("SI", units.GetString("UnitsSet", ""));
        }

        [Fact]
        public void ContactHandsTheMessageToAChooserAndEmptyFieldsGetToasts()
        {
            Phone.Open(typeof(SendEmail));
            // With both fields empty, one tap produces both toasts and the screen stays open.
            Phone.Tap("btnemailhelp");
            Assert.True(Phone.Shown("toast", Resource.String.NoMsg));
            Assert.True(Phone.Shown("toast", Resource.String.NoSubject));
            Assert.IsType<SendEmail>(Host.Top);

            Phone.Type("edtsubject", "Unit weights");
            Phone.Type("edtmessage", "Where do the values come from?");
            Phone.Tap("btnemailhelp");
            Assert.Empty(Host.Stack);
            // Assert.Single returns the one chooser entry. Its text lists the intent's type and
            // extras as "key: value" lines.
            var chooser = Assert.Single(Host.Log, entry => entry.Kind == "chooser").Text;
            Assert.Contains("android.intent.extra.TITLE: " + Host.GetString(Resource.String.SendingEmail), chooser);
            Assert.Contains("type: message/rfc822", chooser);
            Assert.Contains("android.intent.extra.EMAIL: support@mail.example", chooser);
            Assert.Contains("android.intent.extra.SUBJECT: Unit weights", chooser);
            Assert.Contains("android.intent.extra.TEXT: Where do the values come from?", chooser);
        }
    }
}
