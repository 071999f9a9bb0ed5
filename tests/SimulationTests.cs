/*
 * Each test starts one simulation from the main form's menu, drives its buttons, track bars, lists
 * and Input dialog, and then checks the labels, controls or Results rows it leaves behind. Most
 * checks read the static DataExchange directly, and a few read private fields through Ui.Field.
 * Ui.Pump gives the simulation's timer time to tick between steps, which the drawing and the
 * time-driven checks depend on.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ModernPhysics.Tests
{
    /// <summary>
    /// Each simulation picked from the menu of the main form, its timer ticking, and what it then
    /// shows or computes.
    /// </summary>
    public class SimulationTests
    {
        /// <summary>
        /// Clicks button1, button2 and so on by number and then pumps 300 ms, so whatever the
        /// button starts has time to run before the next assertion.
        /// </summary>
        static void Press(FormMain form, int button)
        {
            Ui.Find<Button>(form, "button" + button).PerformClick();
            Ui.Pump(300);
        }

        [Fact]
        public void PhotoelectricDrawsTheGraphPickedFromTheListAndClosesIt()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                Ui.Pick(form, "graphComboBox", 0);
                // Index 0 in the list maps to graph 1, so graph ids run one above the list index.
                Assert.Equal(1, DataExchange.graphID);
                Assert.True(DataExchange.graphMainLabel.Visible);
                Assert.Equal("Graph\nFrequency vs Max. KE of Electrons", DataExchange.graphMainLabel.Text);
                // Index 3 is the closing entry of this list; all the graph labels and the nu label
                // must be hidden afterwards.
                Ui.Pick(form, "graphComboBox", 3);
                Assert.False(DataExchange.graphMainLabel.Visible || DataExchange.graphXLabel.Visible || DataExchange.graphYLabel.Visible || DataExchange.nu.Visible);
            });
        }

        [Fact]
        public void ComptonTakesTheParticleFromTheList()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Compton Effect");
                Ui.Pick(form, "miscComboBox", 1);
                // Expected row 4 is h / (m c) for the proton, with the constants written out and
                // formatted E7.
                string proton = (6.62606876e-34 / (1.67262158E-27 * 299792458)).ToString("E7");
                Assert.Equal(proton, Ui.Results(form)[4]);
            });
        }

        [Fact]
        public void WaveMatterShowsTheWavelengthOfTheParticleTyped()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Wave Matter");
                Ui.Input(form, "2", "3");
                // Worked: the typed 3 enters as 3.0e-31 and the 2 as the velocity, so row 2 is h /
                // (3.0e-31 × 2) in E9.
                Assert.Equal((6.62606876e-34 / (3.0e-31 * 2)).ToString("E9"), Ui.Results(form)[2]);
            });
        }

        [Fact]
        public void XRaysShowsItsPanelAndDiagram()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "X-Rays");
                Assert.True(Ui.Find<TrackBar>(form, "trackBar1").Visible);
                Assert.True(DataExchange.circuitLabel1.Visible);
                Assert.Equal("Experiment Diagram", DataExchange.circuitLabel1.Text);
            });
        }

        [Fact]
        public void BlackbodyGraphPeaksWhereWiensLawSays()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Blackbody Radiation");
                Ui.Pick(form, "graphComboBox", 0);
                string[] results = Ui.Results(form);
                // Only ranges are checked for the peak, row 2.
                Assert.InRange(double.Parse(results[2]), 2870, 2930);
                Assert.Equal("2900.000", results[3]);

                Ui.Input(form, "3000");
                // Button 2 applies the typed 3000, and the pump lets the graph update before the
                // rows are read.
                Press(form, 2);
                results = Ui.Results(form);
                Assert.Equal("3000.00", results[0]);
                // Worked: with Wien's constant near 2.898e6 nm·K, 3000 K puts the peak near 966
                // nm, inside 950–985.
                Assert.InRange(double.Parse(results[2]), 950, 985);
            });
        }

        [Fact]
        public void HarmonicOscillatorGivesTheEnergyOfTheLevel()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Harmonic Oscillator");
                Ui.Input(form, "2", "1");
                string[] results = Ui.Results(form);
                Assert.Equal("2", results[0]);
                // Worked: level 2 gives (2 + 1/2) h f = 2.5 × h × 1.0e13, with the typed 1
                // entering as 1.0e13, converted to eV by ConvertUnit.J2e and shown with five
                // decimals.
                Assert.Equal(ConvertUnit.J2e(2.5 * 6.62606876E-34 * 1.0e13).ToString(".00000"), results[3]);
            });
        }

        [Fact]
        public void ParticleInABoxGivesTheEnergyOfTheLevel()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Particle in a Box");
                Ui.Input(form, "2", "1", "1");
                // The factor 4 is n² for the typed level 2.
                Assert.Equal((4 * 4.3904787212247935E-67 / (8.0 * 1.0E-31 * 1.0E-9 * 1.0E-9)).ToString("E9"), Ui.Results(form)[3]);
                QuantumBox box = Ui.Field<QuantumBox>(form, "sim");
                // Reads the private sim field and checks that tempSimenergy minus 3.5 falls
                // between its Ystart and Yend.
                Assert.InRange(box.tempSimenergy - 3.5, box.Ystart, box.Yend);
            });
        }

        [Fact]
        public void AtomicStructureGivesTheEnergyOfTheLevel()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Atomic Structure");
                Ui.Input(form, "2");
                Assert.Equal(2, DataExchange.upDown0.Value);
                // The factor 4 is n² for level 2, applied to the constant written here, then
                // converted to eV and shown with six decimals.
                Assert.Equal(ConvertUnit.J2e(-2.179871901638277E-18 / 4).ToString("0.000000"), Ui.Results(form)[1]);
                // 60 is more than the up-down control allows, so the control must end at its
                // Maximum.
                Ui.Input(form, "60");
                Assert.Equal(DataExchange.upDown0.Maximum, DataExchange.upDown0.Value);
            });
        }

        [Fact]
        public void LaserIntensityButtonSetsTheFlag()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Laser");
                Assert.Equal("Intensity", Ui.Find<Button>(form, "button1").Text);
                Press(form, 1);
                // On Laser, button 1 is the Intensity button, and pressing it must set buttonFlag
                // to 1.
                Assert.Equal(1, DataExchange.buttonFlag);
            });
        }

        [Fact]
        public void SwitchingToPhysicalElectronicsHidesThePreviousControls()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                // Moving trackBar2 away from 0 first means the checks below prove that the switch
                // reset tb2Value and cleared graphID to −1.
                Ui.Drag(form, 2, 300);
                Ui.Start(form, "Physical Electronics");
                Assert.False(Ui.Find<TrackBar>(form, "trackBar1").Visible);
                Assert.False(DataExchange.label4.Visible);
                Assert.False(DataExchange.titleLabel1.Visible);
                Assert.Equal(0, DataExchange.tb2Value);
                Assert.Equal(-1, DataExchange.graphID);
            });
        }

        [Fact]
        public void CrystalStructureGivesTheSpacingOfTheMillerPlanes()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Crystal Structure");
                Ui.Pick(form, "miscComboBox", 2);
                Assert.Equal(2, DataExchange.misc);
                // The Miller indices are set straight on the up-down controls, and the Input below
                // makes the simulation read them.
                DataExchange.upDown1.Value = 1;
                DataExchange.upDown2.Value = 1;
                DataExchange.upDown3.Value = 1;
                Ui.Input(form, "3");
                string[] results = Ui.Results(form);
                Assert.Equal("(111)", results[0]);
                // Worked: the spacing is a / sqrt(h² + k² + l²) = 3 / sqrt(3) ≈ 1.73205 for the
                // (111) planes with the typed 3.
                Assert.Equal((3 / Math.Sqrt(3)).ToString("0.00000"), results[2]);
            });
        }

        [Fact]
        public void EnergyBandsDrawsTheKronigPenneyGraph()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Energy Bands");
                Ui.Pick(form, "miscComboBox", 1);
                Ui.Pick(form, "graphComboBox", 0);
                // The bands graph labels must show once picking 1 in the misc list is followed by
                // picking the first graph.
                Assert.Equal(1, DataExchange.misc);
                Assert.True(DataExchange.bandsGraphXLabel.Visible);
                Assert.True(DataExchange.bandsGraphYLabel.Visible);
            });
        }

        [Fact]
        public void SpecialRelativityButtonShowsTheMovingFrame()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Special Relativity");
                // trackBar4 starts disabled on this simulation.
                Assert.False(Ui.Find<TrackBar>(form, "trackBar4").Enabled);
                Press(form, 1);
                Assert.True(DataExchange.titleLabel1.Visible);
                Assert.Equal("Moving Reference Frame", DataExchange.titleLabel1.Text);
            });
        }

        [Fact]
        public void QuarksNamesTheParticlePicked()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Quarks");
                Ui.Pick(form, "miscComboBox", 0);
                Assert.Equal("PROTON ( uud )", DataExchange.titleLabel1.Text);
                Assert.True(DataExchange.gab.Visible);
            });
        }

        [Fact]
        public void RadioactivityGivesTheHalfLifeOfItsConstant()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Radioactivity");
                Ui.Pick(form, "graphComboBox", 0);
                Assert.Equal("Graph\nNumber of Nuclei vs Time", DataExchange.graphMainLabel.Text);
                // Worked: the half-life 0.693 / λ with λ = 2.0e-9 is 3.465e8, shown with G6.
                Assert.Equal((0.693 / 2.0e-9).ToString("G6"), Ui.Results(form)[1]);
            });
        }

        [Fact]
        public void ParticlesButtonsSwitchBetweenTheTwoViews()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Particles");
                // Button 1 and button 2 switch between the views: each press must show one group
                // and hide the other.
                Press(form, 1);
                Assert.True(DataExchange.quarks.Visible);
                Press(form, 2);
                Assert.False(DataExchange.quarks.Visible);
                Assert.True(DataExchange.mesons.Visible);
                Press(form, 1);
                Assert.True(DataExchange.leptons.Visible);
                Assert.False(DataExchange.mesons.Visible);
                Assert.False(DataExchange.baryons.Visible);
            });
        }

        [Fact]
        public void FissionSplitsTheNucleusAtAVelocityBetween2000And4000()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Fission");
                // Dragging trackBar1 to 250 must show a velocity of 3000, within the range that
                // the test name requires.
                Ui.Drag(form, 1, 250);
                Assert.Equal("3000", Ui.Find<Label>(form, "labelValue1").Text);
                // Pumps in 100 ms steps, up to 80 steps (8 s), and stops as soon as either result
                // label shows.
                for (int i = 0; i < 80 && !DataExchange.label8.Visible && !DataExchange.label9.Visible; i++)
                    Ui.Pump(100);
                Assert.True(DataExchange.label8.Visible || DataExchange.label9.Visible);
            });
        }

        [Fact]
        public void FusionRunsWithoutControlsAndReplaysWhenReopened()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Fusion");
                Ui.Pump(300);
                Assert.False(Ui.Find<TrackBar>(form, "trackBar1").Visible);
                // Fusion.count is static; reopening Fusion from the menu must restart it, so it
                // falls below the value reached after the first pump.
                double played = Fusion.count;
                Ui.Menu(form, "Fusion");
                Assert.True(Fusion.count < played);
            });
        }

        [Fact]
        public void NucleusShowsItsBindingEnergyColumn()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Nucleus");
                // The binding energy label starts at 0.0.
                Assert.Equal("0.0", Ui.Find<Label>(form, "labelValue1").Text);
                Assert.True(Ui.Find<TrackBar>(form, "trackBar1").Visible);
            });
        }

        [Fact]
        public void NuclearModelsDrawsItsFrames()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Nuclear Models");
                // Only checks that 300 ms of frames run without throwing.
                Ui.Pump(300);
            });
        }

        [Fact]
        public void OptionsSetTheSpeedAndTheDefaultColours()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                // Clearing the first colour first means the equality below proves that the default
                // button restored it.
                DataExchange.graphColor[0] = 0;
                Ui.Dialog<FormOptions>(form, "Options", delegate (FormOptions options)
                {
                    // The repeat slider moved to 20 must become the interval of the private
                    // timer1.
                    Ui.Drag(options.repeatTBar, 20);
                    Ui.Find<TabControl>(options, "tabControl1").SelectedIndex = 1;
                    Ui.Find<Button>(options, "defaultColorButton").PerformClick();
                    Ui.Find<Button>(options, "done").PerformClick();
                });
                Timer timer = Ui.Field<Timer>(form, "timer1");
                Assert.Equal(20, timer.Interval);
                Assert.Equal(DataExchange.defaultGraphColor, DataExchange.graphColor);
                // repeat is shared through the static DataExchange, so it is set back to 60 and
                // the other tests in the same run do not tick at 20.
                DataExchange.repeat = 60;
            });
        }
    }
}
