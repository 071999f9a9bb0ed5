/*
 * Draws rectangular boxes with immediate-mode OpenGL as six quads, one per face, each given a
 * normal so lighting can shade it. Each Draw overload enables lighting for its faces and disables
 * it on return. The parameterless and three-argument overloads rotate inside a push/pop pair so
 * the tilt does not leak out, whereas Scale changes the current matrix with no matching pop.
 * Update accumulates a phase value in initPhase.
 */
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
	public class Cube : IDrawable
	{

		public double initPhase=0;

		public void Draw(){
            float[] iksikCubuk= { 0.6f, 0.6f, 0.6f, 1.0f };

			// The slab is 2.3 wide in x, 0.15 thick in y and 2 deep in z, with one corner at the
			// origin.
			double x0=0, x1=2.3, y0=0, y1=0.15, z0=0, z1=2;
			Gl.glEnable(Gl.GL_LIGHTING);
			Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_AMBIENT_AND_DIFFUSE, iksikCubuk);
			Gl.glPushMatrix();
				// Rotates 30 degrees about the axis (1, 1, 0) through that origin corner, and the
				// push/pop pair confines the rotation to this slab.
				Gl.glRotated(30, 1, 1, 0);
				Gl.glBegin(Gl.GL_QUADS);
					// Each normal call holds for the four vertices after it, so faces go in the
					// order +y, -y, -x, +x, +z, -z with one normal each.
					Gl.glNormal3d(0, 1, 0);
					Gl.glColor3d(0.3, 0.8, 0.7); 
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glNormal3d(0, -1, 0);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glVertex3d(x1, y0, z0);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glNormal3d(-1, 0, 0);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glNormal3d(1, 0, 0); 
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glVertex3d(x1, y0, z0);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glNormal3d(0, 0, 1); 
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glNormal3d(0, 0, -1);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glVertex3d(x1, y0, z0);
				Gl.glEnd();
			Gl.glPopMatrix();		
			Gl.glDisable(Gl.GL_LIGHTING);
		}
		

		/// <summary>
		/// Same six faces for any axis-aligned box from (x0, y0, z0) to (x1, y1, z1), placed by the
		/// current matrix and drawn in the current colour and material; if a lower bound exceeds
		/// its upper bound, the normals on that axis point into the box instead of out.
		/// </summary>
		public void Draw(double x0, double x1, double y0, double y1, double z0, double z1){
			Gl.glEnable(Gl.GL_LIGHTING);
			Gl.glPushMatrix();
				Gl.glBegin(Gl.GL_QUADS);
					Gl.glNormal3d(0, 1, 0);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glNormal3d(0, -1, 0);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glVertex3d(x1, y0, z0);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glNormal3d(-1, 0, 0);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glNormal3d(1, 0, 0); 
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glVertex3d(x1, y0, z0);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glNormal3d(0, 0, 1); 
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glNormal3d(0, 0, -1);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glVertex3d(x1, y0, z0);
				Gl.glEnd();
			Gl.glPopMatrix();
			Gl.glDisable(Gl.GL_LIGHTING);
		}


		/// <summary>
		/// Same box as the six-bound Draw, but a colour is set before each face, with the top face
		/// and both z faces sharing one value.
		/// </summary>
		public void Draw1(double x0, double x1, double y0, double y1, double z0, double z1){
			Gl.glEnable(Gl.GL_LIGHTING);
			Gl.glPushMatrix();
				Gl.glBegin(Gl.GL_QUADS);
					Gl.glNormal3d(0, 1, 0);
					Gl.glColor3d(0.8, 0.0, 0.7); 
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glNormal3d(0, -1, 0);
					Gl.glColor3d(0.8, 0.5, 0.1); 
					Gl.glVertex3d(x0, y0, z0);
					Gl.glVertex3d(x1, y0, z0);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glColor3d(0.2, 0.8, 0.7); 
					Gl.glNormal3d(-1, 0, 0);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x0, y0, z0);
					Gl.glColor3d(0.8, 0.0, 0.2); 
					Gl.glNormal3d(1, 0, 0); 
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glVertex3d(x1, y0, z0);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glColor3d(0.8, 0.0, 0.7); 
					Gl.glNormal3d(0, 0, 1); 
					Gl.glVertex3d(x1, y1, z1);
					Gl.glVertex3d(x0, y1, z1);
					Gl.glVertex3d(x0, y0, z1);
					Gl.glVertex3d(x1, y0, z1);
					Gl.glNormal3d(0, 0, -1);
					Gl.glColor3d(0.8, 0.0, 0.7); 
					Gl.glVertex3d(x0, y0, z0);
					Gl.glVertex3d(x0, y1, z0);
					Gl.glVertex3d(x1, y1, z0);
					Gl.glVertex3d(x1, y0, z0);
				Gl.glEnd();
			Gl.glPopMatrix();
			Gl.glDisable(Gl.GL_LIGHTING);
		}

	
		/// <summary>
		/// The box spans from the origin to (l, h, b) and is tilted 25 degrees about (1, -1, 0);
		/// for example Draw(2, 1, 0.5) covers x 0..2, y 0..1 and z 0..0.5 before the tilt.
		/// </summary>
		public void Draw(double l, double h, double b){//lenght,heigh,breadth
			Gl.glEnable(Gl.GL_LIGHTING);
			Gl.glPushMatrix();
				Gl.glRotated(25, 1, -1, 0);
				Gl.glBegin(Gl.GL_QUADS);
					Gl.glNormal3d(0, 0, 1); 	
					Gl.glVertex3d(0, 0, b);
					Gl.glVertex3d(l, 0, b);
					Gl.glVertex3d(l, h, b);
					Gl.glVertex3d(0, h, b);
					Gl.glNormal3d(0, 0, -1);
					Gl.glVertex3d(0, 0, 0);
					Gl.glVertex3d(0, h, 0);
					Gl.glVertex3d(l, h, 0);
					Gl.glVertex3d(l, 0, 0);
					Gl.glNormal3d(1, 0, 0); 
					Gl.glVertex3d(l, 0, b);
					Gl.glVertex3d(l, 0, 0);
					Gl.glVertex3d(l, h, 0);
					Gl.glVertex3d(l, h, b);
					Gl.glNormal3d(-1, 0, 0);
					Gl.glVertex3d(0, 0, 0);
					Gl.glVertex3d(0, 0, b);
					Gl.glVertex3d(0, h, b);
					Gl.glVertex3d(0, h, 0);
					Gl.glNormal3d(0, 1, 0);
					Gl.glVertex3d(0, h, 0);
					Gl.glVertex3d(0, h, b);
					Gl.glVertex3d(l, h, b);
					Gl.glVertex3d(l, h, 0);
					Gl.glNormal3d(0, -1, 0);
					Gl.glVertex3d(0, 0, 0);
					Gl.glVertex3d(l, 0, 0);
					Gl.glVertex3d(l, 0, b);
					Gl.glVertex3d(0, 0, b);
				Gl.glEnd();
			Gl.glPopMatrix();
			Gl.glDisable(Gl.GL_LIGHTING);
		}

		/// <summary>
		/// Scales the current matrix, so what is drawn after it is enlarged.
		/// </summary>
		public void Scale(double factor){
			// No push/pop surrounds this, so the scaling stays on the current matrix and
			// multiplies with later calls: Scale(2) followed by Scale(1.5) enlarges by 3.
			Gl.glScaled(factor,factor,factor);
		}

		public void Update(double diff){
			// Adds diff to the running phase, so a negative diff steps it back.
			initPhase += diff;
		}
	
	}
}
