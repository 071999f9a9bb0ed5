/*
 * Animates neutron-induced fission frame by frame. simulateAnimate draws a nucleus and an incoming
 * neutron; only when speed lies strictly between 2000 and 4000 does it split the nucleus, release
 * neutrons and draw three gamma photons. The static count is the animation clock: several blocks
 * in one frame each add 0.05 to it, and its value decides which phase is drawn. incre spreads the
 * fragments apart, while gate alternates whether a third neutron appears and toggles
 * DataExchange.label8 and label9. initSim takes over shared controls by position, and resetValues
 * sets speed back to 500.
 */
using System;
using System.Collections.Generic;
using Tao.Platform.Windows;
using System.Windows.Forms;
using Tao.OpenGl;
using System.Collections;

namespace ModernPhysics
{
    public class Fission : ISim
    {
        private string fileName = "fission.rtf";
        private Graph graph = new Graph();
        /// <summary>
        /// Read every frame to choose the branch; the default of 500 lies outside the fission
        /// window, so no split is drawn until speed changes.
        /// </summary>
        public double speed = 500;
        /// <summary>
        /// These fields are static, so their values outlast one instance, and close does not reset
        /// count or incre.
        /// </summary>
        public static double count;
        public static double incre;
        public static double nu;
        public static double phase;
        /// <summary>
        /// Counts completed fission cycles; its parity decides whether the third neutron and label8
        /// (even) or label9 (odd) are shown.
        /// </summary>
        public int gate;
        private Sphere sp = new Sphere(0.1, 0, 0.0, 0.0);
        private Sphere incomingNeutron = new Sphere(0.1, -5.0, -0.5, 0.0);
        private Sphere neutron1 = new Sphere(0.1, 0.0, 0, 0.0);
        private Sphere neutron2 = new Sphere(0.1, 0.0, 0, 0.0);
        private Sphere neutron3 = new Sphere(0.1, 0.0, 0, 0.0);
        private Sphere nuc = new Sphere(0.16, 0.0, 0, 0.0);
        /// <summary>
        /// One photon object is drawn three times per frame with different arguments and advanced
        /// by Update after each draw; it is reset at the end of a cycle.
        /// </summary>
        Photon gamma = new Photon();

        //  GUI elements
        private GroupBox gb;
        private Label lbl;
        private TrackBar tb;
        private IEnumerator iter;
        private List<ArrayList> lst;

        public int graphID = 1;

        //------------------------------------------ Constructor ----
        public Fission(GLWorld glWorld)
        {
            // Same setup as initGLWorld: the view is set to the full screen size before initGl.
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        //------------------------------------------ initializing ----------
        public void initSim(List<ArrayList> lst)
        {
            // Kept so resetValues can find the speed label and the track bar again.
            this.lst = lst;
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();

            //  Group Box
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;

            //  Label
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Fission";
            lbl.Visible = true;
            lbl.BringToFront();

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Velocity";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = speed.ToString();
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "m/sec";
            lbl.Visible = true;

            //  TrackBar
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            iter.Reset();

            //  Initialize Colors in FormColors
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
        }

        //------------------------------------------------------ initializing GLWorld ----
        public void initGLWorld(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        //------------------------------------------ Animate ----
        public void simulateAnimate()
        {
            // Colour and depth buffers are cleared here at the start of every frame.
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glEnable(Gl.GL_LIGHTING);

            // Draws the intact nucleus either outside the fission window or, inside it, until
            // count reaches 2.5.
            if (speed <= 2000 || speed >= 4000 || count < 2.5)
            {
                Gl.glPushMatrix();
                Gl.glTranslated(-2.0, -0.5, 0.0);
                nuc.DrawNucleus(0.1, 180);
                count += 0.05;
                Gl.glPopMatrix();
            }
            // Outside the fission window, once the neutron has reached the nucleus.
            if ((speed <= 2000 || speed >= 4000) && count > 2.49)
            {
                Gl.glPushMatrix();
                Gl.glTranslated(-2.0, -0.5, 0.0);
                nuc.DrawNucleus(0.1, 180);
                count += 0.05;
                Gl.glPopMatrix();

                // The neutron keeps moving past the nucleus at 0.1 + count, adding another 0.05
                // per frame.
                Gl.glPushMatrix();
                Gl.glTranslated(0.1 + count, 0.0, 0.0);
                incomingNeutron.Draw2();
                count += 0.05;
                Gl.glPopMatrix();
            }
            // Before the collision, count advances by 0.1 per frame at a speed such as 3000 (0.05
            // here and 0.05 in the first block).
            if (count < 2.5)
            {
                Gl.glPushMatrix();
                Gl.glTranslated(0.1 + count, 0.0, 0.0);
                incomingNeutron.Draw2();
                count += 0.05;
                Gl.glPopMatrix();
            }

            // Strict bounds: a speed of exactly 2000 or 4000 takes the else branch and never
            // splits.
            if (speed < 4000 && speed > 2000)
            {
                // Two fragments start at the nucleus position and move apart vertically by incre,
                // which grows by 0.05 per frame.
                if (count > 2.5 && count <= 3.9)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-2.0, -0.5 + incre, 0.0);
                    nuc.DrawNucleus(0.1, 80);
                    Gl.glPopMatrix();

                    Gl.glPushMatrix();
                    Gl.glTranslated(-2.0, -0.5 - incre, 0.0);
                    nuc.DrawNucleus(0.1, 80);
                    Gl.glPopMatrix();

                    count += 0.05;
                    incre += 0.05;
                }

                // This block overlaps the previous one for count from 2.9 to 3.9, when count gains
                // 0.1 per frame. At count 3.0 both neutrons are at x = -2.0, one at y = 0.2 and
                // one at -0.7, and then move right and apart.
                if (count > 2.9 && count <= 4.5)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-5.0 + count, -2.8 + count, 0.0);
                    Gl.glColor3d(0.9, 0.7, 0.3);
                    neutron1.Draw2();
                    Gl.glPopMatrix();

                    Gl.glPushMatrix();
                    Gl.glTranslated(-5.0 + count, 2.3 - count, 0.0);
                    Gl.glColor3d(0.9, 0.7, 0.3);
                    neutron2.Draw2();
                    Gl.glPopMatrix();

                    // gate starts at 0, so the first cycle shows the third neutron along y = -0.5
                    // and the next one hides it.
                    if (gate % 2 == 0)
                    {
                        Gl.glPushMatrix();
                        Gl.glTranslated(-5.0 + count, -0.5, 0.0);
                        Gl.glColor3d(0.9, 0.7, 0.0);
                        neutron3.Draw2();
                        Gl.glPopMatrix();
                        DataExchange.label8.Show();
                        DataExchange.label9.Hide();
                    }
                    else
                    {
                        DataExchange.label9.Show();
                        DataExchange.label8.Hide();
                    }
                    count += 0.05;
                    incre += 0.05;
                    nu += 0.08;

                    Gl.glPushMatrix();
                    Gl.glTranslated(-2.0, -0.5, 0.0);
                    Gl.glColor3d(1.0, 0.0, 0.0);
                    gamma.Draw(0.0);
                    gamma.Update(0.05);
                    Gl.glPopMatrix();

                    Gl.glPushMatrix();
                    Gl.glTranslated(-2.0, -0.5, 0.0);
                    Gl.glColor3d(1.0, 0.0, 1.0);
                    gamma.Draw(315.0);
                    gamma.Update(0.05);
                    Gl.glPopMatrix();

                    Gl.glPushMatrix();
                    Gl.glTranslated(-2.0, -0.5, 0.0);
                    Gl.glColor3d(0.0, 1.0, 1.0);
                    gamma.Draw(45.0);
                    gamma.Update(0.05);
                    Gl.glPopMatrix();
                }

                // The end of a cycle resets the clock, fragment offset and photon; gate++ flips
                // the neutron choice for the next cycle, and return skips the rest.
                if (count >= 4.5)
                {
                    count = 0;
                    incre = 0;
                    gamma.reset();
                    gate++;
                    return;
                }
            }
            else
            {
                // Outside the window, count wraps to 0 once it passes 4.5, which restarts the
                // approach of the incoming neutron.
                count += 0.05;
                if (count > 4.5)
                {
                    count = 0;
                }
            }
        }

        //------------------------------------------ close ----
        public void close()
        {
            // Hides the two labels that simulateAnimate toggles; the static counters keep their
            // values.
            DataExchange.label8.Hide();
            DataExchange.label9.Hide();
            GC.Collect(0);
        }

        public void drawDiagram()
        {}

        public void initGraph()
        {}

        //------------------------------------------------------ draw Graph ----
        public void drawGraph()
        {}

        //------------------------------------------ calculate values ----
        public void calculate()
        { }

        //------------------------------------------ render scene----
        public void renderScene()
        {
            // drawDiagram is empty, so all visible drawing happens in simulateAnimate.
            drawDiagram();
        }

        //------------------------------------------ draw Borders (not needed) ----
        public void drawBorders()
        {
            WindowWorld.drawBorders();
        }

        //------------------------------------------ show Input Values (not needed)----
        public void showValues()
        { }

        //------------------------------------------ read and set Values ()----
        public void readValues()
        { }

        public string getFileName()
        {
            return fileName;
        }

        public void resetValues()
        {
            // Requires initSim to have run, since tb and lst come from it.
            tb.Value = 0;

            iter = lst[Ctrl.LABEL].GetEnumerator();
            // Three MoveNext calls reach the third label, which initSim filled with the speed
            // value; speed is set first so the label shows 500.
            iter.MoveNext();
            iter.MoveNext();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            speed = 500;
            lbl.Text = speed.ToString();
        }
    }
}
