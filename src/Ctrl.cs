/*
 * Holds integer codes for kinds of Windows Forms controls, from group box at 0 to text box at 7,
 * as mutable static fields.
 */
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
	public class Ctrl
	{

		public Ctrl(){ }

		public static int GROUPBOX = 0;
		public static int COMBOBOX = 1;
		public static int TRACKBAR = 2;
		public static int LABEL = 3;
		public static int NUMERICUPDOWN = 4;
		public static int BUTTON = 5;
		public static int RICHTEXTBOX = 6;
		public static int TEXTBOX = 7;

	}
}
