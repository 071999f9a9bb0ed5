/*
 * Draws axis-aligned boxes as six GL_QUADS faces, each preceded by its outward normal, either as a
 * fixed unit cube from the origin to (1,1,1) or between given bounds. The bounded box turns
 * lighting on with a grey ambient material and turns it off again at the end. Scale multiplies the
 * current matrix, so it must be called before the Draw it should enlarge, and it also affects
 * everything drawn after it until the matrix is restored.
 */
using Tao.OpenGl;
using Microsoft.VisualBasic;

namespace ModernPhysics
{
     /// <summary>
        /// Draws solid cubes.
        /// </summary>
    public class SolidCube : IDrawable
    {
       public double initPhase = 0;

        /// <summary>
        /// Draws a unit cube
        /// </summary>
        public void Draw()
        {
            // Colour is set before glBegin and applies to every vertex of the cube; it stays
            // current afterwards.
            Gl.glColor3d(0.8, 0.8, 0.2);
            Gl.glBegin(Gl.GL_QUADS);
            // Faces in order: top (y=1), bottom (y=0), left (x=0), right (x=1), front (z=1), back
            // (z=0).
            Gl.glNormal3d(0, 1, 0);
            Gl.glVertex3d(0, 1, 0);
            Gl.glVertex3d(0, 1, 1);
            Gl.glVertex3d(1, 1, 1);
            Gl.glVertex3d(1, 1, 0);
            Gl.glNormal3d(0, -1, 0);
            Gl.glVertex3d(0, 0, 0);
            Gl.glVertex3d(1, 0, 0);
            Gl.glVertex3d(1, 0, 1);
            Gl.glVertex3d(0, 0, 1);
            Gl.glNormal3d(-1, 0, 0);
            Gl.glVertex3d(0, 0, 1);
            Gl.glVertex3d(0, 1, 1);
            Gl.glVertex3d(0, 1, 0);
            Gl.glVertex3d(0, 0, 0);
            Gl.glNormal3d(1, 0, 0);
            Gl.glVertex3d(1, 1, 1);
            Gl.glVertex3d(1, 0, 1);
            Gl.glVertex3d(1, 0, 0);
            Gl.glVertex3d(1, 1, 0);
            Gl.glNormal3d(0, 0, 1);
            Gl.glVertex3d(1, 1, 1);
            Gl.glVertex3d(0, 1, 1);
            Gl.glVertex3d(0, 0, 1);
            Gl.glVertex3d(1, 0, 1);
            Gl.glNormal3d(0, 0, -1);
            Gl.glVertex3d(0, 0, 0);
            Gl.glVertex3d(0, 1, 0);
            Gl.glVertex3d(1, 1, 0);
            Gl.glVertex3d(1, 0, 0);
            Gl.glEnd();
        }
        /// <summary>
        /// Each face has a unit normal along an axis, whatever the bounds.
        /// </summary>
        public void Draw(double x0, double x1, double y0, double y1, double z0, double z1)
        {
            // RGBA grey ambient term with alpha 1.
            float[] aluminium = { 0.6f, 0.6f, 0.6f, 1.0f };
            // Lighting is enabled for this box whatever the state before, and disabled after it,
            // so callers that want lighting on afterwards must enable it again.
            Gl.glEnable(Gl.GL_LIGHTING); // Enable lighting
            // Only the front face ambient is set; the material stays in effect for later lit
            // drawing.
            Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_AMBIENT, aluminium);
            Gl.glBegin(Gl.GL_QUADS);
            // Same face order as the unit cube, with 0 mapped to the lower bound and 1 to the
            // upper; x0 = -1 and x1 = 2 give a box 3 wide.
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
             Gl.glDisable(Gl.GL_LIGHTING); // Disable lighting
        }
        /// <summary>
        /// Enlarges an object by scale factor
        /// </summary>
        /// <param name="factor">Multiplies the magnitude of vertices by the value of factor</param>
        public void Scale(double factor)
        {
            // Scales the current matrix, so what is drawn after it is enlarged.
            Gl.glScaled(factor, factor, factor);
        }

        public void Update(double diff)
        {
            // Adds diff even when it is 0, so unlike Photon.Update a zero step does not reset this
            // per-instance phase.
            initPhase += diff;
        }
    }
}
