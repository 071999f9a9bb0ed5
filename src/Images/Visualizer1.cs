/*
 * Shows an object in a debugger dialog whose title is the object's ToString text;
 * TestShowVisualizer opens the same dialog without a debugging session through
 * VisualizerDevelopmentHost.
 */
using System;

namespace ModernPhysics.Images
{
   using System;
   using System.Windows.Forms;
   using Microsoft.VisualStudio.DebuggerVisualizers;


   public class Visualizer1 : DialogDebuggerVisualizer
   {
      protected override void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
      {
         Object obj = objectProvider.GetObject();
         // The using block disposes the form once the modal dialog returns.
         using (Form form = new Form())
         {
            form.Text = obj.ToString();
            windowService.ShowDialog(form);
         }
      }

      public static void TestShowVisualizer(object objectToVisualize)
      {
         VisualizerDevelopmentHost visualizerHost = new VisualizerDevelopmentHost(objectToVisualize, typeof(Visualizer1));
         visualizerHost.ShowVisualizer();
      }
   }
}
