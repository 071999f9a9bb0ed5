/*
 * Shows a nucleus view. initSim takes a group box, four labels and a track bar from the shared
 * control lists and fills them in as a title, a "Binding Energy" caption, a value of 0.0 and its
 * MeV unit. simulateAnimate draws four clusters of small spheres, each built from the same grid
 * points lying inside a ball of radius 0.4; two clusters are full size and two are shrunk by 1.5.
 * close leaves GL in smooth shading.
 */
namespace ModernPhysics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tao.OpenGl;
    public class Nucleus :ISim
    {
        GroupBox gb;
        Label lbl;
        TrackBar tb;
        System.Collections.IEnumerator iter;
        public double energy = 0;
        GLWorld glWorld;
        private string fileName = "nucleus.rtf";
        public Nucleus(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
            this.glWorld = glWorld;
        }

        public void initSim(List<ArrayList> lst)
        {
            // Controls are read strictly in list order, so the lists must hold at least one group
            // box, four labels and one track bar; running out makes Current throw.
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Nucleus";
            lbl.Visible = true;
            // Only the title label is brought in front of its siblings.
            lbl.BringToFront();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Binding Energy";
            lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.0";
            lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "MeV";
            lbl.Visible = true;
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            // The slider starts at 0, matching the "0.0" value label.
            tb.Value = 0;
            tb.Visible = true;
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
            Gl.glColor3d(0.9, 0.6, 0.1);
            Gl.glPushMatrix();
            Gl.glRotated(45, 1.0, 1.0, 0);
            double re = 0.16;
            double x, y, z;
            x = y = z = 0;
                    z = -0.4;
                    // The three nested loops step z, y and x by 0.1 from -0.4 to just under 0.4,
                    // visiting a cube of points around the origin.
                    while(z<0.4)
                    {
                        y = -0.4;
                        while(y<0.4)
                        {
                            x = -0.4;
                            while(x<0.4)
                            {
                                // Keeps points strictly inside radius 0.4, since re is the squared
                                // radius 0.16. For example, (0.3, 0.2, 0.1) gives 0.14 and is
                                // drawn, while (0.3, 0.3, 0) gives 0.18 and is skipped.
                                if((z*z) + y *y + x * x < re)
                                {
                                    Gl.glColor3d(0.9, 0.6, 0.1);
                                    // Each kept point becomes four spheres: two with first
                                    // argument 0.06 (orange, then red) at two offsets, and two
                                    // with 0.03 whose coordinates are divided by 1.5. Coordinates
                                    // are passed in z, y, x order.
                                    Sphere s1 = new Sphere(0.06, z - 4, y + 1, x);
                                    s1.Draw2();
                                    Gl.glColor3d(1, 0, 0.1);
                                    Sphere s2 = new Sphere(0.06, z + 0.4 - 4, y - 1, x);
                                    s2.Draw2();
                                    Gl.glColor3d(0.9, 0.6, 0.1);
                                    Sphere s3 = new Sphere(0.03, ( z- 4) / 1.5 + 0.6, y / 1.5 - 2, x / 1.5);
                                    s3.Draw2();
                                    Gl.glColor3d(0.9, 0.6, 0.1);
                                    Sphere s4 = new Sphere(0.03, (z - 4) / 1.5 + 0.7, y / 1.5 - 3, x / 1.5);
                                    s4.Draw2();
                                }
                                x += 0.1;
                            }
                            y += 0.1;
                        }
                        z += 0.1;
                    }
            Gl.glPopMatrix();
        }
        public void close()
        {
            // Sets smooth shading for whatever is drawn next, then collects generation 0.
            Gl.glShadeModel(Gl.GL_SMOOTH);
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
        public void renderScene()
        {
            drawDiagram();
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
