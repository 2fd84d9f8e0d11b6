/*
 * Checks the table screens whose values live in code. Each test opens one table activity, checks
 * labels and where the visible rows end, taps a row, and compares the three answer views with the
 * expected strings. Unit-dependent tables start through the local Open, which saves a unit system
 * before the screen starts. They then switch units and tap the same row again to get converted
 * numbers. So the screen reads the units on each tap, not once when it is created.
 */
using System;
using Xunit;

namespace BralaRa.Tests
{
    /// <summary>The tables that hold their values in code.</summary>
    public class FixedTableTests
    {
        /// <summary>
        /// SetUnits must follow Install, because Install clears the app's data and would wipe the
        /// choice. It must also come before the activity starts, so the first display already sees
        /// the units.
        /// </summary>
        static void Open(Type table, string units)
        {
            Phone.Install();
            Phone.SetUnits(units);
            Phone.Run(() => Android.App.Application.Context.StartActivity(table));
        }

        /// <summary>
        /// Reads each view's text in the order of the ids. Assert.Equal compares the arrays element
        /// by element, so ids and expected values must line up position by position.
        /// </summary>
        static void AssertValues(string[] views, params string[] values) =>
            Assert.Equal(values, Array.ConvertAll(views, Phone.Text));

        /// <summary>
        /// Ids of the answer views shared by Geo02Act02, Geo02Act03 and Geo02Act12.
        /// </summary>
        static readonly string[] Coefficients = { "coefficient3", "coefficient4", "coefficient5" };

        [Fact]
        public void Geo02Act02ShowsThirteenRelabelledRowsAndTheCheckedRowsValues()
        {
            Phone.Open(typeof(Geo02Act02));
            Assert.Equal("Coefficient 5", Phone.Text("radioButton1"));
            Assert.Equal("Coefficient 4", Phone.Text("radioButton13"));
            // Row 13 shown and row 14 hidden marks the boundary of the thirteen rows in use.
            Assert.True(Phone.View("radioButton13").IsShown);
            Assert.False(Phone.View("radioButton14").IsShown);
            Assert.False(Phone.View("radioButton25ll").IsShown);
            Phone.Tap("radioButton8");
            // "---" in the last two views shows that this row has a single value.
            AssertValues(Coefficients, "4", "---", "---");
        }

        [Fact]
        public void Geo02Act03ShowsFiveRowsAndTheCheckedRowsValues()
        {
            Phone.Open(typeof(Geo02Act03));
            Assert.False(Phone.View("radioButton6").IsShown);
            Phone.Tap("radioButton2");
            AssertValues(Coefficients, "0.05", "0.075", "0.1");
        }

        [Fact]
        public void Geo02Act04ShowsTheCheckedClassInTheSavedUnits()
        {
            Open(typeof(Geo02Act04), "SI");
            Assert.Equal("Min (psi)", Phone.Text("tv011"));
            Assert.False(Phone.View("PvT8").IsShown);
            Phone.Tap("PvT3");
            AssertValues(new[] { "tv01e", "tv01c", "tv00c" }, "3.63", "5.44", "7.25");
            // Saving new units does not refresh the screen, so the same class is tapped again to
            // show the Metric figures.
            Phone.SetUnits("Metric");
            Phone.Tap("PvT3");
            AssertValues(new[] { "tv01e", "tv01c", "tv00c" }, "0.25", "0.38", "0.51");
        }

        [Fact]
        public void Geo02Act05ShowsTheCheckedMaterialsValues()
        {
            Phone.Open(typeof(Geo02Act05));
            Assert.Equal("Material 6", Phone.Text("Qua2"));
            Assert.False(Phone.View("Uni1").IsShown);
            Phone.Tap("Qua11");
            AssertValues(new[] { "so", "sto", "sc" }, "0.03", "0.0325", "0.035");
        }

        [Fact]
        public void Geo02Act07ShowsTheCheckedMaterialInTheSavedUnits()
        {
            Open(typeof(Geo02Act07), "US");
            Assert.Equal("ksi", Phone.Text("hptv"));
            Assert.Equal("Granite", Phone.Text("radio7_1"));
            Assert.False(Phone.View("radio7_12").IsShown);
            Phone.Tap("radio7_1");
            AssertValues(new[] { "answer1_7", "answer11_7", "answer21_7" }, "1.31", "2.47", "3.63");
            Phone.SetUnits("Metric");
            Phone.Tap("radio7_1");
            AssertValues(new[] { "answer1_7", "answer11_7", "answer21_7" }, "91.77", "173.35", "254.93");
        }

        [Fact]
        public void Geo02Act09ShowsTheCheckedRowInTheSavedUnits()
        {
            Open(typeof(Geo02Act09), "US");
            Assert.Equal("Min (in/s)", Phone.Text("GeoAct0902RadioT"));
            Assert.False(Phone.View("Radio37").IsShown);
            Phone.Tap("Radio26");
            // These values are written in exponent notation, and the Metric ones carry two
            // decimals in the mantissa.
            AssertValues(new[] { "PrefactorUnitAnswer", "GeoAct0902RatioTMin", "GeoAct0902RatioTMax" }, "7.1E-03", "1.1E-02", "9.1E-03");
            Phone.SetUnits("Metric");
            Phone.Tap("Radio26");
            AssertValues(new[] { "PrefactorUnitAnswer", "GeoAct0902RatioTMin", "GeoAct0902RatioTMax" }, "1.80E-02", "2.80E-02", "2.30E-02");
        }

        [Fact]
        public void Geo02Act12ShowsTheFactorsOfSafetyOfTheCheckedRow()
        {
            Phone.Open(typeof(Geo02Act12));
            Assert.Equal("Slope stability", Phone.Text("radioButton2"));
            Assert.True(Phone.View("radioButton5").IsShown);
            Assert.False(Phone.View("radioButton6").IsShown);
            Assert.False(Phone.View("radioButton17ll").IsShown);
            Phone.Tap("radioButton2");
            AssertValues(Coefficients, "1.3", "1.4", "1.5");
        }
    }
}
