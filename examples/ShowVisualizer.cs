// Example: runs the debugger visualizer of src/Images/Visualizer1.cs outside a debugger, through
// the visualizer host of stubs/. It opens a dialog whose title is the value's ToString().
using ModernPhysics.Images;

class ShowVisualizer
{
    static void Main()
    {
        Visualizer1.TestShowVisualizer(new System.Version(4, 8));
    }
}
