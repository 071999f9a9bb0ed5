/*
 * Draws flat arrow glyphs with immediate-mode OpenGL in the plane z = dz, each static method
 * shifting a fixed shape by (dx, dy, dz) in the current modelview space. The outline methods trace
 * a seven-point arrow as one line loop, while the filled methods split it into a quad shaft and a
 * triangle head. Every method changes global GL state (lighting, and for some blending and depth
 * writes) without saving it, so whatever the caller draws next inherits that state.
 */
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
	public class Arrow
	{

		/// <summary>
		/// The shaft runs from x = -0.4 to 0.3 with half-height 0.04, and the head runs from 0.3 to
		/// the tip at 0.45 with half-height 0.08; for example right(1, 0, 0) puts the tail at x =
		/// 0.6 and the tip at x = 1.45.
		/// </summary>
		public static void right(double dx, double dy, double dz)
		{
			// Lighting stays off after return, so lit objects drawn later need it enabled again.
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glColor3d(0.9, 0.9, 0.7);
			Gl.glBegin(Gl.GL_LINE_LOOP);
				Gl.glVertex3d(-0.4+dx, 0.04+dy, 0+dz);
				Gl.glVertex3d(0.3+dx, 0.04+dy, 0+dz);
				Gl.glVertex3d(0.3+dx,0.08+dy, 0+dz);
				Gl.glVertex3d(0.45+dx, 0+dy, 0+dz);
				Gl.glVertex3d(0.3+dx, -0.08+dy, 0+dz);
				Gl.glVertex3d(0.3+dx, -0.04+dy, 0+dz);
				Gl.glVertex3d(-0.4+dx, -0.04+dy, 0+dz);
			Gl.glEnd();
		}

		public static void filledRight(double dx, double dy, double dz)
		{
			Gl.glEnable(Gl.GL_BLEND);
			// Depth writes are off while the translucent arrow is drawn so it does not hide
			// geometry drawn after it; at the end depth writes are turned back on, blending off
			// and lighting on, whatever they were before.
			Gl.glDepthMask(Gl.GL_FALSE);
			// With alpha 0.7 each covered pixel becomes 0.7 of the arrow colour plus 0.3 of what
			// was already there.
			Gl.glBlendFunc(Gl.GL_SRC_ALPHA,Gl.GL_ONE_MINUS_SRC_ALPHA);
			Gl.glDisable(Gl.GL_LIGHTING);
			// The arrow outline is concave, so it is filled as a convex quad plus a convex
			// triangle, which GL_QUADS and GL_TRIANGLES fill correctly.
			Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.1, 0.9, 0.9, 0.7);
				Gl.glVertex3d(-0.4+dx, 0.04+dy, 0+dz);
				Gl.glVertex3d(0.3+dx, 0.04+dy, 0+dz);
				Gl.glVertex3d(0.3+dx, -0.04+dy, 0+dz);
				Gl.glVertex3d(-0.4+dx, -0.04+dy, 0+dz);
			Gl.glEnd();
			Gl.glBegin(Gl.GL_TRIANGLES);
				Gl.glColor4d(0.1, 0.9, 0.9, 0.7);
				Gl.glVertex3d(0.3+dx, 0.08+dy, 0+dz);
				Gl.glVertex3d(0.45+dx, 0+dy, 0+dz);
				Gl.glVertex3d(0.3+dx, -0.08+dy, 0+dz);
			Gl.glEnd();
			Gl.glDepthMask(Gl.GL_TRUE);
			Gl.glDisable(Gl.GL_BLEND);
			Gl.glEnable(Gl.GL_LIGHTING);
		}

		public static void left(double dx, double dy, double dz)
		{
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glColor3d(0.9, 0.9, 0.7);
			Gl.glBegin(Gl.GL_LINE_LOOP);
				Gl.glVertex3d(0.4+dx, 0.04+dy, 0+dz);
				Gl.glVertex3d(-0.3+dx, 0.04+dy, 0+dz);
				Gl.glVertex3d(-0.3+dx,0.08+dy, 0+dz);
				Gl.glVertex3d(-0.45+dx, 0+dy, 0+dz);
				Gl.glVertex3d(-0.3+dx, -0.08+dy, 0+dz);
				Gl.glVertex3d(-0.3+dx, -0.04+dy, 0+dz);
				Gl.glVertex3d(0.4+dx, -0.04+dy, 0+dz);
			Gl.glEnd();
		}

		public static void down(double dx, double dy, double dz)
		{
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glColor3d(0.9, 0.9, 0.7);
			Gl.glBegin(Gl.GL_LINE_LOOP);
				Gl.glVertex3d(0.04+dx, 0.4+dy, 0+dz);
				Gl.glVertex3d(0.04+dx, -0.3+dy, 0+dz);
				Gl.glVertex3d(0.08+dx, -0.3+dy, 0+dz);
				Gl.glVertex3d(0+dx, -0.45+dy, 0+dz);
				Gl.glVertex3d(-0.08+dx, -0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, -0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, 0.4+dy, 0+dz);
			Gl.glEnd();
		}

		public static void filledDown(double dx, double dy, double dz)
		{
			// Unlike filledRight and filledUp this draws opaque with no blending, and it leaves
			// lighting off.
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glColor3d(0.1, 0.6, 0.7);
			Gl.glBegin(Gl.GL_QUADS);
				Gl.glVertex3d(0.04+dx, 0.4+dy, 0+dz);
				Gl.glVertex3d(0.04+dx, -0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, -0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, 0.4+dy, 0+dz);
			Gl.glEnd();
			Gl.glBegin(Gl.GL_TRIANGLES);
				Gl.glVertex3d(0.08+dx, -0.3+dy,0+dz);
				Gl.glVertex3d(0+dx, -0.45+dy, 0+dz);
				Gl.glVertex3d(-0.08+dx, -0.3+dy, 0+dz);
			Gl.glEnd();
		}
		public static void up(double dx, double dy, double dz)
		{
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glColor3d(0.9, 0.9, 0.7);
			Gl.glBegin(Gl.GL_LINE_LOOP);
				Gl.glVertex3d(0.04+dx, -0.4+dy, 0+dz);
				Gl.glVertex3d(0.04+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(0.08+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(0+dx, 0.45+dy, 0+dz);
				Gl.glVertex3d(-0.08+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, -0.4+dy, 0+dz);
			Gl.glEnd();
		}
		public static void filledUp(double dx, double dy, double dz)
		{
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glEnable(Gl.GL_BLEND);
			Gl.glDepthMask(Gl.GL_FALSE);
			Gl.glBlendFunc(Gl.GL_SRC_ALPHA,Gl.GL_ONE_MINUS_SRC_ALPHA);
			Gl.glDisable(Gl.GL_LIGHTING);
			Gl.glBegin(Gl.GL_QUADS);
				Gl.glColor4d(0.1, 0.9, 0.9, 0.7);
				Gl.glVertex3d(0.04+dx, -0.4+dy, 0+dz);
				Gl.glVertex3d(0.04+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(-0.04+dx, -0.4+dy, 0+dz);
			Gl.glEnd();
			Gl.glBegin(Gl.GL_TRIANGLES);
				Gl.glColor4d(0.1, 0.9, 0.9, 0.7);
				Gl.glVertex3d(0.08+dx, 0.3+dy, 0+dz);
				Gl.glVertex3d(0+dx, 0.45+dy, 0+dz);
				Gl.glVertex3d(-0.08+dx, 0.3+dy, 0+dz);
			Gl.glEnd();
			Gl.glDepthMask(Gl.GL_TRUE);
			Gl.glDisable(Gl.GL_BLEND);
			Gl.glEnable(Gl.GL_LIGHTING);
		}            
	
	}
}
