/*
 * Static helpers that draw small glyphs as GL line primitives offset by (x, y) or (dx, dy): an
 * angstrom symbol made of three strokes and a closed loop, an equals sign and a not-equal sign.
 */
using Tao.OpenGl;
using Microsoft.VisualBasic;

namespace ModernPhysics
{
    public class Symbol
    {
        /// <summary>
        /// Twelve (x, y) pairs read in order by DrawAngstrom to place the vertices of its loop.
        /// </summary>
        private static double[,] cosSineValues = 
         { 	{ 1.000000000, 0.000000000 }, 
		    { 0.865323942, 0.501213005 },
		    { 0.499304898, 0.866426349 },
		    { -0.000203673, 0.999999979 },
		    { -0.499657792	, 0.866222887 },
		    { -0.865528037, 0.500860476 },
		    { -0.999998732, 0.001592653 },
		    { -0.867119038, -0.498100968 },
		    { -0.502414439, -0.864626932 },
		    { -0.003388974, -0.999994257 },
		    { 0.496542536, -0.868012391 },
		    { 0.863723037, -0.503966780 } };
                                                    
         public static void DrawAngstrom(double x, double y)
        {
            // Strokes are drawn 2 wide, then the width goes back to 1 for the loop and stays 1
            // afterwards.
            Gl.glLineWidth(2f);
            Gl.glBegin(Gl.GL_LINES);
            Gl.glVertex2d(0.00 + x, 0.000 + y);
            Gl.glVertex2d(0.06 + x, 0.150 + y);
            Gl.glVertex2d(0.06 + x, 0.150 + y);
            Gl.glVertex2d(0.12 + x, 0.000 + y);
            Gl.glVertex2d(0.03 + x, 0.065 + y);
            Gl.glVertex2d(0.095 + x, 0.065 + y);
            Gl.glEnd();
            Gl.glLineWidth(1f);
            Gl.glBegin(Gl.GL_LINE_LOOP);
            for (int i = 0; i < 12; i++)
            {
                // Each pair is divided by 35 and shifted to (x + 0.13, y + 0.15), level with the
                // top of the strokes.
                Gl.glVertex2d((cosSineValues[i, 0]) / 35.0 + x + 0.13, (cosSineValues[i, 1] / 35.0) + y + 0.150);
            }


            Gl.glEnd();

        }
         public static void drawEqual(double dx, double dy)
        {
         
                 
            Gl.glBegin(Gl.GL_LINES);

            
            // Colour is set inside the line batch and remains current after it.
            Gl.glColor3d(1.0,.7529,.50196);
            Gl.glVertex3d(-0.1 +dx,.020+dy,0.0);
            Gl.glVertex3d(.1+dx,.020+dy,0.0);
            Gl.glVertex3d(-.1+dx, -.020+dy,0.0);
            Gl.glVertex3d(.1+dx, -.020+dy,0.0);
            
           
            Gl.glEnd();
        }
        public static void drawNotEqual(double dx, double dy)
        {
          
            Gl.glBegin(Gl.GL_LINES);

        
            Gl.glColor3d(1.0, .7529, .50196);
            Gl.glColor3d(1.0, .7529, .50196);
            Gl.glVertex3d(-0.1 + dx, .020 + dy, 0.0);
            Gl.glVertex3d(.1 + dx, .020 + dy, 0.0);
            Gl.glVertex3d(-.11 + dx, -.020 + dy, 0.0);
            Gl.glVertex3d(.1 + dx, -.020 + dy, 0.0);
            // Diagonal from upper right to lower left that crosses both bars.
            Gl.glVertex3d(.06 + dx, .1 + dy, 0.0);
            Gl.glVertex3d(-.05 + dx, -.11 + dy, 0.0);
            Gl.glEnd();
          
        }
    }
}
