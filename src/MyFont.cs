/*
 * Declares a class with no fields whose constructor does nothing.
 */
using System.Windows.Forms;
using Tao.OpenGl;

namespace ModernPhysics
{
    public class MyFont
    {
        public MyFont()
        {

        }
    }
}
