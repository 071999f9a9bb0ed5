/*
 * Draws animated waves as OpenGL line strips, each vertex computed from a formula that reads the
 * static initPhase. Update advances initPhase by the frame step, so every Photon instance shares
 * one phase and they all move together; reset and Update(0) set it back to 0. Most methods shift
 * the curve sideways by initPhase and also feed it into the sine or cosine, so the wave slides and
 * ripples at once, and several wrap initPhase to 0 after drawing once it passes a threshold. Every
 * method but spring turns lighting off around its strip and back on after it, leaving lighting
 * enabled.
 */
using System;
using Tao.OpenGl;
using Microsoft.VisualBasic;


namespace ModernPhysics
{
    class Photon: IDrawable
    {
        Point3D pt = new Point3D();
        public Photon()
        {

            pt.x = 0.0;
            pt.y = 0.0;
            pt.z = 0.0;
        }
        /// <summary>
        /// Static, so one phase drives all photons; Sphere keeps its own separate static phase.
        /// </summary>
        public static  double initPhase = 0.0;
        public void reset()
        {
            initPhase = 0;

        }
        public void Draw()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // 12 * 3.142 with step 0.85 gives 45 vertices, i = 0 to 37.4; x spans i/100, so 0 to
            // 0.374 plus initPhase, and y is a cosine of height 1/15, about 0.067.
            for (double i = 0.0; i < 12 * 3.142; i += 0.85)
            {
                Gl.glVertex3d((i / 100) + initPhase, Math.Cos(i + initPhase * 40) / 15, 0.0);
             
            }
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING); 

            // Wraps the phase after drawing, so the next frame starts the wave back at x = 0.
            if (initPhase > 5) initPhase = 0;


        }
        public void spring()
        {
            
            // The coil is an ellipse with half-widths a in x and b in y, stepped along z from
            // -0.8.
            double a = 0.11;
            double b = 0.2;
            double z = 0.0;
            

            Gl.glPushMatrix();
            Gl.glTranslated(0.0, 0.0, 0.0);
            Gl.glRotated(15, 0.0, 1.0, 0.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // Each pass restarts z at 0 and grows it by j per vertex, so later passes stretch the
            // coil farther along z; all passes share one line strip, so the end of one pass is
            // joined to the start of the next.
            for (double j = 0.001; j <= .006; j = j +0.001)
            {
                z = 0.0;
                // Step 0.1 gives about 943 vertices per pass.
                for (double i = 0.0; i < 94.24779; i = i + 0.1)
                {
                   
                    Gl.glVertex3d((a * Math.Cos(i)), b * Math.Sin(i), z - 0.8);
                    z = z + j;
                }
            }
            
            Gl.glEnd();
            Gl.glPopMatrix();
        }
        public void Drawr(double amp, double n)
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // Gives 58 vertices, x = 0 to 1.425; the height factor sqrt(2/width)/width is about
            // 0.825, so the peak is near 0.825 * amp. Drawr moves the curve and its phase the
            // opposite way to Draw(amp, n), which uses the same formula with +initPhase.
            double width = 1.432;
            for (double x = 0; x<width; x += .025)
            {
                Gl.glVertex3d(x-initPhase, amp * (Math.Sqrt(2/width ) *  (Math.Sin(n * 3.142 * x- (initPhase) * 40 ) / width)), 0.0);
            }
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING);

           
        }

        public void Draw(double angle)
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glPushMatrix();
            // Rotates about z by angle degrees, inside push/pop so the rotation does not carry
            // into later drawing.
            Gl.glRotated(angle, 0.0, 0.0, 1.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (double i = 0.0; i < 12 * 3.142; i += 0.85)
            {
                Gl.glVertex3d((i / 100) + initPhase, Math.Cos(i + initPhase * 40) / 15, 0.0);
              
            }
            Gl.glEnd();
          
            Gl.glPopMatrix();
            Gl.glEnable(Gl.GL_LIGHTING);
            
            if (initPhase > 4.9) initPhase = 0;

        }
        public void Draw(double amp, double n)
        {
           
            Gl.glDisable(Gl.GL_LIGHTING);
           
            Gl.glBegin(Gl.GL_LINE_STRIP);
            double width = 1.432;
            for (double x = 0; x < width; x += .025)
            {
                Gl.glVertex3d(x+ (initPhase), amp * (Math.Sqrt(2/width) *  (Math.Sin(n * 3.142 * x + (initPhase) * 40) / width)), 0.0);

                
            }
            Gl.glEnd();
            
            
            Gl.glEnable(Gl.GL_LIGHTING);
               
        }
        //this draws the photon with specific phase, wavelength, and amplitude
        public void Draw(double angle, double n, double amp, double wavelength)
        {
           
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glPushMatrix();
            Gl.glRotated(angle, 0, 0, 1);

            Gl.glBegin(Gl.GL_LINE_STRIP);
            double width = 1.142;
            for (double x = 0; x < width; x += .025)
            {
                // Checked on every vertex, but only the first can trip it, so a phase above 4
                // draws the whole strip from phase 0.
                if (initPhase > 4)
                    initPhase = 0;
                // Here initPhase enters the sine without the factor 40 and the whole argument is
                // divided by wavelength; wavelength 2 doubles the period compared with 1.
                Gl.glVertex3d(x + initPhase, (amp * (Math.Sin((n * 3.142 * x + (initPhase) ) / wavelength) )), 0.0);


            }
            Gl.glEnd();
            Gl.glPopMatrix();

            Gl.glEnable(Gl.GL_LIGHTING);


        }
        public void Drawdamp(double width, double amp)
        {

            Gl.glDisable(Gl.GL_LIGHTING);

            Gl.glBegin(Gl.GL_LINE_STRIP);

            // White is set inside the strip and stays the current colour after it.
            Gl.glColor3d(1, 1, 1);
            
    
            for (double x = 0; x < width; x += .025)
            {
                // The envelope exp(-x/2) depends on x only, so it stays fixed while the phase term
                // moves the wave inside it; at x = 2 it is e^-1, about 0.37. Unlike the other
                // curves, x is not shifted by initPhase.
                Gl.glVertex3d(x, amp * Math.Sin( ((12.568) * x + initPhase * 10) / width) * Math.Exp(-              (x/2)), 0.0);

            }
            Gl.glEnd();

            Gl.glEnable(Gl.GL_LIGHTING);
        }
        public void Draw1()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            double width = 1.134;
            for (double i = 0.0; i < width; i += .025)
            {
                
                // No phase term, so this curve is static; the argument reaches about 31.2 at the
                // last vertex, close to five full cycles.
                Gl.glVertex3d(i, 0.3 * Math.Sin((10 * 3.142) * i / width), 0.0);
            }
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING);
            

           
            if (initPhase > 4.9) initPhase = 0;

        }

        public void Draw22()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (double i = 0.0; i < 12 * 3.142; i += 0.85)
            {
                // Same layout as Draw() but the cosine ignores the phase, so the wave only slides;
                // Draw22, Draw33 and Draw44 differ only in their y offsets of -0.3, +0.3 and +0.6.
                Gl.glVertex3d((i / 100) + initPhase, Math.Cos(i) / 15 - 0.3, 0.0);
               
            }
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING); 
           
            if (initPhase > 4.9) initPhase = 0;


        }
        public void Draw33()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (double i = 0.0; i < 12 * 3.142; i += 0.85)
            {
                Gl.glVertex3d((i / 100) + initPhase, Math.Cos(i) / 15 + 0.3, 0.0);
     
            }
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING);
            

            
            if (initPhase > 4.9) initPhase = 0;

        }
        public void Draw44()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (double i = 0.0; i < 12 * 3.142; i += 0.85)
            {
                Gl.glVertex3d((i / 100) + initPhase, Math.Cos(i) / 15 + 0.6, 0.0);
               
            }
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING);
            

           
            if (initPhase > 4.9) initPhase = 0;


        }
        public void Update(double diff)
        {
            initPhase += diff;
            // A zero step resets the shared phase rather than leaving it unchanged.
            if (diff == 0) initPhase = 0;

        }
    }
}
