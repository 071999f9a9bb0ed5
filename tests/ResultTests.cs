/*
 * Each test starts one simulation through the main form, types or picks values, sometimes lets its
 * timer run with Ui.Pump, and compares the rows that Ui.Results gives with values worked out in
 * the test. The rows are indexed strings, so each assertion fixes both the row order and the
 * number format of a value. Shared state sits in the static DataExchange, which some assertions
 * read directly.
 */
using System.Windows.Forms;
using Xunit;

namespace ModernPhysics.Tests
{
    /// <summary>
    /// The values the simulations compute, keep and reset, each through the simulation as it
    /// runs.
    /// </summary>
    public class ResultTests
    {
        [Fact]
        public void ComptonDrawsWavelengthsPast504nm()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Compton Effect");
                Ui.Input(form, "600", "90");
                // Lets the timer tick with the long 600 nm wavelength in place, so drawing it must
                // not throw before the rows are read.
                Ui.Pump(300);
                Assert.Equal("600.000000000", Ui.Results(form)[0]);
                Ui.Input(form, "0.01", "90");
                // Only a range is checked for row 5, not an exact string.
                Assert.InRange(double.Parse(Ui.Results(form)[5]), 38.8, 38.9);
            });
        }

        [Fact]
        public void WaveMatterWithABlankMassKeepsTicking()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Wave Matter");
                // The blank second box leaves a zero in row 0, and the timer must keep ticking
                // through the 300 ms pump with that zero in place.
                Ui.Input(form, "20", "");
                Ui.Pump(300);
                string[] results = Ui.Results(form);
                Assert.Equal(0.0.ToString("E9"), results[0]);
                Assert.Equal("20.000", results[1]);
            });
        }

        [Fact]
        public void PhotoelectricStartsAndResetsAt19eVAndRestoresTheGraphList()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                // The default shows before any input, and Reset after typing 3 must bring the same
                // row back to 1.900.
                Assert.Equal("1.900", Ui.Results(form)[2]);
                Ui.Input(form, "10", "3");
                Ui.Menu(form, "Reset");
                string[] results = Ui.Results(form);
                Assert.Equal("1.900", results[2]);
                Assert.Equal("No Electrons Emission", results[3]);

                // Passing through four other simulations before Laser checks that the graph list
                // is rebuilt on each switch and holds exactly these five entries afterwards, with
                // nothing left over from earlier lists.
                Ui.Start(form, "Wave Matter");
                Ui.Start(form, "Radioactivity");
                Ui.Start(form, "Blackbody Radiation");
                Ui.Start(form, "Laser");
                ComboBox graphs = Ui.Find<ComboBox>(form, "graphComboBox");
                Assert.Equal(new object[] { "Draw Graph 1", "Draw Graph 2", "Draw Graph 3", "Draw Graph 4", "Close Graph" },
                    new System.Collections.ArrayList(graphs.Items).ToArray());
            });
        }

        [Fact]
        public void BlackbodyResultsTwiceShowTheSameWavelength()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Blackbody Radiation");
                Ui.Pick(form, "graphComboBox", 0);
                Ui.Pick(form, "graphComboBox", 1);
                // Reading Results twice in a row must give the same wavelength rows, so opening
                // Results must not change the values it shows.
                string[] first = Ui.Results(form);
                string[] second = Ui.Results(form);
                Assert.Equal(first[2], second[2]);
                Assert.Equal(first[4], second[4]);
            });
        }

        [Fact]
        public void EnergyBandsTakesAngstromAndShowsAngstrom()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Energy Bands");
                Ui.Input(form, "18", "2", "15");
                string[] results = Ui.Results(form);
                // Rows 0 and 2 echo the first and second boxes with two decimals.
                Assert.Equal("18.00", results[0]);
                Assert.Equal("2.00", results[2]);
            });
        }

        [Fact]
        public void SpecialRelativityInputMovesTheGraphMarkerToTheVelocity()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Special Relativity");
                Ui.Input(form, "0.6", "1", "1", "1");
                // Worked: tb1Value must be 280, since 280 / 560 + 0.1 = 0.6, and tb2Value must be
                // 50, since 50 / 50 = 1.
                Assert.Equal(0.6, DataExchange.tb1Value / 560 + 0.1, 9);
                Assert.Equal(1.0, DataExchange.tb2Value / 50, 9);
                string[] results = Ui.Results(form);
                // For a velocity of 0.6, 0.8 is sqrt(1 − 0.6²) and 1.250 in row 6 is its inverse.
                Assert.Equal((0.8).ToString(".000000000"), results[2]);
                Assert.Equal("1.250", results[6]);
            });
        }

        [Fact]
        public void QuantumBoxResetGoesBackToTheFirstLevel()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Particle in a Box");
                Ui.Input(form, "4");
                Ui.Menu(form, "Reset");
                // The pump gives the timer time to redraw after Reset before the rows are read.
                Ui.Pump(200);
                string[] results = Ui.Results(form);
                Assert.Equal("1", results[0]);
                // The level-1 energy is the constant over 8 × 1.0E-31 × (1.0E-9)²; the level-2
                // test in SimulationTests multiplies the same expression by 4.
                Assert.Equal((4.3904787212247935E-67 / (8.0 * 1.0E-31 * 1.0E-9 * 1.0E-9)).ToString("E9"), results[3]);
                Assert.Equal("1.000", results[4]);
            });
        }
    }
}
