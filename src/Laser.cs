/*
 * Draws a laser scene in OpenGL: a fixed white line diagram, a red cylinder wrapped in a glowing
 * helix, a row of seventeen small spheres and, while the shared DataExchange.buttonFlag is 1, a
 * photon. initSim takes the first button from the shared control lists, labels it, and shows the
 * shared diagram label, which close hides again. The constructor and initGLWorld both size the
 * view to WindowWorld's screen and initialise GL. Each simulateAnimate call clears the colour and
 * depth buffers and redraws everything, so nothing drawn carries over between calls.
 */
namespace ModernPhysics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    using System.Windows.Forms;
    using Tao.OpenGl;
    public class Laser :ISim
    {

        public TrackBar tb;
        public Label lbl;
        public Button btn1;
        public System.Collections.IEnumerator iter; 
        public static double inc = 0.05;
        /// <summary>
        /// Static, so one value is shared by every instance; simulateAnimate draws the photon only
        /// while this is below 5 and sets it back to 0 once it rises above 5.
        /// </summary>
        public static double ince = 0.05;
        private string fileName = "laser.rtf";
        Graph graph = new Graph();
        public static double m = 0;
        public int graphID = 1;
        /// <summary>
        /// Does the same view and GL setup as initGLWorld.
        /// </summary>
        public Laser(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        public void initSim(List<ArrayList> lst)
        {
            // Only the first button in the list is used; if the list is empty, MoveNext returns
            // false and reading Current throws InvalidOperationException.
            iter = lst[Ctrl.BUTTON].GetEnumerator();
            iter.MoveNext();
            btn1 = (Button)iter.Current;
            btn1.Text = "Intensity";
            btn1.SetBounds(841, 439, 139, 26);
            btn1.Visible = true;


            DataExchange.circuitLabel1.Text = "Experiment Diagram";
            DataExchange.circuitLabel1.Visible = true;
            // Copies the default graph and grid RGB components into the shared DataExchange
            // arrays, so colours left by a simulation that ran earlier do not carry over.
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
        }

        public void initGLWorld(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        } 
        public void simulateAnimate()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glLineWidth(1f);
            Photon p;
            // The photon needs both buttonFlag equal to 1 and ince below 5; when ince is exactly
            // 5, nothing is drawn and nothing is reset.
            if (DataExchange.buttonFlag == 1)
            {
                if (ince < 5)
                {
                    
                    Gl.glPushMatrix();
                    Gl.glTranslated(2.0, -2.5, 0.5);
                    p = new Photon();
                    p.Draw();
                    p.Update(0.2);
                    Gl.glPopMatrix();
                }
                // Once ince is above 5 it wraps back to 0, so the photon is drawn again on the
                // next call.
                if(ince>5)
                {
                    ince = 0;
                }
            }
            // With lighting off, glColor3d sets the line colour directly. GL_LINES takes vertices
            // in pairs, so these six give three segments, each two units long, at heights 0, 2.9
            // and 3.9 before the (-5, -3) shift.
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glPushMatrix();
            Gl.glTranslated(-5.0, -3.0, 0.0);
            Gl.glLineWidth(2);
            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3d(1.0, 1.0, 1.0);
            Gl.glVertex3d(1.0, 0.0, 0.0);
            Gl.glVertex3d(3.0, 0.0, 0.0);
            Gl.glVertex3d(2.5, 2.9, 0.0);
            Gl.glVertex3d(4.5, 2.9, 0.0);
            Gl.glVertex3d(1.0, 3.9, 0.0);
            Gl.glVertex3d(3.0, 3.9, 0.0);
            Gl.glEnd();
            Gl.glPopMatrix();

            Gl.glEnable(Gl.GL_LIGHTING);

            Gl.glPushMatrix();
            Gl.glTranslated(1.0, -2.5, 0.0);
            Gl.glRotated(15.0, 0.0, 1.0, 0.0);
            Gl.glColor3d(1.5, 0.2, 0.3);
            // A new quadric is made on every call; the finally block frees it even if a GLU call
            // throws.
            Glu.GLUquadric b1 = Glu.gluNewQuadric();
            try
            {
                Glu.gluQuadricDrawStyle(b1, Glu.GLU_FILL);
                Glu.gluQuadricNormals(b1, Glu.GLU_SMOOTH);
                Glu.gluCylinder(b1, 0.15, 0.15, 8, 20, 20);
            }
            finally
            {
                Glu.gluDeleteQuadric(b1);
            }
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // The helix radius of 0.2 sits just outside the cylinder's 0.15. val runs about 1257
            // steps of 0.1, roughly twenty turns of cos/sin, and z gains 0.005 per step, so the
            // curve climbs from 0.8 to about 7.1 along the cylinder, which is 8 long.
            double r = 0.2;
            double z = 0;
            float[] t = { 0.5f, 0.5f, 0.5f, 1f };
            // The grey emission makes the helix glow whatever the light direction.
            Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, t);
            for (double val = 0.0; val < 125.66372; val += 0.1)
            {
                Gl.glVertex3d(r * Math.Cos(val), r * Math.Sin(val), z + 0.8);
                z += 0.005;
            }
            Gl.glEnd();
            Gl.glPopMatrix();
            
            // GL keeps material emission after glPopMatrix, so it is turned down here to keep
            // later lit drawing from glowing like the helix.
            t[0] = 0.01f;
            t[1] = 0.01f;
            t[2] = 0.01f;
            Gl.glMaterialfv(Gl.GL_FRONT, Gl.GL_EMISSION, t);
            
            Gl.glPushMatrix();
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(1.0, 0.0, 0.5);
            // All seventeen spheres are built with the same arguments. In each Drawmoveup call the
            // second argument is 0.1 lower and the last 0.2 lower than in the call before: s1 uses
            // -2.1 and 15.0, s2 uses -2.2 and 14.8, down to s17 with -3.7 and 11.8.
            Sphere s1, s2, s3, s4, s5, s6, s7, s8, s9, s10,s11,s12,s13,s14,s15,s16,s17;
            s1 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s2 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s3 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s4 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s5 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s6 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s7 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s8 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s9 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s10 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s11 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s12 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s13 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s14 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s15 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s16 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s17 = new Sphere(0.035, 0.0, 0.0, 0.0);
            s1.Drawmoveup(0.035, -2.1, -3.0, 0, 4.2, 15.0);
            s1.Update(0.2);
            s2.Drawmoveup(0.035, -2.2, -3.0, 0, 4.2, 14.8);
            s2.Update(0.2);
            s3.Drawmoveup(0.035, -2.3, -3.0, 0, 4.2, 14.6);
            s3.Update(0.2);
            s4.Drawmoveup(0.035, -2.4, -3.0, 0, 4.2, 14.4);
            s4.Update(0.2);
            s5.Drawmoveup(0.035, -2.5, -3.0, 0, 4.2, 14.2);
            s5.Update(0.2);
            s6.Drawmoveup(0.035, -2.6, -3.0, 0, 4.2, 14.0);
            s6.Update(0.2);
            s7.Drawmoveup(0.035, -2.7, -3.0, 0, 4.2,13.8);
            s7.Update(0.2);
            s8.Drawmoveup(0.035, -2.8, -3.0, 0, 4.2, 13.6);
            s8.Update(0.2);
            s9.Drawmoveup(0.035, -2.9, -3.0, 0, 4.2, 13.4);
            s9.Update(0.2);
            s10.Drawmoveup(0.035, -3.0, -3.0, 0, 4.2, 13.2);
            s10.Update(0.2);
            s11.Drawmoveup(0.035, -3.1, -3.0, 0, 4.2, 13.0);
            s11.Update(0.2);
            s12.Drawmoveup(0.035, -3.2, -3.0, 0, 4.2, 12.8);
            s12.Update(0.2);
            s13.Drawmoveup(0.035, -3.3, -3.0, 0, 4.2, 12.6);
            s13.Update(0.2);
            s14.Drawmoveup(0.035, -3.4, -3.0, 0, 4.2, 12.4);
            s14.Update(0.2);
            s15.Drawmoveup(0.035, -3.5, -3.0, 0, 4.2, 12.2);
            s15.Update(0.2);
            s16.Drawmoveup(0.035, -3.6, -3.0, 0, 4.2, 12.0);
            s16.Update(0.2);
            s17.Drawmoveup(0.035, -3.7, -3.0, 0, 4.2, 11.8);
            s17.Update(0.2);
            Gl.glPopMatrix(); 
            // Leaves the point size at 1 for whatever is drawn next.
            Gl.glPointSize(1);
            }
        public void close()
        {
            // Hides the label that initSim made visible; GC.Collect(0) collects only generation 0.
            DataExchange.circuitLabel1.Hide();
            GC.Collect(0);
        }
        public void drawDiagram()
        {
        }

        public void initGraph()
        {

        }

        public void drawGraph()
        {
        }
        public void calculate()
        {
        }
        /// <summary>
        /// Draws the diagram, then the shared window borders through WindowWorld.
        /// </summary>
        public void renderScene()
        {

            drawDiagram();
            drawBorders();
        }

        public void drawBorders()
        {
            WindowWorld.drawBorders();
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

        public void resetValues()
        {
        }
    }
}
