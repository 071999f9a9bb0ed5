/*
 * Runs the main form with half a second of message pumping, then checks its client size and that
 * two opening-screen labels are visible.
 */
using Xunit;

namespace ModernPhysics.Tests
{
    public class StartTests
    {
        [Fact]
        public void OpensOnTheOpeningScreenAndItsTimerDraws()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Pump(500);
                Assert.Equal(new System.Drawing.Size(1016, 706), form.ClientSize);
                Assert.True(DataExchange.mainLabel1.Visible);
                Assert.True(DataExchange.mainLabel6.Visible);
            });
        }
    }
}
