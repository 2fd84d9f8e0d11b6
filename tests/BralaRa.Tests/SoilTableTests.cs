using System;
using System.IO;
using Android.App;
using Xunit;

namespace BralaRa.Tests
{
    /// <summary>The tables that read a row of SOILTABLE1 (rows 0-15 clay and silt, 16-35 gravel and sand).</summary>
    public class SoilTableTests
    {
        static void Open(Type table, string units)
        {
            Phone.Open(table);
            Phone.SetUnits(units);
        }

        [Fact]
        public void CohesionShowsItsRowInTheSavedUnitsAndNothingWithoutUnits()
        {
            Phone.Open(typeof(Geo02Act01));
            Phone.Tap("radioButtonClay");
            Phone.Tap("raBtnLooseSilt");
            Assert.Equal("", Phone.Text("txtPoissonToolbarTable1"));

            // Clay, medium state, Dense toggle off: row 9 (clay of low plasticity, medium).
            Phone.SetUnits("SI");
            Phone.Tap("raBtnLooseSilt");
            Assert.Equal("Min (kN/m²)", Phone.Text("txtLbsFt_Art"));
            Assert.Equal("25", Phone.Text("txtPoissonToolbarTable1"));
            Assert.Equal("50", Phone.Text("txtPoissonArtidalTable1"));
            Phone.SetUnits("US");
            Phone.Tap("raBtnLooseSilt");
            Assert.Equal("Max (lb/ft²)", Phone.Text("txtMax_Art"));
            Assert.Equal("522", Phone.Text("txtPoissonToolbarTable1"));
            Assert.Equal("1044", Phone.Text("txtPoissonArtidalTable1"));
            Assert.False(Phone.View("layoutgxstatic").IsShown);
        }

        [Fact]
        public void DeformationModulusShowsItsRowInTheSavedUnits()
        {
            Open(typeof(Geo02Act06), "Metric");
            Phone.Tap("radioSand");
            Phone.Tap("embedmentOn");
            Phone.Tap("radioOverC");
            // Sand, fourth state, toggle on: row 24 (well graded dense sand), 40 to 70 MPa.
            Assert.Equal("Min (kg/cm²)", Phone.Text("textViewCohesModA"));
            Assert.Equal("408", Phone.Text("TextViewDefModA"));
            Assert.Equal("714", Phone.Text("TextViewDefModB"));
            Phone.SetUnits("SI");
            Phone.Tap("radioOverC");
            Assert.Equal("Max (MPa)", Phone.Text("textViewCohesModB"));
            Assert.Equal("40", Phone.Text("TextViewDefMod2A"));
            Assert.Equal("70", Phone.Text("TextViewDefMod2B"));
        }

        [Fact]
        public void FrictionAngleShowsItsRowInEveryUnitSystem()
        {
            Open(typeof(Geo02Act08), "US");
            Phone.Tap("RadioSilt");
            Phone.Tap("maximumToggleButton");
            Phone.Tap("RadioSsilty");
            // Silt, third state, toggle on: row 6 (stiff silt of high plasticity), 26 to 30 degrees.
            Assert.Equal("26", Phone.Text("tv_wuay4"));
            Assert.Equal("30", Phone.Text("tv_wuay3"));
            Phone.SetUnits("Metric");
            Phone.Tap("radioGravel");
            Phone.Tap("RadioPLandSL");
            // Gravel, first state, toggle off: row 26 (very loose poorly graded gravel).
            Assert.Equal("29", Phone.Text("tv_wuay2"));
            Assert.Equal("32", Phone.Text("tv_wuay1"));
        }

        [Fact]
        public void PoissonsRatioShowsItsRowAndHidesTheOtherFields()
        {
            Open(typeof(Geo02Act10), "SI");
            Phone.Tap("radioButtonGravel");
            Phone.Tap("radioButtonFumarole");
            // Gravel, third state, toggle off: row 28 (medium dense poorly graded gravel).
            Assert.Equal("0.30", Phone.Text("textViewDefMin"));
            Assert.Equal("0.30", Phone.Text("textViewCohMin"));
            Assert.False(Phone.View("textViewDefMax").IsShown);
            Phone.SetUnits("Metric");
            Phone.Tap("radioButtonClay");
            Phone.Tap("toggleButtonContinue");
            Phone.Tap("radioButtonColumnar");
            // Clay, first state, toggle on: row 0 (soft clay of high plasticity).
            Assert.Equal("0.45", Phone.Text("textViewDefMin"));
        }

        [Fact]
        public void UnitWeightShowsItsRowInTheSavedUnits()
        {
            Open(typeof(Geo02Act11), "US");
            Phone.Tap("radioClay");
            Phone.Tap("radioSoft");
            // Clay, fourth state, toggle off: row 11 (very stiff clay of low plasticity).
            Assert.Equal("Min (lb/ft³)", Phone.Text("textView21"));
            Assert.Equal("127", Phone.Text("textViewSoil"));
            Assert.Equal("127", Phone.Text("textViewSoil1"));
            Phone.SetUnits("SI");
            Phone.Tap("radioSoft");
            Assert.Equal("20.0", Phone.Text("textViewSoil1"));
            Assert.False(Phone.View("textViewSoil8").IsShown);
        }

        [Fact]
        public void TheDatabaseIsCopiedFromTheAssetOnFirstUseOnly()
        {
            Phone.Install();
            var path = Path.Combine(Host.DataDir, "databases", "data.db");
            Assert.False(File.Exists(path));
            var helper = new DatabaseHelper(Application.Context);
            helper.CreateDataBase();
            helper.Close();
            Assert.Equal(File.ReadAllBytes(Path.Combine(Host.BaseDir, "Assets", "data.db")), File.ReadAllBytes(path));

            var copied = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            File.SetLastWriteTimeUtc(path, copied);
            new DatabaseHelper(Application.Context).CreateDataBase();
            Assert.Equal(copied, File.GetLastWriteTimeUtc(path));
        }
    }
}
