// Stand-in for Tao.Platform.Windows.SimpleOpenGlControl, which is not to be had here: a
// UserControl that makes a GLX context on its own X11 window under Mono's X11 driver (Mesa's
// libGL.so.1), makes it current and swaps its buffers. Only the members the main form calls.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Tao.Platform.Windows
{
    public class SimpleOpenGlControl : UserControl
    {
        const string GL = "libGL.so.1";
        const int GLX_RGBA = 4, GLX_DOUBLEBUFFER = 5, GLX_DEPTH_SIZE = 12;

        [DllImport(GL)] static extern IntPtr glXChooseVisual(IntPtr display, int screen, int[] attributes);
        [DllImport(GL)] static extern IntPtr glXCreateContext(IntPtr display, IntPtr visual, IntPtr shareList, bool direct);
        [DllImport(GL)] static extern bool glXMakeCurrent(IntPtr display, IntPtr drawable, IntPtr context);
        [DllImport(GL)] static extern void glXSwapBuffers(IntPtr display, IntPtr drawable);

        IntPtr display, context;

        public SimpleOpenGlControl()
        {
            // GL draws the whole surface: Windows Forms must not paint a background over it.
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Creates the GL context on this control's window and makes it current.
        /// </summary>
        public void InitializeContexts()
        {
            Type x11 = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms", true);
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            display = (IntPtr)x11.GetField("DisplayHandle", flags).GetValue(null);
            int screen = (int)x11.GetField("ScreenNo", flags).GetValue(null);
            IntPtr visual = glXChooseVisual(display, screen, new int[] { GLX_RGBA, GLX_DEPTH_SIZE, 24, GLX_DOUBLEBUFFER, 0 });
            if (visual == IntPtr.Zero)
                throw new InvalidOperationException("no GLX visual with RGBA, depth 24 and double buffer");
            context = glXCreateContext(display, visual, IntPtr.Zero, true);
            MakeCurrent();
        }

        public void MakeCurrent()
        {
            if (!glXMakeCurrent(display, Handle, context))
                throw new InvalidOperationException("glXMakeCurrent failed");
        }

        public void SwapBuffers()
        {
            glXSwapBuffers(display, Handle);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
