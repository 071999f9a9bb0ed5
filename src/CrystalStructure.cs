/*
 * Shows crystal lattices and Miller-index planes side by side in one OpenGL window.
 * simulateAnimate draws a plane through a wire cube in the right viewport, and drawDiagram draws
 * the selected lattice in the left one; both are rotated by xAngle, yAngle and zAngle. renderScene
 * runs those two in that order each frame, because simulateAnimate clears the color and depth
 * buffers. initSim must run first: it takes the shared control lists, finds controls by their
 * position in each list, fills the crystal-type combo box and keeps the reference that resetValues
 * later relies on, while close undoes that layout. calculate turns the lattice parameter a and the
 * indices h, k, l read during rendering into the spacing d, which showValues displays and whose
 * input a can be changed through readValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics {
public class CrystalStructure : ISim {
	/// <summary>
	/// Miller indices, read from DataExchange.upDown1..3 in simulateAnimate and capped at 3 there,
	/// so calculate and showValues see the values from the most recent frame.
	/// </summary>
	public	int		h;
	public	int		k;
	public	int		l;
	/// <summary>
	/// Packs h, k and l into one hex digit each (h&lt;&lt;8, k&lt;&lt;4, l) so a single switch can
	/// pick the plane; for example (1,1,0) gives 0x110.
	/// </summary>
	private	int		hklMask;
	/// <summary>
	/// Interplanar spacing, set only by calculate.
	/// </summary>
	private	double	d;

	private	string		fileName	= "crystal.rtf";

	/// <summary>
	/// Control lists indexed by the Ctrl constants; controls inside each list are found by
	/// position, so this class depends on the order of controls in each list.
	/// </summary>
	private	List<ArrayList>	lst;
	private	Sphere			basis		= new Sphere(0.18, 0.0, 0.0, 0.0);
	/// <summary>
	/// Enumerator shared by initSim, close and resetValues; each takes a fresh one from lst before
	/// walking a list, and MoveNext must be called once before Current gives the first control.
	/// </summary>
	private	IEnumerator		iter;
	/// <summary>
	/// These hold whichever control was last fetched from lst; cb is the one whose reference
	/// matters later, since resetValues sets its text without fetching it again.
	/// </summary>
	private	Label			lbl;
	private	GroupBox		gb;
	private ComboBox		cb;
	private	TrackBar		tb;
	private	NumericUpDown	nud;
	/// <summary>
	/// Lattice parameter, shown by showValues in units of 10^-10 m; changed by readValues and set
	/// back to 4.5 by resetValues.
	/// </summary>
	private	double			a			= 4.5;
	/// <summary>
	/// Wire-frame cell outline; the draw methods pass it three half extents followed by the same x
	/// and z offsets that the slanted cells apply to their top-face atoms.
	/// </summary>
	WireCube wcb = new WireCube();

	/// <summary>
	/// Supplies the left and right viewport setup used by drawDiagram and simulateAnimate.
	/// </summary>
	private	GLWorld			glWorld;

	/// <summary>
	/// Rotation angles in degrees, as glRotated expects. They are public so other code can set
	/// them, and every draw method applies them about x, then y, then z.
	/// </summary>
	public	double			xAngle;
	public	double			yAngle;
	public	double			zAngle;


	/// <summary>
	/// Combo-box item texts. close removes items by these same string values, so they must not
	/// change between initSim and close.
	/// </summary>
	private string sc="Simple Cubic";
	private string bcc="Body Centered Cubic";
	private string fcc="Face Centered Cubic";
	private string hgo="Hexagonal";
	private string stg="Simpletetragonal";
	private string bct="Body Centered Tetragonal ";
	private string trg="Trigonal";
	private string smc="Simple Monoclinic";
	private string bcm="Base Centered Monoclinic";
	private string sor="Simple OrthORhombic";
	private string bco="Base CenterOrthoRhomic";
	private string bdc="Body CenterOrthoRhombic";
	private string fco="Face CenterOrthoRhombic";
	private string tri="Simple Triclinic";


	public int crystaltype=1;



	/// <summary>
	/// Sets up the GL view before storing glWorld; the 2-pixel line width set here is what the wire
	/// cells, hexagon edges and plane cube are drawn with unless other code changes it.
	/// </summary>
	public CrystalStructure (GLWorld glWorld) {
		glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
		glWorld.initGl();
		this.glWorld	= glWorld;
		Gl.glLineWidth(2.0f);
	}

	/// <summary>
	/// Fetches controls from lst by position and configures them for this simulation; close
	/// reverses the bounds and caption changes made here.
	/// </summary>
	public void initSim(List<ArrayList> lst) {
		this.lst = lst;
		// The first group box has its caption cleared and is shown.
		iter = lst[Ctrl.GROUPBOX].GetEnumerator();
		iter.MoveNext();
		gb = (GroupBox) iter.Current;
		gb.Text = "";
		gb.Visible = true;
		// Skips to the fourth group box, which becomes the Crystal Type frame at x 560; close
		// moves it back to x 765 and renames it.
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		gb = (GroupBox) iter.Current;
		gb.Text = "Crystal Type";
		gb.SetBounds(560, -2, 202, 44);
		gb.Visible = true;
		gb.BringToFront();
		// The fifth to seventh group boxes are only shown and brought to the front.
		iter.MoveNext();
		gb = (GroupBox) iter.Current;
		gb.Visible = true;
		gb.BringToFront();
		iter.MoveNext();
		gb = (GroupBox) iter.Current;
		gb.Visible = true;
		gb.BringToFront();
		iter.MoveNext();
		gb = (GroupBox) iter.Current;
		gb.Visible = true;
		gb.BringToFront();
		iter.Reset();

		iter = lst[Ctrl.NUMERICUPDOWN].GetEnumerator();
		// The first spinner is skipped; the loop zeroes and shows the second to fourth, which
		// resetValues zeroes again in the same order.
		iter.MoveNext();
		for (int i = 0; i < 3; i++) {
			iter.MoveNext();
			nud = (NumericUpDown) iter.Current;
			nud.Value = 0;
			nud.Visible = true;
			nud.BringToFront();
		}

		iter = lst[Ctrl.COMBOBOX].GetEnumerator();
		iter.MoveNext();
		// The second combo box is the one used here and in close.
		iter.MoveNext();
		cb = (ComboBox) iter.Current;
		cb.SetBounds(6, 16, 190, 25);
		// Items are added in the same order as the case numbers 0 to 13 in drawDiagram; for
		// example Hexagonal is item 3 and case 3.
		cb.Items.Add(sc);
		cb.Items.Add(bcc);
		cb.Items.Add(fcc);
		cb.Items.Add(hgo);
		cb.Items.Add(stg);
		cb.Items.Add(bct);
		cb.Items.Add(trg);
		cb.Items.Add(smc);
		cb.Items.Add(bcm);
		cb.Items.Add(sor);
		cb.Items.Add(bco);
		cb.Items.Add(bdc);
		cb.Items.Add(fco);
		cb.Items.Add(tri);
		cb.Text = "Simple Cubic";
		cb.Visible = true;

		iter = lst[Ctrl.LABEL].GetEnumerator();
		// Label order is the title, then for each axis a name, a value and a unit label. The value
		// labels are the third, sixth and ninth, which resetValues writes, and the unit labels are
		// the fourth, seventh and tenth, which close moves 20 pixels right.
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "Crystal Structure";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "X-Rotation";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "0.0";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.SetBounds(124, 66, 17, 18);
		lbl.Text = "Degrees";
		lbl.Visible = true;
		lbl.BringToFront();

		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "Y-Rotation";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "0.0";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.SetBounds(307, 66, 17, 18);
		lbl.Text = "Degrees";
		lbl.Visible = true;
		lbl.BringToFront();

		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "Z-Rotation";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.Text = "0.0";
		lbl.Visible = true;
		lbl.BringToFront();
		iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.SetBounds(498, 66, 17, 18);
		lbl.Text = "Degrees";
		lbl.Visible = true;
		lbl.BringToFront();

		iter = lst[Ctrl.TRACKBAR].GetEnumerator();
		// The first three trackbars are shown; resetValues zeroes the same three.
		iter.MoveNext();
		tb = (TrackBar) iter.Current;
		tb.Visible = true;
		iter.MoveNext();
		tb = (TrackBar) iter.Current;
		tb.Visible = true;
		iter.MoveNext();
		tb = (TrackBar) iter.Current;
		tb.Visible = true;
		iter.Reset();

		DataExchange.titleLabel1.SetBounds(20, 155, 52, 17);
		DataExchange.titleLabel1.Show();

		DataExchange.titleLabel2.Text = "Planes in a Cubic Lattice";
		DataExchange.titleLabel2.SetBounds(520, 240, 52, 17);
		DataExchange.titleLabel2.Visible = true;

		DataExchange.titleLabel3.Text = "Miller Indices";
		DataExchange.titleLabel3.SetBounds(520, 160, 0, 0);
		DataExchange.titleLabel3.Visible = true;

		// Restores the shared graph and grid colors to their defaults.
		DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
		DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
		DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
		DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
		DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
		DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
	}

	/// <summary>
	/// Resets the view and GL state on the given world without storing it; the glWorld kept by the
	/// constructor is unchanged.
	/// </summary>
	public void initGLWorld(GLWorld glWorld) {
		glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
		glWorld.initGl();
	}

	/// <summary>
	/// Draws the Miller-index plane view in the right viewport. It clears both buffers, which is
	/// why renderScene calls it before drawDiagram.
	/// </summary>
	public void simulateAnimate() {
		Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);

		//	Set the view to one half of a left/right viewport.
		glWorld.setViewRight();
		
		//	Draw borders around possible viewports and a separator line between them.
		WindowWorld.drawLRViewportBorders();

		Gl.glDisable(Gl.GL_LIGHTING);
		// Reads the spinners each frame. An index above 3 is capped, and the cap is written back
		// so the control shows the value actually drawn.
		h = (int) DataExchange.upDown1.Value;
		k = (int) DataExchange.upDown2.Value;
		l = (int) DataExchange.upDown3.Value;
		if (h > 3) { h = 3; DataExchange.upDown1.Value = 3;}
		if (k > 3) { k = 3; DataExchange.upDown2.Value = 3;}
		if (l > 3) { l = 3; DataExchange.upDown3.Value = 3;}
		// With h=2, k=2, l=0 the mask is 0x220. A combination with no case below, such as (0,0,0),
		// (1,2,0) or any negative index, leaves only the wire cube drawn.
		hklMask = (l << 0) | (k << 4) | (h << 8);

		// The cube and the plane share this rotated matrix, so they turn together.
		Gl.glPushMatrix();
		Gl.glTranslated(0.0, 0.0, 0.0);
		Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
		Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
		Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
		Gl.glColor4d(0.7, 0.95, 0.3, 1.0);
		// The cube is drawn before blending is switched on, so its outline is opaque.
		wcb.Draw(1.5, 1.5, 1.5, 0.0, 0.0);
		Gl.glEnable(Gl.GL_BLEND);
		// Depth writes are turned off while the translucent plane is drawn, so it does not block
		// what is drawn behind it afterwards; only writes change, not the depth test.
		Gl.glDepthMask(Gl.GL_FALSE);
		Gl.glBlendFunc(Gl.GL_SRC_ALPHA,Gl.GL_ONE_MINUS_SRC_ALPHA);
		Gl.glDisable(Gl.GL_LIGHTING);
		// Plane vertices are measured from the cube corner (-1.5,-1.5,-1.5), with an edge length
		// of 3. A non-zero index n puts the intercept on that axis at -1.5 + 3/n, so n=1 gives
		// 1.5, n=2 gives 0.0 and n=3 gives -0.5. A zero index makes the plane parallel to that
		// axis.
		switch(hklMask) {
			// (001): z = -1.5 + 3/1 = 1.5, the cube's far face.
			case 0x001: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.1, 0.1, 0.4, 0.7);
				Gl.glVertex3d(-1.5, -1.5, 1.5);					// 1-->2
				Gl.glVertex3d(1.5, -1.5, 1.5);					// /|\	3
				Gl.glColor4d(0.1, 0.1, 1.0, 0.7);				// 4-->3
				Gl.glVertex3d(1.5, 1.5, 1.5);					// Plane Index (001)
				Gl.glVertex3d(-1.5, 1.5, 1.5);
				Gl.glEnd();
				break;
			}
			// (002): z = -1.5 + 3/2 = 0.0, through the middle of the cube.
			case 0x002: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.1, 0.1, 0.4, 0.6);
				Gl.glVertex3d(-1.5, -1.5, 0.0);					// 1-->2
				Gl.glVertex3d(1.5, -1.5, 0.0);					// /|\	3
				Gl.glColor4d(0.1, 0.1, 1.0, 0.6);				// 4-->3
				Gl.glVertex3d(1.5, 1.5, 0.0);					// Plane Index (002)
				Gl.glVertex3d(-1.5, 1.5, 0.0);
				Gl.glEnd();
				break;
			}
			// (003): z = -1.5 + 3/3 = -0.5.
			case 0x003: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.1, 0.1, 0.4, 0.5);
				Gl.glVertex3d(-1.5, -1.5, -0.5);				// 1-->2
				Gl.glVertex3d(1.5, -1.5, -0.5);					// /|\	3
				Gl.glColor4d(0.1, 0.1, 1.0, 0.5);				// 4-->3
				Gl.glVertex3d(1.5, 1.5, -0.5);					// Plane Index (003)
				Gl.glVertex3d(-1.5, 1.5, -0.5);
				Gl.glEnd();
				break;
			}
			// The 0x0k0 cases apply the same rule on y and give 1.5, 0.0 and -0.5.
			case 0x010: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(1.0, 0.8, 0.6, 0.7);
				Gl.glVertex3d(-1.5, 1.5, 1.5);					// 1-->4
				Gl.glVertex3d(1.5, 1.5, 1.5);					// /|\ /|\
				Gl.glColor4d(0.5, 0.3, 0.1, 0.7);				// 2-->3
				Gl.glVertex3d(1.5, 1.5, -1.5);					// Plane Index (010)
				Gl.glVertex3d(-1.5, 1.5, -1.5);
				Gl.glEnd();
				break;
			}
			case 0x020: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(1.0, 0.8, 0.6, 0.7);
				Gl.glVertex3d(-1.5, 0.0, 1.5);					// 1-->4
				Gl.glVertex3d(1.5, 0.0, 1.5);					// /|\ /|\
				Gl.glColor4d(0.5, 0.3, 0.1, 0.7);				// 2-->3
				Gl.glVertex3d(1.5, 0.0, -1.5);					// Plane Index (020)
				Gl.glVertex3d(-1.5, 0.0, -1.5);
				Gl.glEnd();
				break;
			}
			case 0x030: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(1.0, 0.8, 0.6, 0.7);
				Gl.glVertex3d(-1.5, -0.5, 1.5);					// 1-->4
				Gl.glVertex3d(1.5, -0.5, 1.5);					// /|\ /|\
				Gl.glColor4d(0.5, 0.3, 0.1, 0.7);				// 2-->3
				Gl.glVertex3d(1.5, -0.5, -1.5);					// Plane Index (030)
				Gl.glVertex3d(-1.5, -0.5, -1.5);
				Gl.glEnd();
				break;
			}
			// (0kk) planes cut y and z at equal distances from the corner. For 0x011 the quad
			// joins the edge at y=-1.5, z=1.5 to the edge at y=1.5, z=-1.5 across the full x
			// width.
			case 0x011: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.05, 0.12, 0.05, 0.8);
				Gl.glVertex3d(-1.5, -1.5, 1.5);					// 1-->4
				Gl.glVertex3d(1.5, -1.5, 1.5);					// |	|
				Gl.glColor4d(0.1, 1.0, 0.1, 0.8);				// 2	3
				Gl.glVertex3d(1.5, 1.5, -1.5);					// |	|
				Gl.glVertex3d(-1.5, 1.5, -1.5);					// 5-->8
				Gl.glEnd();										// Plane Index (011)
				break;
			}
			// For 0x022 both intercepts are 1.5 from the corner, so the quad runs from z = 0.0 at
			// the bottom to y = 0.0 at the back.
			case 0x022: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.05, 0.12, 0.05, 0.8);
				Gl.glVertex3d(-1.5, -1.5, 0.0);					// 1-->4
				Gl.glVertex3d(1.5, -1.5, 0.0);					// |	|
				Gl.glColor4d(0.1, 1.0, 0.1, 0.8);				// 2	3
				Gl.glVertex3d(1.5, 0.0, -1.5);					// |	|
				Gl.glVertex3d(-1.5, 0.0, -1.5);					// 5-->8
				Gl.glEnd();										// Plane Index (022)
				break;
			}
			case 0x033: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.05, 0.12, 0.05, 0.8);
				Gl.glVertex3d(-1.5, -1.5, -0.5);				// 1-->4
				Gl.glVertex3d(1.5, -1.5, -0.5);					// |	|
				Gl.glColor4d(0.1, 1.0, 0.1, 0.8);				// 2	3
				Gl.glVertex3d(1.5, -0.5, -1.5);					// |	|
				Gl.glVertex3d(-1.5, -0.5, -1.5);				// 5-->8
				Gl.glEnd();										// Plane Index (033)
				break;
			}
			// (110): the intercepts are 3 along x and along y from the corner, so the quad is the
			// diagonal x + y = 0 through the full z depth.
			case 0x110: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.15, 0.0, 0.0, 0.7);
				Gl.glVertex3d(1.5, -1.5, 1.5);					// 1-->5
				Gl.glVertex3d(1.5, -1.5, -1.5);					// |	|
				Gl.glColor4d(1.0, 0.0, 0.0, 0.7);				// |	|
				Gl.glVertex3d(-1.5, 1.5, -1.5);					// 3-->4
				Gl.glVertex3d(-1.5, 1.5, 1.5);					// Plane Index (110)
				Gl.glEnd();
				break;
			}
			// (200): x = -1.5 + 3/2 = 0.0.
			case 0x200: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.2, 0.1, 0.2, 0.7);
				Gl.glVertex3d(0.0, -1.5, 1.5);					// 1-->2
				Gl.glVertex3d(0.0, -1.5, -1.5);					// |	| 
				Gl.glColor4d(0.9, 0.2, 0.9, 0.7);				// 6-->7
				Gl.glVertex3d(0.0, 1.5, -1.5);					// Plane Index (200)
				Gl.glVertex3d(0.0, 1.5, 1.5);
				Gl.glEnd();
				break;
			}
			// (220): the x and y intercepts are 1.5 from the corner, so the quad meets y = -1.5 at
			// x = 0.0 and x = -1.5 at y = 0.0.
			case 0x220: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.15, 0.05, 0.05, 0.7);
				Gl.glVertex3d(0.0, -1.5, 1.5);
				Gl.glVertex3d(0.0, -1.5, -1.5);
				Gl.glColor4d(1.0, 0.05, 0.05, 0.7);
				Gl.glVertex3d(-1.5, 0.0, -1.5);					// Plane Index (220)
				Gl.glVertex3d(-1.5, 0.0, 1.5);
				Gl.glEnd();
				break;
			}
			// (101) is the diagonal x + z = 0, spanning all of y.
			case 0x101: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.15, 0.0, 0.0, 0.8);
				Gl.glVertex3d(-1.5, -1.5, 1.5);					// 1-->2
				Gl.glVertex3d(1.5, -1.5, -1.5);					// /  /
				Gl.glColor4d(1.0, 0.0, 0.0, 0.8);				// |	|
				Gl.glVertex3d(1.5, 1.5, -1.5);					// |	|
				Gl.glVertex3d(-1.5, 1.5, 1.5);					// Plane Index (101)
				Gl.glEnd();
				break;
			}
			case 0x202: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.15, 0.0, 0.0, 0.8);
				Gl.glVertex3d(-1.5, -1.5, 0);					// 1-->2
				Gl.glVertex3d(0.0, -1.5, -1.5);					// /  /
				Gl.glColor4d(1.0, 0.0, 0.0, 0.8);				// |	|
				Gl.glVertex3d(0.0, 1.5, -1.5);					// |	|
				Gl.glVertex3d(-1.5, 1.5, 0.0);					// Plane Index (202)
				Gl.glEnd();
				break;
			}
			// (111) meets all three axes, so it is drawn as a triangle through the three cube
			// corners one edge away from (-1.5,-1.5,-1.5), each vertex with its own color.
			case 0x111: {
				Gl.glBegin(Gl.GL_TRIANGLES);
				Gl.glColor4d(0.0, 0.8, 0.0, 0.8);
				Gl.glVertex3d(-1.5, 1.5, -1.5);					// 1-->2
				Gl.glColor4d(0.0, 0.0, 0.6, 0.8);				// |	| 
				Gl.glVertex3d(1.5, -1.5, -1.5);					// 3-->1
				Gl.glColor4d(1.0, 0.5, 0.4, 0.8);				// Plane Index (111)
				Gl.glVertex3d(-1.5, -1.5, 1.5);
				Gl.glEnd();
				break;
			}
			// (222) and (333) shrink that triangle to intercepts 1.5 and 1.0 from the corner,
			// which are the coordinates 0.0 and -0.5.
			case 0x222: {
				Gl.glBegin(Gl.GL_TRIANGLES);
				Gl.glColor4d(0.0, 0.8, 0.0, 0.8);
				Gl.glVertex3d(-1.5, 0.0, -1.5);					// 1-->2
				Gl.glColor4d(0.0, 0.0, 0.6, 0.8);				// |	| 
				Gl.glVertex3d(0.0, -1.5, -1.5);					// 3-->1
				Gl.glColor4d(1.0, 0.5, 0.4, 0.8);				// Plane Index (222)
				Gl.glVertex3d(-1.5, -1.5, 0.0);
				Gl.glEnd();
				break;
			}
			case 0x333: {
				Gl.glBegin(Gl.GL_TRIANGLES);
				Gl.glColor4d(0.0, 0.8, 0.0, 0.8);
				Gl.glVertex3d(-1.5, -0.5, -1.5);				// 1-->2
				Gl.glColor4d(0.0, 0.0, 0.6, 0.8);				// |	| 
				Gl.glVertex3d(-0.5, -1.5, -1.5);				// 3-->1
				Gl.glColor4d(1.0, 0.5, 0.4, 0.8);				// Plane Index (333)
				Gl.glVertex3d(-1.5, -1.5, -0.5);
				Gl.glEnd();
				break;
			}
			// (100) lies on the face x = 1.5.
			case 0x100: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.2, 0.1, 0.2, 0.8);
				Gl.glVertex3d(1.5, -1.5, 1.5);
				Gl.glVertex3d(1.5, -1.5, -1.5);
				Gl.glColor4d(0.9, 0.2, 0.9, 0.8);
				Gl.glVertex3d(1.5, 1.5, -1.5);					// Plane Index (100)
				Gl.glVertex3d(1.5, 1.5, 1.5);
				Gl.glEnd();
				break;
			}
			// (300): x = -1.5 + 3/3 = -0.5.
			case 0x300: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.2, 0.1, 0.2, 0.7);
				Gl.glVertex3d(-0.5, -1.5, 1.5);
				Gl.glVertex3d(-0.5, -1.5, -1.5);
				Gl.glColor4d(0.9, 0.2, 0.9, 0.7);
				Gl.glVertex3d(-0.5, 1.5, -1.5);					// Plane Index (300)
				Gl.glVertex3d(-0.5, 1.5, 1.5);
				Gl.glEnd();
				break;
			}
			// (330) and (303) follow the diagonal pattern of (110) and (101), with intercepts at a
			// third of the edge.
			case 0x330: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.15, 0.05, 0.05, 0.7);
				Gl.glVertex3d(-0.5, -1.5, 1.5);
				Gl.glVertex3d(-0.5, -1.5, -1.5);
				Gl.glColor4d(1.0, 0.05, 0.05, 0.7);
				Gl.glVertex3d(-1.5, -0.5, -1.5);				// Plane Index (330)
				Gl.glVertex3d(-1.5, -0.5, 1.5);
				Gl.glEnd();
				break;
			}
			case 0x303: {
				Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.15, 0.0, 0.0, 0.8);
				Gl.glVertex3d(-1.5, -1.5, -0.5);
				Gl.glVertex3d(-0.5, -1.5, -1.5);
				Gl.glColor4d(1.0, 0.0, 0.0, 0.8);
				Gl.glVertex3d(-0.5, 1.5, -1.5);					// Plane Index (303)
				Gl.glVertex3d(-1.5, 1.5, -0.5);
				Gl.glEnd();
				break;
			}
		}
		// Restores depth writes, switches blending off and turns lighting back on; the pop matches
		// the push made before the rotations.
		Gl.glDepthMask(Gl.GL_TRUE);
		Gl.glDisable(Gl.GL_BLEND);
		Gl.glEnable(Gl.GL_LIGHTING);
		Gl.glPopMatrix();
	}
	/// <summary>
	/// Undoes initSim's changes to the shared controls. It removes the 14 items and restores the
	/// caption, bounds and visibility of the combo box, its group box and the three unit labels,
	/// and it hides the DataExchange labels that the draw methods showed.
	/// </summary>
	public void close() {
		iter = lst[Ctrl.COMBOBOX].GetEnumerator();
		iter.MoveNext();
		iter.MoveNext();
		cb = (ComboBox) iter.Current;
		// Items.Remove matches by value, so each string field must still hold the text it had when
		// it was added.
		cb.Items.Remove(sc);
		cb.Items.Remove(bcc);
		cb.Items.Remove(fcc);
		cb.Items.Remove(hgo);
		cb.Items.Remove(stg);
		cb.Items.Remove(bct);
		cb.Items.Remove(trg);
		cb.Items.Remove(smc);
		cb.Items.Remove(bcm);
		cb.Items.Remove(sor);
		cb.Items.Remove(bco);
		cb.Items.Remove(bdc);
		cb.Items.Remove(fco);
		cb.Items.Remove(tri);
		cb.Text = "Misc";
		cb.SetBounds(6, 16, 156, 25);
		cb.Hide();

		iter = lst[Ctrl.GROUPBOX].GetEnumerator();
		// Four MoveNext calls land on the fourth group box, the one initSim renamed Crystal Type.
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		gb = (GroupBox) iter.Current;
		gb.SetBounds(765, -2, 172, 44);
		gb.Text = "Misc";
		gb.Hide();

		DataExchange.titleLabel1.Hide();
		DataExchange.titleLabel2.Visible = false;

		iter = lst[Ctrl.LABEL].GetEnumerator();
		// Walks to the fourth, seventh and tenth labels, the unit labels initSim placed at x 124,
		// 307 and 498, and moves each one 20 pixels right.
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.SetBounds(144, 66, 17, 18);
		lbl.Visible = false;
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.SetBounds(327, 66, 17, 18);
		lbl.Visible = false;
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		lbl = (Label) iter.Current;
		lbl.SetBounds(518, 66, 17, 18);
		lbl.Visible = false;

		DataExchange.a.Visible = false;
		DataExchange.b.Visible = false;
		DataExchange.c.Visible = false;
		DataExchange.number1.Visible = false;
		DataExchange.number2.Visible = false;
		DataExchange.alpha.Visible = false;
		DataExchange.beta.Visible = false;
		DataExchange.gamma.Visible = false;
		DataExchange.titleLabel3.Visible = false;

		GC.Collect(0);
	}
	/// <summary>
	/// Draws the simple cubic cell and places the shared parameter labels. It runs every frame, so
	/// it hides lessthan and number2, which Trigonal and Hexagonal may have left visible. The
	/// labels are placed in pixels while Symbol.drawEqual takes scene coordinates, and a label step
	/// of 30 pixels matches an equals step of 0.45.
	/// </summary>
	public void drawSimpleCubic() { 
		
	DataExchange.lessthan.Visible = false;
	DataExchange.number2.Visible = false;
	DataExchange.a.SetBounds(220, 183, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawEqual(-0.15, 3.5);
	DataExchange.b.SetBounds(250, 183, 0, 0);
	DataExchange.b.Visible = true;
	Symbol.drawEqual(0.3, 3.5);
	DataExchange.c.SetBounds(280, 183, 0, 0 );
	DataExchange.c.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawEqual(-0.15, 3.2);
	DataExchange.beta.SetBounds(250, 200, 0, 0);
	DataExchange.beta.Visible = true;
	Symbol.drawEqual(0.3, 3.2);
	DataExchange.gamma.SetBounds(280, 200, 0, 0);
	DataExchange.gamma.Visible = true;
	Symbol.drawEqual(0.75, 3.2);
	DataExchange.number1.SetBounds(310, 203, 0, 0);
	DataExchange.number1.Visible = true;


	// Lighting is off while the wire cell is drawn and is switched on for the atoms.
	Gl.glDisable(Gl.GL_LIGHTING);
	Gl.glColor3d(0.4, 0.0, 0.4);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
    wcb.Draw(1.5, 1.5, 1.5, 0.0, 0.0);

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glEnable(Gl.GL_LIGHTING);
	// One atom sits at each of the eight corners (±1.5, ±1.5, ±1.5), matching the cell's half
	// extent of 1.5.
	basis.Draw(0.2, -1.5, 1.5, -1.5);
    basis.Draw(0.2, 1.5, 1.5, -1.5);
    basis.Draw(0.2, 1.5, 1.5, 1.5);
	basis.Draw(0.2, -1.5, 1.5, 1.5);		
	basis.Draw(0.2, -1.5, -1.5, -1.5);
    basis.Draw(0.2, 1.5, -1.5, -1.5);
    basis.Draw(0.2, 1.5, -1.5, 1.5);
	basis.Draw(0.2, -1.5, -1.5, 1.5);
	Gl.glPopMatrix();
	}

	/// <summary>
	/// drawSimpleCubic pops its own matrix, so the rotation is applied again here before the centre
	/// atom is drawn. glRotated normalizes its axis, so the 1.5 components give the same rotation
	/// as unit axes.
	/// </summary>
	public void drawBodyCenteredCubic(){
		drawSimpleCubic();
		Gl.glEnable(Gl.GL_LIGHTING);
		Gl.glPushMatrix();
		Gl.glRotated(xAngle, 1.5, 0.0, 0.0);
		Gl.glRotated(yAngle, 0.0, 1.5, 0.0);
		Gl.glRotated(zAngle, 0.0, 0.0, 1.5);	
		basis.Draw(0.2, 0.0, 0.0, 0.0);
		Gl.glPopMatrix();
	}

    /// <summary>
    /// Adds the six face centres, one at ±1.5 on each axis, after drawSimpleCubic has drawn the
    /// corners.
    /// </summary>
    public void drawFaceCenteredCubic(){
	drawSimpleCubic();
	Gl.glEnable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);	
	basis.Draw(0.2, 1.5, 0.0, 0.0);
	basis.Draw(0.2, -1.5, 0.0, 0.0);
	basis.Draw(0.2, 0.0, 1.5, 0.0);
	basis.Draw(0.2, 0.0, -1.5, 0.0);
	basis.Draw(0.2, 0.0, 0.0, 1.5);
	basis.Draw(0.2, 0.0, 0.0, -1.5);

	Gl.glPopMatrix();
    }

    /// <summary>
    /// Draws two hexagons of six atoms at y = ±2, with no wire cube. Each vertex lies 2 from the y
    /// axis, since 1 and 1.732050807568877 (√3) give 1 + 3 = 4 under the root. The label row shows
    /// number2 after gamma and hides equals2 and lessthan.
    /// </summary>
    public void drawHexagonal()
	{
	DataExchange.gamma.Visible = false;
	DataExchange.equals2.Visible = false;
	DataExchange.lessthan.Visible = false;
	DataExchange.a.SetBounds(220, 183, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawEqual(-0.15, 3.5);
	DataExchange.b.SetBounds(250, 183, 0, 0);
	DataExchange.b.Visible = true;
	Symbol.drawNotEqual(0.3, 3.5);
	DataExchange.c.SetBounds(280, 183, 0, 0 );
	DataExchange.c.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawEqual(-0.15, 3.2);
	DataExchange.beta.SetBounds(250, 200, 0, 0);
	DataExchange.beta.Visible = true;
	Symbol.drawEqual(0.3, 3.2);
	DataExchange.number1.SetBounds(280, 203, 0, 0);
	DataExchange.number1.Visible = true;
	DataExchange.gamma.SetBounds(310, 200, 0, 0);
	DataExchange.gamma.Visible = true;
    Symbol.drawEqual(1.2,3.2);
	DataExchange.number2.SetBounds(335, 203, 0, 0);
	DataExchange.number2.Visible = true;

    // Lighting is enabled before the push here; the other cells enable it after drawing the wire
    // cell.
    Gl.glEnable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	basis.Draw(0.2, -1.0,  2.0, 1.732050807568877);
	basis.Draw(0.2,  1.0,  2.0, 1.732050807568877);
	basis.Draw(0.2,  2.0, 2.0, 0.0);
	basis.Draw(0.2,  1.0, 2.0, -1.732050807568877);
	basis.Draw(0.2, -1.0, 2.0, -1.732050807568877);
	basis.Draw(0.2, -2.0,  2.0, 0.0);
	basis.Draw(0.2, -1.0, -2.0, 1.732050807568877);
	basis.Draw(0.2,  1.0, -2.0, 1.732050807568877);
	basis.Draw(0.2,  2.0, -2.0, 0.0);
	basis.Draw(0.2,  1.0, -2.0, -1.732050807568877);
	basis.Draw(0.2, -1.0, -2.0, -1.732050807568877);
	basis.Draw(0.2, -2.0, -2.0, 0.0);


	Gl.glDisable(Gl.GL_LIGHTING);
	// GL_LINES joins the vertices in pairs, giving 18 segments: the first six pairs are the top
	// hexagon's edges, the next six the bottom's, and the last six the vertical edges joining each
	// top vertex to the one below it.
	Gl.glBegin(Gl.GL_LINES);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
	Gl.glVertex3d(-1.0,2.0,1.732);
	Gl.glVertex3d(1.0, 2.0, 1.732);
	Gl.glVertex3d(2.0,2.0,  0.0	);
	Gl.glVertex3d(1.0, 2.0, -1.732);
	Gl.glVertex3d(-1.0,2.0, -1.732);
	Gl.glVertex3d(-2.0,2.0, 0.0		);
	Gl.glVertex3d(-1.0,2.0,-1.732050807568877);
	Gl.glVertex3d(1.0,2.0,-1.732);
	Gl.glVertex3d(-2.0,2.0, 0.0		);
	Gl.glVertex3d(-1.0,2.0,1.732);
	Gl.glVertex3d( 2.0,2.0,  0.0	);
	Gl.glVertex3d(1.0, 2.0, 1.732);
	Gl.glVertex3d(-1.0,-2.0, 1.732);
	Gl.glVertex3d(1.0, -2.0, 1.732);
	Gl.glVertex3d(2.0,-2.0,  0.0	);
	Gl.glVertex3d(1.0, -2.0, -1.732);
	Gl.glVertex3d(-1.0,-2.0, -1.732);
	Gl.glVertex3d(-2.0, -2.0, 0.0		);
	Gl.glVertex3d(-1.0, -2.0, -1.732050807568877);
	Gl.glVertex3d(1.0,-2.0,-1.732);
	Gl.glVertex3d(-2.0,-2.0, 0.0		);
	Gl.glVertex3d(-1.0,-2.0,1.732);
	Gl.glVertex3d(2.0,-2.0,  0.0		);
	Gl.glVertex3d(1.0, -2.0, 1.732);
	Gl.glVertex3d(-2.0, -2.0, 0.0		);
	Gl.glVertex3d(-2.0, 2.0, 0.0		);
	Gl.glVertex3d(2.0, -2.0,  0.0);
	Gl.glVertex3d(2.0,2.0,  0.0	);
	Gl.glVertex3d(-1.0,2.0, 1.732050807568877);
	Gl.glVertex3d(-1.0,-2.0,1.732050807568877);
	Gl.glVertex3d(1.0, 2.0, 1.732050807568877);
	Gl.glVertex3d(1.0, -2.0, 1.732050807568877);
	Gl.glVertex3d(1.0, 2.0, -1.732050807568877);
	Gl.glVertex3d(1.0, -2.0, -1.732050807568877);
	Gl.glVertex3d(-1.0,2.0, -1.732050807568877);
	Gl.glVertex3d(-1.0,-2.0,-1.732050807568877);
	Gl.glEnd();
	Gl.glPopMatrix();}

    /// <summary>
    /// Tetragonal cell with half extents 0.75, 1.5 and 0.75, so the square faces are perpendicular
    /// to y and the long edges run along y. The label row reads a = c ≠ b, in that order.
    /// </summary>
    public void simpletetragonal(){

	DataExchange.lessthan.Visible = false;
	DataExchange.number2.Visible = false;
	DataExchange.a.SetBounds(220, 183, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawEqual(-0.15, 3.5);
	DataExchange.c.SetBounds(250, 183, 0, 0);
	DataExchange.c.Visible = true;
	Symbol.drawNotEqual(0.3, 3.5);
	DataExchange.b.SetBounds(280, 183, 0, 0 );
	DataExchange.b.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawEqual(-0.15, 3.2);
	DataExchange.beta.SetBounds(250, 200, 0, 0);
	DataExchange.beta.Visible = true;
	Symbol.drawEqual(0.3, 3.2);
	DataExchange.gamma.SetBounds(280, 200, 0, 0);
	DataExchange.gamma.Visible = true;
	Symbol.drawEqual(0.75, 3.2);
	DataExchange.number1.SetBounds(310, 203, 0, 0);
	DataExchange.number1.Visible = true;

	Gl.glDisable(Gl.GL_LIGHTING);
	Gl.glColor3d(0.4, 0.0, 0.4);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
    wcb.Draw(0.75, 1.5, 0.75, 0.0, 0.0);

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glEnable(Gl.GL_LIGHTING);
	basis.Draw(0.2,  -0.75, 1.5,  -0.75);
    basis.Draw(0.2, 0.75, 1.5, -0.75);
    basis.Draw(0.2, 0.75, 1.5, 0.75);
	basis.Draw(0.2, -0.75, 1.5, 0.75);
		
	basis.Draw(0.2, -0.75,- 1.5, -0.75);
    basis.Draw(0.2,  0.75, -1.5, -0.75);
    basis.Draw(0.2, 0.75, -1.5,  0.75);
	basis.Draw(0.2, -0.75, -1.5,  0.75);
	Gl.glPopMatrix();

	}

    /// <summary>
    /// simpletetragonal restores the matrix, so the rotation is repeated before the body-centre
    /// atom at the origin.
    /// </summary>
    public void BodycenteredTetragonal(){

	simpletetragonal();
	Gl.glEnable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	basis.Draw(0.2, 0.0, 0.0, 0.0);
	Gl.glPopMatrix();

	}
    /// <summary>
    /// Draws a slanted cube: the top face is shifted along x by x while the bottom face stays put.
    /// </summary>
    public void Trigonal(){

	DataExchange.a.SetBounds(220, 183, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawEqual(-0.15, 3.5);
	DataExchange.b.SetBounds(250, 183, 0, 0);
	DataExchange.b.Visible = true;
	Symbol.drawEqual(0.3, 3.5);
	DataExchange.c.SetBounds(280, 183, 0, 0 );
	DataExchange.c.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawEqual(-0.15, 3.2);
	DataExchange.beta.SetBounds(250, 200, 0, 0);
	DataExchange.beta.Visible = true;
	Symbol.drawEqual(0.3, 3.2);
	DataExchange.gamma.SetBounds(280, 200, 0, 0);
	DataExchange.gamma.Visible = true;
	// Shows lessthan and number2 between gamma and number1; every other draw method hides both of
	// them on its next frame.
	DataExchange.lessthan.SetBounds(295,200 , 0, 0);
	DataExchange.lessthan.Visible = true;
	DataExchange.number2.SetBounds(310, 203, 0, 0);
	DataExchange.number2.Visible = true;
	Symbol.drawNotEqual(1.5, 3.2);
	DataExchange.number1.SetBounds(360, 203, 0, 0);
	DataExchange.number1.Visible = true;

	// x = 2 cos 45° ≈ 1.414, the sideways shift of the top face.
	double x = 2.0 * Math.Cos(45.0 * Math.PI / 180.0);

	Gl.glColor3d(0.4, 0.0, 0.4);
	Gl.glDisable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
    wcb.Draw(1.0, 1.0, 1.0, x, 0.0);

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glEnable(Gl.GL_LIGHTING);
	// Top atoms at y = 1 carry the shift x and bottom atoms at y = -1 do not, so the atoms sit on
	// the corners of the slanted wire cell.
	basis.Draw(0.2, -1.0+x, 1,  -1.0);
    basis.Draw(0.2, 1.0+x, 1.0, -1.0);
    basis.Draw(0.2, 1.0+x, 1.0, 1.0);
	basis.Draw(0.2, -1.0+x, 1.0, 1.0);
		
	basis.Draw(0.2, -1,- 1.0, -1.0);
    basis.Draw(0.2,  1.0, -1.0, -1.0);
    basis.Draw(0.2, 1.0, -1.0,  1.0);
	basis.Draw(0.2, -1.0, -1.0,  1.0);
	Gl.glPopMatrix();
	}
	public void SimpleMonoclinic(){

	// x = 2 cos 60° = 1.0, the x shift of the top face.
	double x = 2.0 *( Math.Cos(60.0 * Math.PI / 180.0));

	DataExchange.lessthan.Visible = false;
	DataExchange.number2.Visible = false;
	DataExchange.a.SetBounds(220, 180, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawNotEqual(-0.15, 3.5);
	DataExchange.b.SetBounds(250, 180, 0, 0);
	DataExchange.b.Visible = true;
	Symbol.drawNotEqual(0.3, 3.5);
	DataExchange.c.SetBounds(280, 180, 0, 0 );
	DataExchange.c.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawEqual(-0.15, 3.2);
	DataExchange.gamma.SetBounds(250, 200, 0, 0);
	DataExchange.gamma.Visible = true;
	Symbol.drawEqual(0.3, 3.2);
	DataExchange.number1.SetBounds(280, 203, 0, 0);
	DataExchange.number1.Visible = true;

	// Places the ≠ before beta, so the angle row reads alpha = gamma = number1 ≠ beta.
	Symbol.drawNotEqual(0.9, 3.2);
	DataExchange.beta.SetBounds(320, 203, 0, 0);
	DataExchange.beta.Visible = true;

	Gl.glColor3d(0.4, 0.0, 0.4);
	Gl.glDisable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
    // Half extents of 1.125, 1.5 and 0.75 give three different edge lengths: 2.25, 3.0 and 1.5.
    wcb.Draw(1.125, 1.5, 0.75, x, 0.0);

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glEnable(Gl.GL_LIGHTING);
	basis.Draw(0.2, -1.125+x, 1.5,  -0.75);
    basis.Draw(0.2, 1.125+x, 1.5, -0.75);
    basis.Draw(0.2, 1.125+x, 1.5, 0.75);
	basis.Draw(0.2, -1.125+x, 1.5, 0.75);
		
	basis.Draw(0.2, -1.125, -1.5, -0.75);
    basis.Draw(0.2,  1.125, -1.5, -0.75);
    basis.Draw(0.2, 1.125, -1.5,  0.75);
	basis.Draw(0.2, -1.125, -1.5,  0.75);
	Gl.glPopMatrix();
	}
	/// <summary>
	/// Adds atoms at the centres of the top and bottom faces. The top one is at x = 1.0 because
	/// SimpleMonoclinic shifts the top face by 2 cos 60° = 1.0. Lighting is still on from
	/// SimpleMonoclinic.
	/// </summary>
	public void BaseCenteredMonoclinic(){
	SimpleMonoclinic();
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	basis.Draw(0.2, 1.0, 1.5, 0.0);
	basis.Draw(0.2, 0.0, -1.5, 0.0);
	Gl.glPopMatrix();
	}
	/// <summary>
	/// Uses the same box as SimpleMonoclinic without the shift, so all angles are right angles; the
	/// label row reads alpha = beta = gamma = number1.
	/// </summary>
	public void simpleorthoRhombic(){

		DataExchange.lessthan.Visible = false;
	DataExchange.number2.Visible = false;
	DataExchange.a.SetBounds(220, 180, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawNotEqual(-0.15, 3.5);
	DataExchange.b.SetBounds(250, 180, 0, 0);
	DataExchange.b.Visible = true;
	Symbol.drawNotEqual(0.3, 3.5);
	DataExchange.c.SetBounds(280, 180, 0, 0 );
	DataExchange.c.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawEqual(-0.15, 3.2);
	DataExchange.beta.SetBounds(250, 200, 0, 0);
	DataExchange.beta.Visible = true;
	Symbol.drawEqual(0.3, 3.2);
	DataExchange.gamma.SetBounds(280, 200, 0, 0);
	DataExchange.gamma.Visible = true;
	Symbol.drawEqual(0.75, 3.2);
	DataExchange.number1.SetBounds(310, 203, 0, 0);
	DataExchange.number1.Visible = true;

	Gl.glColor3d(0.4, 0.0, 0.4);
	Gl.glDisable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
    wcb.Draw(1.125, 1.5, 0.75, 0.0, 0.0);

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glEnable(Gl.GL_LIGHTING);
	basis.Draw(0.2,  -1.125, 1.5,  -0.75);
    basis.Draw(0.2, 1.125, 1.5, -0.75);
    basis.Draw(0.2, 1.125, 1.5, 0.75);
	basis.Draw(0.2, -1.125, 1.5, 0.75);
		
	basis.Draw(0.2, -1.125, -1.5, -0.75);
    basis.Draw(0.2,  1.125, -1.5, -0.75);
    basis.Draw(0.2, 1.125, -1.5,  0.75);
	basis.Draw(0.2, -1.125, -1.5,  0.75);
	Gl.glPopMatrix();}

	/// <summary>
	/// Adds the centres of the top and bottom faces at y = ±1.5.
	/// </summary>
	public void Basecenteredorthorhombic() {
		simpleorthoRhombic();
		Gl.glEnable(Gl.GL_LIGHTING);
		Gl.glPushMatrix();
		Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
		Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
		Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
		basis.Draw(0.2, 0.0, 1.5, 0.0);
		basis.Draw(0.2, 0.0, -1.5, 0.0);
		Gl.glPopMatrix();}

	/// <summary>
	/// Adds the body-centre atom at the origin.
	/// </summary>
	public void Bodycenteredorthorhombic(){
		simpleorthoRhombic();
		Gl.glEnable(Gl.GL_LIGHTING);
		Gl.glPushMatrix();
		Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
		Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
		Gl.glRotated(zAngle, 0.0, 0.0, 1.0);	
		basis.Draw(0.2, 0.0, 0.0, 0.0);
		Gl.glPopMatrix();
		}
	/// <summary>
	/// simpleorthoRhombic turns lighting on again before it returns, so the face atoms drawn here
	/// are lit despite the disable.
	/// </summary>
	public void facecenteredorthorhombic(){
		Gl.glDisable(Gl.GL_LIGHTING);
		simpleorthoRhombic();
		Gl.glPushMatrix();
		Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
		Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
		Gl.glRotated(zAngle, 0.0, 0.0, 1.0);	
		// The face centres sit at the box's half extents: ±1.125 on x, ±1.5 on y and ±0.75 on z.
		basis.Draw(0.2, 1.125, 0.0, 0.0);
		basis.Draw(0.2, -1.125, 0.0, 0.0);
		basis.Draw(0.2, 0.0, 1.5, 0.0);
		basis.Draw(0.2, 0.0, -1.5, 0.0);
		basis.Draw(0.2, 0.0, 0.0, 0.75);
		basis.Draw(0.2, 0.0, 0.0, -0.75);

		Gl.glPopMatrix();}
	/// <summary>
	/// Shifts the top face along both x and z, giving a cell with no right angles. number1 is
	/// hidden because no angle in this cell is set equal to it.
	/// </summary>
	public void simpletriclinic()
	{
	DataExchange.number1.Visible = false;
	// x = 2.5 cos 60° = 1.25 and y = 1.5 cos 45° ≈ 1.061; y is added to the z coordinates, not to
	// y.
	double x = 2.5 * (Math.Cos(60.0 * Math.PI / 180.0));
	double y = 1.5 * (Math.Cos(45.0 * Math.PI / 180.0));
	DataExchange.lessthan.Visible = false;
	DataExchange.number2.Visible = false;
	DataExchange.a.SetBounds(220, 183, 0, 0);
	DataExchange.a.Visible = true;
	Symbol.drawNotEqual(-0.15, 3.5);
	DataExchange.b.SetBounds(250, 183, 0, 0);
	DataExchange.b.Visible = true;
	Symbol.drawNotEqual(0.3, 3.5);
	DataExchange.c.SetBounds(280, 183, 0, 0 );
	DataExchange.c.Visible = true;

	DataExchange.alpha.SetBounds(220, 200, 0, 0);
	DataExchange.alpha.Visible = true;
	Symbol.drawNotEqual(-0.15, 3.2);
	DataExchange.beta.SetBounds(250, 200, 0, 0);
	DataExchange.beta.Visible = true;
	Symbol.drawNotEqual(0.3, 3.2);
	DataExchange.gamma.SetBounds(280, 200, 0, 0);
	DataExchange.gamma.Visible = true;




	Gl.glColor3d(0.4, 0.0, 0.4);
	Gl.glDisable(Gl.GL_LIGHTING);
	Gl.glPushMatrix();
	Gl.glRotated(xAngle, 1.0, 0.0, 0.0);
	Gl.glRotated(yAngle, 0.0, 1.0, 0.0);
	Gl.glRotated(zAngle, 0.0, 0.0, 1.0);
	Gl.glColor4d(0.7, 0.7, 0.7, 1.0);
    wcb.Draw(1.125, 1.5, 0.75, x, y);

	Gl.glColor3d(0.8, 0.0, 0.0);
	Gl.glEnable(Gl.GL_LIGHTING);
	basis.Draw(0.2, -1.125+x, 1.5,  -0.75+y);
    basis.Draw(0.2, 1.125+x, 1.5, -0.75+y);
    basis.Draw(0.2, 1.125+x, 1.5, 0.75+y);
	basis.Draw(0.2, -1.125+x, 1.5, 0.75+y);
		
	basis.Draw(0.2, -1.125, -1.5, -0.75);
    basis.Draw(0.2,  1.125, -1.5, -0.75);
    basis.Draw(0.2, 1.125, -1.5,  0.75);
	basis.Draw(0.2, -1.125, -1.5,  0.75);
	Gl.glPopMatrix();
	}
	/// <summary>
	/// Draws the lattice chosen by DataExchange.misc in the left viewport and sets the title to
	/// match; a value outside 0 to 13 draws nothing and leaves the previous title text in place.
	/// </summary>
	public void drawDiagram() {
		glWorld.setViewLeft();		
		WindowWorld.drawLRViewportBorders();

		switch (DataExchange.misc) {
			case 0:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					drawSimpleCubic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Simple Cubic " ;
				}
				break;
			case 1:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					drawBodyCenteredCubic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Body Centered Cubic " ;
				}
				break;
			case 2:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					drawFaceCenteredCubic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Face Centered Cubic " ;
				}
				break;
			case 3:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					drawHexagonal();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Hexagonal " ;
				}
				break;
			case 4:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					simpletetragonal();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Simple Tetragonal " ;
				}
				break;
			case 5:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					BodycenteredTetragonal();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Body Centered Tetragonal " ;
				}
				break;
			case 6:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					Trigonal();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Trigonal " ;
				}
				break;
			case 7:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					SimpleMonoclinic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Simple MonoClinic " ;
				}
				break;
			case 8:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					BaseCenteredMonoclinic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Base Centered MonoClinic " ;
				}
				break;
			case 9:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					simpleorthoRhombic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Simple OrthoRhombic" ;
				}
				break;
			case 10:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					Basecenteredorthorhombic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Base Centered OrthoRhombic" ;
				}
				break;
			case 11:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					Bodycenteredorthorhombic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Body Centered OrthoRhombic" ;
				}
				break;
			case 12:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					facecenteredorthorhombic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Face Centered OrthoRhombic" ;
				}
				break;
			case 13:
				{
					Gl.glPushMatrix();
					Gl.glTranslated(0.0, 0.0, 0.0);
					simpletriclinic();
					Gl.glPopMatrix();
					DataExchange.titleLabel1.Text = "Simple Triclinic" ;
				}
				break;
		}
	}

	/// <summary>
	/// No graph is drawn for this simulation, so both bodies are empty.
	/// </summary>
	public void initGraph() { }
	public void drawGraph() { }

	/// <summary>
	/// Uses d = a / √(h² + k² + l²); for example a = 4.5 and (1,1,1) give 4.5 / 1.732 ≈ 2.598. With
	/// all three indices at zero the divisor is 0.0, and the double division gives positive
	/// infinity instead of an exception. h, k and l are the values the last simulateAnimate read.
	/// </summary>
	public void calculate() {
		d = a / Math.Sqrt(h * h + k * k + l * l);
	}

	/// <summary>
	/// The order matters: simulateAnimate clears the whole window, so drawing the diagram first
	/// would erase it.
	/// </summary>
	public void renderScene() {
		simulateAnimate();
		drawDiagram();
	}

	public void drawBorders() {
		WindowWorld.drawBorders();
	}

	/// <summary>
	/// Recomputes d first, so the dialog matches the current h, k, l and a.
	/// </summary>
	public void showValues() {
		calculate();
		FormOutput f = new FormOutput();
		f.mainLabel.Text = "Crystal Structure";
		f.labelValueName1.Text = "Miller Indices";
		string mi = "(";
		// Concatenates the three numbers without separators, so (1,1,0) shows as (110).
		mi += h;mi += k;mi += l;mi += ")";
		f.labelValue1.Text = mi;
		f.labelUnit1.Text = "";
		f.labelValueName2.Text = "Lattice Parameter ( a )";
		f.labelValue2.Text = a.ToString("0.00000");
		f.labelUnit2.Text = "x10E-10 m";
		f.labelValueName3.Text = "Interplanar Distance ( d )";
		f.labelValue3.Text = d.ToString("0.00000");
		f.labelUnit3.Text = "x10E-10 m";
		// Disposes the rows from index 3 to 9, leaving only the rows filled in above.
		for (int i = 3; i < 10; i ++) {
			f.labelValueNames[i].Dispose();
			f.labelValues[i].Dispose();
			f.labelUnits[i].Dispose();
		}
		f.ShowDialog();
		f.Dispose();
	}

	/// <summary>
	/// Shows an input dialog for the lattice parameter only. a changes only if the dialog sets
	/// done, which is then cleared; the new value takes effect the next time calculate runs.
	/// </summary>
	public void readValues() {
		FormInput f = new FormInput();
		f.mainLabel.Text = "Crystal Structure";
		f.labelParam1.Text = "Lattice parameter";
		f.labelParamUnit1.Text = "x10E-10m";
		// Disposes input rows 1 to 7, keeping only the first.
		for (int i = 1; i < 8; i ++) {
			f.textBoxParams[i].Dispose();
			f.labelParams[i].Dispose();
			f.labelParamUnits[i].Dispose();
		}
		f.ShowDialog();
		if (f.done) {
			a = f.param1;
			f.done = false;
		}
		f.Dispose();
	}

	public string getFileName() {
		return fileName;
	}

	/// <summary>
	/// Returns the controls and fields to their startup state. It needs initSim to have run first,
	/// since it reads lst and sets cb.Text on the combo box that initSim stored.
	/// </summary>
	public void resetValues() {
		iter = lst[Ctrl.NUMERICUPDOWN].GetEnumerator();
		// Two MoveNext calls skip the first spinner, landing on the three that initSim zeroed.
		iter.MoveNext(); iter.MoveNext();
		nud = (NumericUpDown) iter.Current; nud.Value = 0;
		iter.MoveNext();
		nud = (NumericUpDown) iter.Current; nud.Value = 0;
		iter.MoveNext();
		nud = (NumericUpDown) iter.Current; nud.Value = 0;

		iter = lst[Ctrl.TRACKBAR].GetEnumerator();
		iter.MoveNext();
		tb = (TrackBar) iter.Current; tb.Value = 0;
		iter.MoveNext();
		tb = (TrackBar) iter.Current; tb.Value = 0;
		iter.MoveNext();
		tb = (TrackBar) iter.Current; tb.Value = 0;
		iter.Reset();

		iter = lst[Ctrl.LABEL].GetEnumerator();
		// Three MoveNext calls per step land on the value labels, the third, sixth and ninth.
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		lbl = (Label) iter.Current; lbl.Text = "0.0";
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		lbl = (Label) iter.Current; lbl.Text = "0.0";
		iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
		lbl = (Label) iter.Current; lbl.Text = "0.0";

		crystaltype = 1;
		// a returns to 4.5, its initial value.
		a = 4.5;
		h = 0;
		k = 0;
		l = 0;
		xAngle = 0;
		yAngle = 0;
		zAngle = 0;
		cb.Text = sc;
	}
}
}
