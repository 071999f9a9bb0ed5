/*
 * Types values into the Input dialog of two simulations and reads back the Results rows, checking
 * that typed text reaches the simulation and that blank or bad text does not stop it.
 */
using Xunit;

namespace ModernPhysics.Tests
{
    /// <summary>
    /// The Input dialog: the values typed reach the simulation, and its Results show them.
    /// </summary>
    public class InputTests
    {
        [Fact]
        public void PhotoelectricTakesFrequencyAndWorkFunction()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                Ui.Input(form, "10", "1.9");
                string[] results = Ui.Results(form);
                // The typed 10 comes back as 1.0e15, so the first box is read in units of 1e14.
                Assert.Equal((1.0e15).ToString("E5"), results[0]);
                Assert.Equal("2.236", results[4]);
            });
        }

        [Fact]
        public void BlankOrUnreadableBoxesGiveZero()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Particle in a Box");
                // The second box is blank and the third unreadable, yet rows 1 and 2 still hold
                // 1.000 and 1.0E-31.
                Ui.Input(form, "3", "", "x");
                string[] results = Ui.Results(form);
                Assert.Equal("3", results[0]);
                Assert.Equal("1.000", results[1]);
                Assert.Equal((1.0E-31).ToString("E3"), results[2]);
            });
        }
    }
}
