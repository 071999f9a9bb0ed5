/*
 * Opens the Results dialog twice and presses Save each time, then reads the simulation's RTF log
 * through a RichTextBox. Two saves must leave two copies of the title and of the work function
 * row, and no placeholder text.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ModernPhysics.Tests
{
    public class SaveTests
    {
        [Fact]
        public void SaveInResultsAddsTheRowsToTheSimulationsLogFile()
        {
            Ui.Run(delegate (FormMain form)
            {
                Ui.Start(form, "Photoelectric Effect");
                // The log is deleted first so the counts below start from zero.
                File.Delete("photoelectric.rtf");
                for (int i = 0; i < 2; i++)
                {
                    Ui.Dialog<FormOutput>(form, "Results", delegate (FormOutput output)
                    {
                        Ui.Find<Button>(output, "buttonSave").PerformClick();
                        Ui.Find<Button>(output, "buttonOK").PerformClick();
                    });
                }
                using (RichTextBox log = new RichTextBox())
                {
                    log.Rtf = File.ReadAllText("photoelectric.rtf");
                    Assert.Equal(2, Regex.Matches(log.Text, "Photoelectric Effect").Count);
                    Assert.Equal(2, Regex.Matches(log.Text, "Work Function\t1.900\teV").Count);
                    // A leftover Value6 would mean an unused row was written out with its
                    // placeholder text.
                    Assert.DoesNotContain("Value6", log.Text);
                }
            });
        }
    }
}
