/*
 * Animates quark and gluon pictures for a particle chosen from a list. The left viewport shows a
 * proton, neutron, pion or kaon as coloured quarks inside a translucent shell, with one gluon
 * shuttling between the quarks. The right viewport shows six two-coloured gluons under a title.
 * initSim takes over shared form controls and must run before resetValues or close, which reach
 * into the same control lists; close hands those controls back in another layout. renderScene
 * calls drawGraph and then simulateAnimate, and each drawGraph call moves the shuttling gluon one
 * step using dx, dy, token and returnFlag, which persist between frames.
 */
namespace ModernPhysics
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using Tao.OpenGl;

	public class Quarks:ISim
	{
		/// <summary>
		/// Rows and columns of the precomputed sphere grid; every grid array below is sized by
		/// these, and drawGluon loops over exactly these bounds.
		/// </summary>
		const int north2south = 10;
		const int east2west   = 20;
		GroupBox gb;
		Label lbl;
		TrackBar tb;
		IEnumerator iter;
		List<ArrayList> lst;
		ComboBox cb;
		GLWorld glWorld;
		Graph graph = new Graph();
		public int graphID = 1;
		string fileName = "quark.rtf";
		/// <summary>
		/// Quark centres are rebuilt from halfSide, y1 to y3 and stretch; the three midpoints are
		/// the thresholds where drawGraph swaps quark colours as the gluon passes.
		/// </summary>
		Point3D quark1Pos, quark2Pos, quark3Pos, midQuark23, midQuark21, midQuark31;
		WireSphere proton = new WireSphere();
		Sphere neutron = new Sphere();
		Sphere quark1  = new Sphere();
		Sphere quark2  = new Sphere();
		Sphere quark3  = new Sphere();
		Sphere atom    = new Sphere();
		/// <summary>
		/// Offset of the moving gluon from the quark it started at, carried from one frame to the
		/// next.
		/// </summary>
		double dx, dy;
		/// <summary>
		/// RGBA colour pairs for the two halves of a gluon; drawGluon passes only the first three
		/// components to glColor3d, so the alpha here does not reach it.
		/// </summary>
		float[]
		antiRed  = { 0.8f, 0.4f, 0.4f, 0.8f	},
		red      = { 1.0f, 0.0f, 0.0f, 0.8f	},
		antiGreen= { 0.4f, 1.0f, 0.4f, 0.8f	},
		green    = { 0.0f, 0.6f, 0.0f, 0.8f	},
		antiBlue = { 0.4f, 0.4f, 1.0f, 0.8f	},
		blue     = { 0.0f, 0.0f, 0.8f, 0.8f	};
		/// <summary>
		/// pointsInit holds unit-sphere vertices, points is scratch that every drawGluon call
		/// overwrites with scaled copies, and normals equals the unit vertices because on a unit
		/// sphere the outward normal is the position itself.
		/// </summary>
		double[,,] pointsInit = new double[north2south, east2west, 3];
		double[,,] points     = new double[north2south, east2west, 3];
		double[,,] normals    = new double[north2south, east2west, 3];
		/// <summary>
		/// A step of PI/10 gives 20 steps around the full circle and 10 from pole to pole, matching
		/// east2west and north2south.
		/// </summary>
		double diff = Math.PI/10;
		/// <summary>
		/// y1 and y3 are the heights of the two base quarks and y2 is the apex height.
		/// </summary>
		double y1, y2, y3;
		public double stretch;
		/// <summary>
		/// Leg counter for the nucleon animation: 1 to 4 run quark2 to quark3, 5 to 8 run quark2 to
		/// quark1, and 9 to 12 run quark3 to quark1, each value being one round trip; 13 wraps back
		/// to 1.
		/// </summary>
		int token = 1;
		double halfSide = 1.2;		//half of proton's side		
		/// <summary>
		/// True while the gluon is heading back toward the quark it started from.
		/// </summary>
		bool returnFlag;
		/// <summary>
		/// mesonFlag and nucleonFlag record which kind of view drew last, so a switch between kinds
		/// restarts the animation at token 1 with zero offsets.
		/// </summary>
		int mesonFlag;
		int nucleonFlag;

		public Quarks(GLWorld glWorld)
		{
			this.glWorld = glWorld;
			glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
			glWorld.initGl();
			y1 = -0.65;
			y3 = -0.65;
			// 1.732 is about the square root of 3, which makes an equilateral triangle with side
			// 2*halfSide: with halfSide 1.2, y2 = 2.078 - 0.65, about 1.428.
			y2 = 1.732*halfSide + y1;
			quark1Pos = new Point3D(-halfSide, y1, -1);
			quark2Pos = new Point3D(0, y2, -1);
			quark3Pos = new Point3D( halfSide,  y3, -1);
			midQuark23 = new Point3D();
			midQuark21 = new Point3D();
			midQuark31 = new Point3D();
		}


		/// <summary>
		/// Initializes the controls in the main form. 
		/// </summary>

		public void initSim(List<ArrayList> lst)
		{
			this.lst = lst;

			// Controls are picked by their position within each Ctrl list, so the order of those
			// lists is relied on; the first group box is shown and the fourth is moved and titled
			// Particles.
			iter = lst[Ctrl.GROUPBOX].GetEnumerator ();

			iter.MoveNext();
			gb = (GroupBox) iter.Current;
			gb.Visible = true;
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();
			gb = (GroupBox) iter.Current;
			gb.SetBounds(590, -2, 168, 44);
			gb.Text = "Particles";
			gb.Visible = true;
			gb.BringToFront();

			iter = lst[Ctrl.COMBOBOX].GetEnumerator();					//ComboBox
			iter.MoveNext();
			iter.MoveNext();
			cb = (ComboBox) iter.Current;
			// The order Proton, Neutron, Pion, Kaon is the same as the misc values 0 to 3 that
			// drawGraph and simulateAnimate test.
			cb.Items.AddRange(new object[]{ " Proton", 
											  " Neutron", 
											  " Pion",
											  " Kaon" }); 
			
			cb.Text = "List";
			cb.Visible = true;
			cb.BringToFront();


			// The four labels become a title, a caption for the track bar, a display of tb1Value
			// and a blank label moved into place.
			iter = lst[Ctrl.LABEL].GetEnumerator();					//Label
			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Text = "Quarks";
			lbl.Visible = true;
			lbl.BringToFront();

			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Text = "Stretch";
			lbl.Visible = true;

			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Text = DataExchange.tb1Value.ToString();
			lbl.Visible = true;

			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Text = "";
			lbl.Visible = true;
			lbl.SetBounds(100, 66, 19, 25);

			// The track bar is widened and given a range of 0 to 1000; close sets it back to 0 to
			// 500.
			iter = lst[Ctrl.TRACKBAR].GetEnumerator();					//TrackBar
			iter.MoveNext();
			tb = (TrackBar) iter.Current;
			tb.SetBounds(6, 29, 650, 30);
			tb.TickFrequency = 20;
			tb.Maximum = 1000;
			tb.Value = 0;
			tb.Visible = true;

			// Must run before any drawing, because both drawGluon overloads read pointsInit and
			// normals.
			initQuarkGluon();

			DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];		//grayish
			DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];		//grayish
			DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];		//grayish
			DataExchange.gridColor [0] = DataExchange.defaultGridColor[0];		//black
			DataExchange.gridColor [1] = DataExchange.defaultGridColor[1];		//black
			DataExchange.gridColor [2] = DataExchange.defaultGridColor[2];		//black

		}


		/// <summary>
		/// Initializes the world window.
		/// </summary>

		public void initGLWorld(GLWorld glWorld)
		{
			// Repeats the view and GL setup done in the constructor.
			glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
			glWorld.initGl();
		}

		/// <summary>
		/// Builds the unit-sphere grid and puts the quarks back on the unstretched triangle.
		/// </summary>
		public void initQuarkGluon()
		{

			int i = 0, j;
			double phi = 0, theta = 0, r = 0;


			// theta starts one step past 0, so row 0 is a ring just off the pole; the caps in
			// drawGluon add the pole as a separate vertex.
			for(theta = diff; theta <= Math.PI; theta += diff, i++)
			{
				r = Math.Sin(theta);
				j = 0;
				for(phi = 0; phi < 2.0 * Math.PI; phi += diff, j++)
				{
					pointsInit[i,j,0] = r * Math.Cos(phi);
					pointsInit[i,j,1] = r * Math.Sin(phi);
					pointsInit[i,j,2] = Math.Cos(theta);

					normals[i,j,0] = pointsInit[i,j,0];
					normals[i,j,1] = pointsInit[i,j,1];
					normals[i,j,2] = pointsInit[i,j,2];
				}
			}
			stretch = 0;
			y1 = -0.65;
			y3 = -0.65;
			y2 = 1.732*halfSide + y1;

			quark1Pos.x = -halfSide;
			quark1Pos.y = y1;
			quark1Pos.z = -1;
			quark2Pos.x = 0;
			quark2Pos.y = y2;
			quark2Pos.z = -1;
			quark3Pos.x = halfSide;
			quark3Pos.y = y3;
			quark3Pos.z = -1;

			// The midpoints depend on the quark positions just reset, so they are recomputed here.
			quarkMidpoints();
		}



		/// <summary>
		/// Needs to run after every change of quark positions; drawGraph calls it once per frame.
		/// </summary>
		public void quarkMidpoints()
		{
			midQuark21.midPosition(quark1Pos, quark2Pos);			 
			midQuark23.midPosition(quark3Pos, quark2Pos);			 
			midQuark31.midPosition(quark1Pos, quark3Pos);			 
		}
	
		/// <summary>
		/// Draws a sphere of the given radius centred at (x, y, z), with one cap in color1, the
		/// other in color2 and the band split between them. It overwrites the shared points array
		/// on every call.
		/// </summary>
		public void drawGluon(double radius, double x, double y, double z, float[] color1, float[] color2)
		{
			int i, j;
			
			Gl.glShadeModel(Gl.GL_SMOOTH);
			Gl.glEnable(Gl.GL_LIGHTING); 

			float[] mat_diffuse = new float[4]{0.1f, 0.1f, 0.1f, 1.0f};
			// A low grey emission keeps the unlit side of the sphere from going fully black.
			Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);

			Gl.glColor3d(color1[0], color1[1], color1[2]);
			
			for(i = 0; i < north2south; i++)
			{
				for(j = 0; j < east2west; j++)
				{
					points[i,j,0] = x + radius*pointsInit[i,j,0];
					points[i,j,1] = y + radius*pointsInit[i,j,1];
					points[i,j,2] = z + radius*pointsInit[i,j,2];
				}
			}

			// The 90 degree turn about Y acts on the centre as well: (x, y, z) becomes (z, y, -x),
			// so a centre at (0, 2, -1.5) is drawn at (-1.5, 2, 0).
			Gl.glPushMatrix();
			Gl.glRotated(90, 0, 1, 0);

			// Each pair of vertices, the pole and the next ring vertex, extends the strip into a
			// fan-like cap in color1.
			Gl.glBegin(Gl.GL_TRIANGLE_STRIP);
			for(j = 0; j < east2west; j++)
			{
				Gl.glNormal3d(normals[0,j,0], normals[0,j,1], normals[0,j,2]);
				Gl.glVertex3d(x, y, z + radius);
				Gl.glVertex3d(points[0,j,0], points[0,j,1], points[0,j,2]);
			}
			Gl.glEnd();

			// The second cap uses color2 and the opposite pole.
			Gl.glColor3d(color2[0], color2[1], color2[2]);

			Gl.glBegin(Gl.GL_TRIANGLE_STRIP);
			for(j = 0; j < east2west; j++)
			{
				Gl.glNormal3d(normals[0,j,0], normals[0,j,1], normals[0,j,2]);
				Gl.glVertex3d(x, y, z - radius);
				Gl.glVertex3d(points[0,j,0], points[0,j,1], points[0,j,2]);
			}
			Gl.glEnd();

			Gl.glColor3d(color1[0], color1[1], color1[2]);

			// A single quad strip covers the whole band; the colour switches after row 3, so rows
			// 0 to 3 keep color1 and the remaining rows take color2.
			Gl.glBegin(Gl.GL_QUAD_STRIP);
			for(i = 0; i < north2south-1; i++)
			{
				for(j = 0; j < east2west; j++)
				{
					Gl.glNormal3d(normals[i,j,0], normals[i,j,1], normals[i,j,2]);
					Gl.glVertex3d(points[i,j,0], points[i,j,1], points[i,j,2]);
					Gl.glVertex3d(points[i+1,j,0], points[i+1,j,1], points[i+1,j,2]);
				}
				if(i > 2)
					Gl.glColor3d(color2[0], color2[1], color2[2]);
			}
			Gl.glEnd();
			Gl.glPopMatrix();
		}

	
		/// <summary>
		/// Same sphere, but centred at the origin with no rotation of its own; callers position it
		/// with glTranslated and glRotated, as drawGraph does.
		/// </summary>
		public void drawGluon(double radius, float[] color1, float[] color2)
		{
			int i, j;
			
			Gl.glShadeModel(Gl.GL_SMOOTH);
			Gl.glEnable(Gl.GL_LIGHTING); 

			float[] mat_diffuse = new float[4]{0.1f, 0.1f, 0.1f, 1.0f};
			Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);

			Gl.glColor3d(color1[0], color1[1], color1[2]);
			
			for(i = 0; i < north2south; i++)
			{
				for(j = 0; j < east2west; j++)
				{
					points[i,j,0] = radius*pointsInit[i,j,0];
					points[i,j,1] = radius*pointsInit[i,j,1];
					points[i,j,2] = radius*pointsInit[i,j,2];
				}
			}

			Gl.glBegin(Gl.GL_TRIANGLE_STRIP);
			for(j = 0; j < east2west; j++)
			{
				Gl.glNormal3d(normals[0,j,0], normals[0,j,1], normals[0,j,2]);
				Gl.glVertex3d(0, 0, radius);
				Gl.glVertex3d(points[0,j,0], points[0,j,1], points[0,j,2]);
			}
			Gl.glEnd();

			Gl.glColor3d(color2[0], color2[1], color2[2]);

			Gl.glBegin(Gl.GL_TRIANGLE_STRIP);
			for(j = 0; j < east2west; j++)
			{
				Gl.glNormal3d(normals[0,j,0], normals[0,j,1], normals[0,j,2]);
				Gl.glVertex3d(0, 0, -radius);
				Gl.glVertex3d(points[0,j,0], points[0,j,1], points[0,j,2]);
			}
			Gl.glEnd();

			Gl.glColor3d(color1[0], color1[1], color1[2]);

			Gl.glBegin(Gl.GL_QUAD_STRIP);
			for(i = 0; i < north2south-1; i++)
			{
				for(j = 0; j < east2west; j++)
				{
					Gl.glNormal3d(normals[i,j,0], normals[i,j,1], normals[i,j,2]);
					Gl.glVertex3d(points[i,j,0], points[i,j,1], points[i,j,2]);
					Gl.glVertex3d(points[i+1,j,0], points[i+1,j,1], points[i+1,j,2]);
				}
				if(i > 2)
					Gl.glColor3d(color2[0], color2[1], color2[2]);
			}
			Gl.glEnd();
		}

	
		/// <summary>
		/// Draws the gluons in the World window. Right viewpoint.
		/// </summary>

		public void simulateAnimate()
		{
			// The six labels are placed and shown again on every frame.
			DataExchange.gab.SetBounds( 606, 485, 0, 0);
			DataExchange.gab.Visible = true;
			DataExchange.gar.SetBounds( 606, 230, 0, 0);
			DataExchange.gar.Visible = true;
			DataExchange.bar.SetBounds( 606, 360, 0, 0);
			DataExchange.bar.Visible = true;
			DataExchange.abr.SetBounds( 806, 360, 0, 0);
			DataExchange.abr.Visible = true;
			DataExchange.agr.SetBounds( 806, 230, 0, 0);
			DataExchange.agr.Visible = true;
			DataExchange.agb.SetBounds( 806, 485, 0, 0);
			DataExchange.agb.Visible = true;

			// Right viewport; the six gluons form three rows at y = 2, 0 and -2, and each row
			// pairs a colour combination with its swapped counterpart.
			glWorld.setViewRight();
			WindowWorld.drawLRViewportBorders();
			drawGluon(0.5, 0, 2, -1.5, antiRed, green);
			drawGluon(0.5, 0, 2,  1.5, red, antiGreen);
			drawGluon(0.5, 0, 0, -1.5, antiRed, blue);
			drawGluon(0.5, 0, 0,  1.5, red, antiBlue);
			drawGluon(0.5, 0, -2, -1.5, antiBlue, green);
			drawGluon(0.5, 0, -2,  1.5, blue, antiGreen);

			// A misc value outside 0 to 3, such as the 10 set by resetValues, matches no case, so
			// titleLabel1 keeps whatever text it had.
			switch(DataExchange.misc)
			{
				case 0:
					DataExchange.titleLabel1.Text = "PROTON ( uud )";
					DataExchange.titleLabel1.SetBounds(160, 140, 90, 22);
					DataExchange.titleLabel1.Visible = true;
				break;
				case 1:
					DataExchange.titleLabel1.Text = "NEUTRON ( ddu )";
					DataExchange.titleLabel1.SetBounds(160, 140, 90, 22);
					DataExchange.titleLabel1.Visible = true;
				break;
				case 2:
					DataExchange.titleLabel1.Text = "PION ( up + anti down )";
					DataExchange.titleLabel1.SetBounds(160, 140, 90, 22);
					DataExchange.titleLabel1.Visible = true;
				break;
				case 3:
					DataExchange.titleLabel1.Text = "KAON ( up + anti strange )";
					DataExchange.titleLabel1.SetBounds(160, 140, 90, 22);
					DataExchange.titleLabel1.Visible = true;
				break;
			}

			DataExchange.titleLabel2.Text = "GLUONS";
			DataExchange.titleLabel2.SetBounds(710, 140, 90, 22);
			DataExchange.titleLabel2.Visible = true;

		}


		public void close()
		{
			// Returns the shared controls to the layout used outside this simulation: group boxes
			// hidden, the fourth moved back and retitled Misc.
			iter = lst[Ctrl.GROUPBOX].GetEnumerator();					//GroupBox
			iter.MoveNext();
			gb = (GroupBox) iter.Current;
			gb.Visible = false;
			iter.MoveNext();
			gb = (GroupBox) iter.Current;
			gb.Visible = false;
			iter.MoveNext();
			iter.MoveNext();
			gb = (GroupBox) iter.Current;
			gb.SetBounds(378, -2, 168, 44);
			gb.Text = "Misc";
			gb.Visible = false;

			// The first combo box is refilled with graph items, and the second, used here for
			// particles, is emptied and hidden.
			iter = lst[Ctrl.COMBOBOX].GetEnumerator();					//ComboBox
			iter.MoveNext();
			cb = (ComboBox) iter.Current;
			cb.Items.Clear();
			cb.Items.AddRange(new object[]{ " Draw Graph 1", 
											  " Draw Graph 2", 
											  " Draw Graph 3",
											  " Draw Graph 4",
											  " Close Graph" }); 
			iter.MoveNext();
			cb = (ComboBox) iter.Current;
			cb.Items.Clear();
			cb.Hide();

			iter = lst[Ctrl.LABEL].GetEnumerator();					//Label
			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Text = "";
			lbl.Visible = false;

			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Visible = false;

			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Visible = false;

			iter.MoveNext();
			lbl = (Label) iter.Current;
			lbl.Text = "";
			lbl.Visible = false;


			// The track bar goes back to a 0 to 500 range and its narrow width.
			iter = lst[Ctrl.TRACKBAR].GetEnumerator();					//TrackBar
			iter.MoveNext();
			tb = (TrackBar) iter.Current;
			tb.Maximum = 500;
			tb.SetBounds(6, 29, 180, 30);
			tb.TickFrequency = 50;
			tb.Value = 0;
			tb.Visible = false;

			DataExchange.titleLabel1.Hide();
			DataExchange.titleLabel2.Hide();
			DataExchange.gab.Visible = false;
			DataExchange.gar.Visible = false;
			DataExchange.bar.Visible = false;
			DataExchange.abr.Visible = false;
			DataExchange.agr.Visible = false;
			DataExchange.agb.Visible = false;

			// Requests a collection of generation 0 only.
			GC.Collect(0);
		}


		public void drawDiagram()
		{ 

		}


		public void initGraph()
		{ 			
		}


		/// <summary>
		/// Draws Proton & Neutron shape in the World window. Left viewpoint.
		/// </summary>

		public void drawGraph()
		{
			// stretch pushes quark1 left, quark3 right and quark2 up by the same amount, so the
			// triangle grows together with the shell, whose radius is 2 + stretch.
			quark1Pos.x = -halfSide - stretch; 
			quark1Pos.y = y1;
			quark1Pos.z = -1;
			quark2Pos.x = 0; 
			quark2Pos.y = y2+stretch; 
			quark2Pos.z = -1;
			quark3Pos.x = halfSide+stretch; 
			quark3Pos.y = y3; 
			quark3Pos.z = -1;

			quarkMidpoints();
			// Per-frame steps are a twentieth of the quark2 to quark3 distance on each axis: at
			// stretch 0, u = 1.2 / 20 = 0.06 and v = 2.078 / 20, about 0.104, so each one-way pass
			// takes 20 frames.
			double u = (quark3Pos.x-quark2Pos.x)/east2west;
			double v = (quark2Pos.y-quark3Pos.y)/east2west;

			glWorld.setViewLeft();
			WindowWorld.drawLRViewportBorders();
			// ********* proton ********
			
			Gl.glEnable(Gl.GL_LIGHTING); 
			// Misc values 0 and 1 draw the same picture; only the title set in simulateAnimate
			// differs.
			if(DataExchange.misc == 0 || DataExchange.misc == 1)	//views for proton & neutron
			{
				nucleonFlag = 1;

				// Moving from meson to nucleon view restarts the cycle, so an offset left from the
				// meson animation does not carry over.
				if(mesonFlag > 0)
				{
					dx = 0;
					dy = 0;
					returnFlag = false;
					token = 1;
					mesonFlag = 0;
				}
						
				// The quarks are drawn first in their base colours; while the gluon is past a
				// midpoint, the branches below draw the two quarks concerned again at the same
				// spot with their colours exchanged.
				float[] mat_diffuse = { 0.4f, 0.1f, 0.1f, 0.5f	};		//brown mat
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glColor4f(0.6f, 0.0f, 0.0f, 0.8f);
				quark1.Draw(0.55, quark1Pos.x, quark1Pos.y, quark1Pos.z, 30);
				mat_diffuse[0] = 0.1f; mat_diffuse[1] = 0.4f; mat_diffuse[2] = 0.1f; mat_diffuse[3] = 0.5f;
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glColor4f(0.0f, 0.4f, 0.0f, 0.8f);
				quark2.Draw(0.55, quark2Pos.x, quark2Pos.y, quark2Pos.z,   30);
				mat_diffuse[0] = 0.1f; mat_diffuse[1] = 0.1f; mat_diffuse[2] = 0.4f; mat_diffuse[3] = 0.5f;
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glColor4f(0.0f, 0.0f, 0.6f, 0.8f);
				quark3.Draw(0.55, quark3Pos.x, quark3Pos.y, quark3Pos.z, 30);

				switch(token)
				{
					case 1:
					case 2:
					case 3:
					case 4:
					{
						// Heading out, the gluon moves right and down along the edge toward
						// quark3; heading back, it reverses.
						if(!returnFlag)
						{
							dy -= v;
							dx += u;
						}
						else
						{
							dy += v;
							dx -= u;
						}

						Gl.glPushMatrix();
							Gl.glTranslated(quark2Pos.x + dx, quark2Pos.y+dy, quark2Pos.z);
							Gl.glRotated(90, 0, 1, 0);
							drawGluon(0.4, antiBlue, green);	
						Gl.glPopMatrix();

						// first let's color the middle quark.
						if(dx + quark2Pos.x > midQuark23.x)
						{
							Gl.glColor4f(0.0f, 0.0f, 0.6f, 0.8f);
							quark2.Draw(0.55, quark2Pos.x, quark2Pos.y, quark2Pos.z,   30);
							Gl.glColor4f(0.0f, 0.6f, 0.0f, 0.8f);
							quark3.Draw(0.55, quark3Pos.x, quark3Pos.y, quark3Pos.z, 30);
						}
						// Past quark3's x the gluon turns back.
						if(dx + quark2Pos.x > quark3Pos.x)
							returnFlag = true;

						// dx below zero means the gluon is back beyond its start, so the next
						// round trip begins with cleared offsets.
						if(quark2Pos.x + dx < quark2Pos.x)
						{
							token ++;
							dx = 0;
							dy = 0;
							returnFlag = false;
						}			
					}
					break;

					case 5:
					case 6:
					case 7:
					case 8:
					{
						if(!returnFlag)
						{
							// Heading out, the gluon moves left and down along the edge toward
							// quark1.
							dy -= v;
							dx -= u;
						}
						else
						{
							dy += v;
							dx += u;
						}

						Gl.glPushMatrix();
							Gl.glTranslated(quark2Pos.x+dx, quark2Pos.y+dy, quark2Pos.z);
							Gl.glRotated(90, 0, 1, 0);
							drawGluon(0.4, antiRed, green);	
						Gl.glPopMatrix();

						if(quark2Pos.x + dx < midQuark21.x)
						{
							Gl.glColor4f(0.0f, 0.6f, 0.0f, 0.8f);
							quark1.Draw(0.55, quark1Pos.x, quark1Pos.y, quark1Pos.z, 30);
							Gl.glColor4f(0.6f, 0.0f, 0.0f, 0.8f);
							quark2.Draw(0.55, quark2Pos.x, quark2Pos.y, quark2Pos.z,   30);
						}
						if(quark2Pos.x + dx < quark1Pos.x)
							returnFlag = true;

						if(quark2Pos.x + dx > quark2Pos.x)
						{
							token ++;
							dx = 0;
							dy = 0;
							returnFlag = false;
						}
					}
					break;

					case 9:
					case 10:
					case 11:
					case 12:
					{
						// These legs move only horizontally from quark3 to quark1 with the same u,
						// so the span 2*(halfSide+stretch) takes 40 frames each way; dy was
						// already cleared by the previous token change.
						if(!returnFlag)
						{
							dx -= u;
						}
						else
							dx += u;

						Gl.glPushMatrix();
							Gl.glTranslated(quark3Pos.x+dx, quark3Pos.y, quark3Pos.z);
							Gl.glRotated(90, 0, 1, 0);
							drawGluon(0.4, antiRed, blue);	
						Gl.glPopMatrix();

						if(quark3Pos.x+dx < midQuark31.x)
						{
							Gl.glColor4f(0.0f, 0.0f, 0.6f, 0.8f);
							quark1.Draw(0.55, quark1Pos.x, quark1Pos.y, quark1Pos.z, 30);
							Gl.glColor4f(0.6f, 0.0f, 0.0f, 0.8f);
							quark3.Draw(0.55, quark3Pos.x, quark3Pos.y, quark3Pos.z, 30);
						}
						if(dx+quark3Pos.x < quark1Pos.x)
							returnFlag = true;

						// dx above zero means the gluon is back past quark3, so the leg ends.
						if(quark3Pos.x + dx > quark3Pos.x)
						{
							token ++;
							returnFlag = false;
							dx = 0;
						}
					}
					break;
				}
				// Once token passes 12 the whole sequence restarts from the first leg with
				// cleared offsets.
				if(token == 13)
				{
					dx = 0;
					dy = 0;
					returnFlag = false;
					token = 1;
				}

				// *********** atom ***********
				Gl.glDepthMask(0);
				// The shell is drawn last, with depth writes off and alpha blending, so quarks
				// inside stay visible and the shell leaves no depth values behind.
				Gl.glEnable(Gl.GL_BLEND); //Transparency
				Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA); 
				mat_diffuse[0] = 0.5f; mat_diffuse[1] = 0.44f; mat_diffuse[2] = 0.38f; mat_diffuse[3] = 0.4f;
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glClearColor(0.0f, 0.0f , 0.0f, 0.0f);
				Gl.glColor4f(1.0f, 0.9f, 0.85f, 0.4f);

				Gl.glPushMatrix();
					Gl.glRotated(30, -1.0, 1.0, 0.0);
					proton.Draw(2+stretch, 0, 0, 0, 100);
				Gl.glPopMatrix();

				Gl.glDisable(Gl.GL_BLEND);
				Gl.glDepthMask(1);
			}

			// Mesons show two quarks on y = 0 at the x positions of quark1 and quark3, and the
			// gluon moves a fixed 0.1 per frame, so at stretch 0 the 2.4 span takes 24 frames each
			// way.
			if(DataExchange.misc == 2 || DataExchange.misc == 3)	//views for pion & kaon
			{
				mesonFlag = 1;
				if(nucleonFlag > 0)
				{
					dx = 0;
					dy = 0;
					returnFlag = false;
					token = 1;
					nucleonFlag = 0;
				}
						
				float[] mat_diffuse = { 0.4f, 0.1f, 0.1f, 0.5f	};		//brown mat
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glColor4f(0.8f, 0.5f, 0.5f, 0.8f);
				quark1.Draw(0.55, quark1Pos.x, 0, quark1Pos.z, 30);
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glColor4f(0.6f, 0.0f, 0.0f, 0.8f);
				quark3.Draw(0.55, quark3Pos.x, 0, quark3Pos.z,   30);


				if(!returnFlag)
				{
					dx -= .1;
				}
				else
					dx += .1;

				Gl.glPushMatrix();
					Gl.glTranslated(quark3Pos.x+dx, 0, quark3Pos.z);
					Gl.glRotated(90, 0, 1, 0);
					drawGluon(0.4, red, antiBlue);	
				Gl.glPopMatrix();

				if(quark3Pos.x+dx < midQuark31.x)
				{
					Gl.glColor4f(0.5f, 0.5f, 0.8f, 0.8f);
					quark1.Draw(0.55, quark1Pos.x, 0, quark1Pos.z, 30);
					Gl.glColor4f(0.0f, 0.0f, 0.6f, 0.8f);
					quark3.Draw(0.55, quark3Pos.x, 0, quark3Pos.z, 30);
				}
				if(dx+quark3Pos.x < quark1Pos.x)
					returnFlag = true;

				// Back past quark3, the round trip restarts; unlike the nucleon legs, there is
				// only this one repeating trip.
				if(quark3Pos.x + dx > quark3Pos.x)
				{
					returnFlag = false;
					dx = 0;
					token = 1;
				}

				// *********** atom ***********
				Gl.glDepthMask(0);
				Gl.glEnable(Gl.GL_BLEND); //Transparency
				Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA); 
				mat_diffuse[0] = 0.5f; mat_diffuse[1] = 0.44f; mat_diffuse[2] = 0.38f; mat_diffuse[3] = 0.4f;
				Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, mat_diffuse);
				Gl.glClearColor(0.0f, 0.0f , 0.0f, 0.0f);
				Gl.glColor4f(1.0f, 0.9f, 0.85f, 0.4f);

				Gl.glPushMatrix();
					Gl.glRotated(30, -1.0, 1.0, 0.0);
					proton.Draw(stretch+2, 0, 0, 0, 100);
				Gl.glPopMatrix();

				Gl.glDisable(Gl.GL_BLEND);
				Gl.glDepthMask(1);				
			}
		}


		public void calculate()
		{
		}


		/// <summary>
		/// Calls drawGraph and simulateAnimate.
		/// </summary>
		
		public void renderScene()
		{
			drawGraph();
			simulateAnimate();			
		}

		
		public void drawBorders()
		{
		}

		
		public void showValues()
		{
		}

		
		public void readValues()
		{
		}


		public string getFileName()
		{
			return fileName;
		}


		/// <summary>
		/// Resets the simulation
		/// </summary>

		public void resetValues()
		{
			// Quark positions need no reset here, because drawGraph rebuilds them from stretch on
			// every frame.
			DataExchange.tb1Value = 0;	stretch = 0;

			iter = lst[Ctrl.COMBOBOX].GetEnumerator();					//ComboBox
			iter.MoveNext();
			iter.MoveNext();
			cb = (ComboBox) iter.Current;
			cb.Text = "List";

			iter = lst[Ctrl.LABEL].GetEnumerator();
			// Three MoveNext calls reach the third label, the one initSim filled with tb1Value.
			iter.MoveNext();
			iter.MoveNext();
			iter.MoveNext();

			lbl = (Label) iter.Current;
			lbl.Text = DataExchange.tb1Value.ToString();

			iter = lst[Ctrl.TRACKBAR].GetEnumerator();					//TrackBar
			iter.MoveNext();
			tb = (TrackBar) iter.Current;
			tb.Value = 0;

			// A misc value of 10 matches no branch, so drawGraph draws no particle and
			// simulateAnimate sets no title.
			DataExchange.titleLabel1.Text = ""; DataExchange.misc = 10;
		}
	}
}
