/*
 * Each test opens a simulation, drags numbered track bars to chosen positions, and checks both the
 * matching value label's text and strings in the results list, whose expected values are rebuilt
 * with the same format strings.
 */
using System.Windows.Forms;
using Xunit;

namespace ModernPhysics.Tests
{
    /// <summary>
    /// Dragging a track bar sets the simulation's quantity and its value label.
    /// </summary>
    public class TrackBarTests
    {
        /// <summary>
        /// Finds the label paired with a track bar by appending the bar's number to its name, so
        /// bar 2 reads labelValue2.
        /// </summary>
        static string Value(FormMain form, int bar)
        {
            return Ui.Find<Label>(form, "labelValue" + bar).Text;
        }

        [Fact]
        public void PhotoelectricFrequencyAndWorkFunction()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                Ui.Drag(form, 1, 100);
                Ui.Drag(form, 4, 100);
                Assert.Equal("1.1e+15", Value(form, 1));
                Assert.Equal("2.8", Value(form, 4));
                // The raw track bar position is also kept in shared state, not only shown in the
                // label.
                Assert.Equal(100, DataExchange.tb1Value);
                string[] results = Ui.Results(form);
                Assert.Equal((1.1e15).ToString("E5"), results[0]);
                Assert.Equal("2.800", results[2]);
            });
        }

        [Fact]
        public void ComptonScatteredAngle()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Compton Effect");
                Ui.Drag(form, 2, 250);
                Assert.Equal("90.1", Value(form, 2));
                Assert.Equal("90.100", Ui.Results(form)[1]);
            });
        }

        [Fact]
        public void SpecialRelativityVelocityAndRestMass()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Special Relativity");
                Ui.Drag(form, 1, 280);
                Ui.Drag(form, 3, 100);
                // Position 280 gives 0.6c, so sqrt(1 - 0.36) is 0.8, and with rest mass 2 the
                // expected mass is 2 / 0.8 = 2.5.
                Assert.Equal("0.6c", Value(form, 1));
                Assert.Equal("2", Value(form, 3));
                string[] results = Ui.Results(form);
                Assert.Equal((0.8).ToString(".000000000"), results[2]);
                Assert.Equal((2 / 0.8).ToString("E9"), results[4]);
            });
        }

        [Fact]
        public void RadioactivityDisintegrationConstant()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Radioactivity");
                Ui.Drag(form, 1, 10);
                Assert.Equal("3.000E-9", Value(form, 1));
                // Expected result is 0.693 / 3.0e-9, the ln 2 over decay constant half-life
                // relation.
                Assert.Equal((0.693 / 3.0e-9).ToString("G6"), Ui.Results(form)[1]);
            });
        }

        [Fact]
        public void EnergyBandsBarrierHeightKeepsItsJouleValue()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Energy Bands");
                Ui.Drag(form, 3, 50);
                Assert.Equal("20.0", Value(form, 3));
                Assert.Equal("20.00", Ui.Results(form)[1]);
                // Changing the graph selection must keep the barrier height's joule value, 20 eV
                // converted by e2J, unchanged.
                Ui.Pick(form, "graphComboBox", 0);
                Assert.Equal((1.8e-9 * ConvertUnit.e2J(20)).ToString("E7"), Ui.Results(form)[3]);
            });
        }
    }
}
