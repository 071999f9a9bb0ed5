// Stand-in for Microsoft.VisualStudio.DebuggerVisualizers, the debugger-visualizer host of an
// IDE, which is not to be had here: the four types that src/Images/Visualizer1.cs uses.
// VisualizerDevelopmentHost does the host's part: it creates the visualizer and calls its Show
// with a service that shows the form as a dialog and a provider that hands back the object.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.DebuggerVisualizers
{
    public interface IDialogVisualizerService
    {
        DialogResult ShowDialog(Form form);
    }

    public interface IVisualizerObjectProvider
    {
        object GetObject();
    }

    public abstract class DialogDebuggerVisualizer
    {
        protected abstract void Show(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider);

        internal void ShowFor(IDialogVisualizerService windowService, IVisualizerObjectProvider objectProvider)
        {
            Show(windowService, objectProvider);
        }
    }

    public class VisualizerDevelopmentHost : IDialogVisualizerService, IVisualizerObjectProvider
    {
        readonly object target;
        readonly Type visualizer;

        public VisualizerDevelopmentHost(object objectToVisualize, Type visualizer)
        {
            target = objectToVisualize;
            this.visualizer = visualizer;
        }

        public void ShowVisualizer()
        {
            ((DialogDebuggerVisualizer)Activator.CreateInstance(visualizer)).ShowFor(this, this);
        }

        public DialogResult ShowDialog(Form form)
        {
            return form.ShowDialog();
        }

        public object GetObject()
        {
            return target;
        }
    }
}
