/*
 * Calls the visualizer with a version value on the UI thread, captures the dialog it opens,
 * records its title, closes it, and checks that the title is the version's text.
 */
using System.Windows.Forms;
using ModernPhysics.Images;
using Xunit;

namespace ModernPhysics.Tests
{
    public class VisualizerTests
    {
        [Fact]
        public void TestShowVisualizerShowsADialogTitledWithTheValue()
        {
            Ui.OnUiThread(delegate
            {
                string title = null;
                Ui.Dialog<Form>(delegate { Visualizer1.TestShowVisualizer(new System.Version(4, 8)); }, delegate (Form dialog)
                {
                    title = dialog.Text;
                    dialog.Close();
                });
                Assert.Equal("4.8", title);
            });
        }
    }
}
