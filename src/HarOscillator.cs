/*
 * Draws a quantum harmonic oscillator panel with OpenGL and Windows Forms controls. initSim takes
 * its controls by position from shared lists, and simulateAnimate moves a grid of spheres back and
 * forth, driven by a static phase that grows by frequency times frequencyFactor each frame.
 * renderScene draws the borders and then drawDiagram, which draws a parabola, the energy levels up
 * to the selected quantum number, and that level's wave function or probability curve from
 * hard-coded Hermite polynomials. quantumNumber, frequency, tempSimenergy and xValues are shared
 * fields, and drawDiagram must fill them in its level loop before the curves use them.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Tao.OpenGl;
using System.Collections.Generic;

namespace ModernPhysics
{
    /// <summary>
    /// Methods talk to each other through public fields, not return values. quantumNumber, energy,
    /// tempSimenergy and xValues are overwritten on every drawDiagram or calculate call, so
    /// anything reading them between frames sees the values from the last call.
    /// </summary>
    public class HarOscillator : ISim
    {
        /// <summary>
        /// levels sizes the per-level arrays to 13 entries, indexes 0 to 12, which matches the
        /// clamp of quantumNumber to 12 in drawDiagram; raising that clamp needs a larger levels.
        /// </summary>
        public static int levels = 13, xDataNum = 501;
        /// <summary>
        /// frequency feeds both the level energies in drawDiagram and calculate and the animation
        /// step in simulateAnimate; readValues replaces it and resetValues puts back 1.0e12.
        /// </summary>
        public double energy, frequency = 1.0e12;
        public int quantumNumber;
        public NumericUpDown nud;
        public Label lbl;
        public IEnumerator iter;
        public TrackBar tb;
        public GroupBox gb;
        /// <summary>
        /// Entry n is refilled on every drawDiagram call with the half-width of level n where it
        /// meets the parabola, and each curve's x range is built around it.
        /// </summary>
        public double[] xValues = new double[levels];
        private double[] Hermite = new double[levels], limitsX = new double[levels];
        /// <summary>
        /// scaleFactor turns the energy, which showValues labels in joules, into drawing units, so
        /// tempSimenergy can be used directly as a height.
        /// </summary>
        public double scaleFactor = 1.0e20, psiAmp = 17275.985643681717;
        /// <summary>
        /// k is used both as the parabola coefficient (y = k*h*h/2) and in the turning-point
        /// formula xValues[n] = sqrt(2*E/k), so changing it keeps the level lines ending on the
        /// curve.
        /// </summary>
        public double k = 5.0;
        Sphere colorSphere = new Sphere();
        Sphere particle = new Sphere();
        public Sphere atom = new Sphere(0.08, 0.0, 0.0, 0.0);
        /// <summary>
        /// The per-frame phase step is frequency * frequencyFactor, which is 1.0e12 * 1.0e-13 = 0.1
        /// at the default frequency.
        /// </summary>
        public double frequencyFactor = 1.0e-13, tempSimenergy;
        /// <summary>
        /// x is the animation phase read by simulateAnimate. Because it is static, all instances
        /// share it, and neither close nor resetValues sets it back to zero. The curve loops in
        /// drawDiagram declare a local x that hides this field inside those loops.
        /// </summary>
        public static double x = 0;
        double psi = 0.0, y = 0.0;
        /// <summary>
        /// These are scratch values, recomputed at every vertex of the curve loops; no other method
        /// reads them.
        /// </summary>
        double hermitePoly0 = 0.0, hermitePoly1 = 0.0, hermitePoly2 = 0.0, hermitePoly3 = 0.0, hermitePoly4 = 0.0, hermitePoly5 = 0.0;
        double hermitePoly6 = 0.0, hermitePoly7 = 0.0, hermitePoly8 = 0.0, hermitePoly9 = 0.0, hermitePoly10 = 0.0;
        double limit, limitX;
        double diff;
        int fac;
        /// <summary>
        /// lst is stored by initSim and read again by resetValues, so resetValues needs initSim to
        /// have run first.
        /// </summary>
        List<ArrayList> lst;
        private String fileName = "HarOscillator.rtf";

        /// <summary>
        /// The constructor sets the view to the window size and initialises GL, the same two calls
        /// as initGLWorld.
        /// </summary>
        public HarOscillator(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        /// <summary>
        /// Controls are taken by position from each category list, so the order of items in those
        /// lists decides which control gets which role. The iter field is reused, with a fresh
        /// enumerator for each list.
        /// </summary>
        public void initSim(List<ArrayList> lst)
        {
            this.lst = lst;
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();

            // The first group box is shown, the second is skipped by the extra MoveNext, and the
            // third is shown.
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;
            iter.MoveNext();
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;

            iter = lst[Ctrl.NUMERICUPDOWN].GetEnumerator();
            iter.MoveNext();
            nud = (NumericUpDown)iter.Current;
            nud.Visible = true;
            nud.BringToFront();

            // The first four labels are set to the title, "Frequency", the default frequency text
            // and the unit; resetValues later counts to the third one by position.
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Harmonic Oscillator"; lbl.Visible = true;
            lbl.BringToFront();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Frequency"; lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "1.00000e+12"; lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Hz"; lbl.Visible = true;

            // The first track bar starts at 0, the same value resetValues puts back.
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0; tb.Visible = true;

            // The Checked state of these three boxes decides what drawDiagram draws: level lines,
            // wave function and probability curve.
            DataExchange.checkBox1.Text = "Energy Levels";
            DataExchange.checkBox1.SetBounds(20, 160, 125, 26);
            DataExchange.checkBox1.Visible = true;
            DataExchange.checkBox2.Text = "Wave Function";
            DataExchange.checkBox2.SetBounds(20, 200, 127, 26);
            DataExchange.checkBox2.Visible = true;
            DataExchange.checkBox3.Text = "Probability";
            DataExchange.checkBox3.SetBounds(20, 240, 125, 26);
            DataExchange.checkBox3.Visible = true;

            // This rewinds the track bar enumerator held in iter; the next use of iter starts over
            // from a new GetEnumerator.
            iter.Reset();

            // Graph and grid colours go back to their defaults, so colours changed by another
            // simulation do not carry over.
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
        }

        /// <summary>
        /// Same view and GL set-up as the constructor, for when the GL world has to be set up
        /// again.
        /// </summary>
        public void initGLWorld(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        /// <summary>
        /// Each call clears the buffers, draws one frame of the lattice animation and then advances
        /// the shared phase, so the motion speed follows frequency.
        /// </summary>
        public void simulateAnimate()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            // Six down arrows sit at y = 1.1, above the same six x positions as the sphere columns
            // below.
            Arrow.filledDown(0.75, 1.1, 0);
            Arrow.filledDown(1.5, 1.1, 0);
            Arrow.filledDown(2.25, 1.1, 0);
            Arrow.filledDown(3, 1.1, 0);
            Arrow.filledDown(3.75, 1.1, 0);
            Arrow.filledDown(4.5, 1.1, 0);
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.4, 0.949);
            // limit stays between -1 and 1, so each sphere moves at most 0.25 from its rest
            // position. With period 4*pi in x and a step of 0.1, one full swing takes about 126
            // frames at the default frequency.
            limit = Math.Sin(x / 2);

            #region Drawing the Particles
            // Thirty spheres are drawn: six columns at x = 0.75 to 4.5 in steps of 0.75, and five
            // rows at y = 0.5 down to -1.5. Columns alternate between -limit/4 and +limit/4, so
            // neighbouring pairs move in opposite directions. At limit = 1 the spheres at 0.75 and
            // 1.5 move to 0.5 and 1.75.
            Gl.glPushMatrix();
            Gl.glTranslated(1.5 + limit / 4.0, 0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(0.75 - limit / 4.0, 0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3 + limit / 4.0, 0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(2.25 - limit / 4.0, 0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(4.5 + limit / 4.0, 0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.75 - limit / 4.0, 0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(1.5 + limit / 4.0, 0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(0.75 - limit / 4.0, 0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.0 + limit / 4.0, 0.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(2.25 - limit / 4.0, 0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(4.5 + limit / 4.0, 0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.75 - limit / 4.0, 0.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(1.5 + limit / 4.0, -0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(0.75 - limit / 4.0, -0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.0 + limit / 4.0, -0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(2.25 - limit / 4.0, -0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(4.5 + limit / 4.0, -0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.75 - limit / 4.0, -0.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(1.5 + limit / 4.0, -1.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(0.75 - limit / 4.0, -1.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.0 + limit / 4.0, -1.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(2.25 - limit / 4.0, -1.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(4.5 + limit / 4.0, -1.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.75 - limit / 4.0, -1.0, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(1.5 + limit / 4.0, -1.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(0.75 - limit / 4.0, -1.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.0 + limit / 4.0, -1.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(2.25 - limit / 4.0, -1.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(4.5 + limit / 4.0, -1.5, 0);
            atom.Draw();
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(3.75 - limit / 4.0, -1.5, 0);
            atom.Draw();
            Gl.glPopMatrix();
            #endregion

            // The phase grows without bound and has no wrap-around; only sin(x/2) of it is used.
            x += frequency * frequencyFactor;
        }

        /// <summary>
        /// Hides the title labels and the three check boxes that initSim showed, then asks for two
        /// generation-0 garbage collections.
        /// </summary>
        public void close()
        {
            DataExchange.titleLabel1.Visible = false;
            DataExchange.titleLabel2.Visible = false;
            DataExchange.checkBox1.Visible = false;
            DataExchange.checkBox2.Visible = false;
            DataExchange.checkBox3.Visible = false;
            GC.Collect(0);
            GC.Collect(0);            
        }

        /// <summary>
        /// Reads the quantum number, draws the potential curve, then the level lines, then the
        /// probability curve and then the wave function on top. The curves use tempSimenergy and
        /// xValues, which only the level loop sets, so that loop must stay before them.
        /// </summary>
        public void drawDiagram()
        {
            #region Box and Spheres
            Gl.glEnable(Gl.GL_LIGHTING);

            // Three lit spheres at x = -3.70 act as colour keys. Their colours are close to those
            // of the level lines, the wave function and the probability curve, in the same
            // top-to-bottom order as the three check boxes.
            Gl.glColor3d(0.9, 0.7, 0.949);
            colorSphere.Draw(0.2, -3.70, 2.0, 0);

            Gl.glColor3d(1.0, 0.0, 0.0);
            colorSphere.Draw(0.2, -3.70, 1.55, 0);

            Gl.glColor3d(0.0, 1.0, 0.0);
            colorSphere.Draw(0.2, -3.70, 1.10, 0);
            Gl.glDisable(Gl.GL_LIGHTING);
            #endregion

            #region Value of Energy Level
            // quantumNumber comes from the up-down every frame, so a value stored by readValues is
            // replaced here. Values above 12 are clamped and written back. Only 0 to 10 have
            // curves below, so at 11 or 12 only level lines are drawn.
            quantumNumber = (int)DataExchange.upDown0.Value;
            if (quantumNumber > 12) { quantumNumber = 12; DataExchange.upDown0.Value = quantumNumber; }
            #endregion

            #region Drawing Curved Box
            // The parabola y = k*h*h/2 is drawn with its lowest point at (-1.8, -3.80). With k = 5
            // it rises to 5*1.45*1.45/2, about 5.26, at the edges.
            Gl.glPushMatrix();
            Gl.glTranslated(-1.8, -3.80, 0);
            Gl.glLineWidth(1.5f);
            Gl.glBegin(Gl.GL_LINE_STRIP);

            Gl.glColor3d(0.20, 0.65, 0.85);
            // Stepping by 0.001 gives about 2900 vertices; because the floating-point sum drifts,
            // the last point may fall just short of 1.45.
            for (double h = -1.45; h <= 1.45; h += 0.001)
            {
                y = (k*(h*h))/2;
                Gl.glVertex3d(h, y, 0);
            }

            Gl.glEnd();
            Gl.glPopMatrix();
            #endregion

            #region Energy Level
            // The loop always runs from 0 to quantumNumber, even when the level check box is off,
            // because it also computes xValues and leaves tempSimenergy at the selected level for
            // the curves.
            Gl.glPushMatrix();
            Gl.glTranslated(-1.8, 0, 0);
            for (int n = 0; n <= quantumNumber; n++)
            {
                // energy = (n + 0.5) * Constant.h * frequency, so neighbouring levels are evenly
                // spaced and level 0 sits half a step above the base.
                energy = (n + 0.5) * Constant.h * frequency;
                tempSimenergy = energy * scaleFactor;
                // This is the turning point where k*x*x/2 equals the scaled energy. For example, a
                // tempSimenergy of 0.4 with k = 5 gives sqrt(0.16) = 0.4.
                xValues[n] = Math.Sqrt(2 * tempSimenergy / k);
                if (DataExchange.checkBox1.Checked)
                {
                    Gl.glLineWidth(2.0f);
                    Gl.glBegin(Gl.GL_LINES);
                    Gl.glColor4d(0.9, 0.7, 0.949, 1);
                    // Each line is drawn 0.05 wider than the turning point on each side, at height
                    // tempSimenergy - 3.70 in the same -1.8 x shift as the parabola.
                    Gl.glVertex3d(-xValues[n] - 0.05, tempSimenergy - 3.70, 0);
                    Gl.glVertex3d(xValues[n] + 0.05, tempSimenergy - 3.70, 0);
                    Gl.glEnd();
                }
            }
            Gl.glPopMatrix();
            #endregion

            #region Probability Function
            // Each branch below plots |psi|^2 with psi = H_n(x) * exp(-x*x/2), where H_n is
            // written out as a polynomial. x is divided by a per-level factor and the square by a
            // per-level divisor so the curve fits the panel.
            Gl.glLineWidth(1.5f);
            #region Probability n=0
            if (DataExchange.checkBox3.Checked)
            {
                if (quantumNumber == 0)
                {
                    Gl.glPushMatrix();
                    // Only the n = 0 curve is placed at tempSimenergy - 3.90; the others use
                    // -3.70.
                    Gl.glTranslated(-1.8, tempSimenergy - 3.90, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    // The x range is the turning point plus a margin that grows with n (1.0 here,
                    // up to 5.8 for n = 10), in steps of 0.05.
                    for (double x = -xValues[0] - 1.0; x < xValues[0] + 1.0; x += 0.05)
                    {
                        hermitePoly0 = 1;
                        psi = hermitePoly0 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 2.4, (psi * psi) / 3.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
            #endregion

                #region Probability n=1
                if (quantumNumber == 1)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[1] - 2.0; x < xValues[1] + 2.0; x += 0.05)
                    {
                        // At x = 1, psi = 2*exp(-0.5), about 1.213, its square is about 1.472, and
                        // after dividing by 6 the point sits about 0.245 above the level.
                        hermitePoly1 = 2 * x;
                        psi = hermitePoly1 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 2.8, (psi * psi) / 6.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=2
                if (quantumNumber == 2)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[2] - 3.2; x < xValues[2] + 3.2; x += 0.05)
                    {
                        // At x = 0, H_2 = -2, so psi = -2, psi squared is 4, and after dividing by
                        // 10 the point sits 0.4 above the level line.
                        hermitePoly2 = 4 * (x * x) - 2;
                        psi = hermitePoly2 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.4, (psi * psi) / 10.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=3
                if (quantumNumber == 3)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[3] - 3.6; x < xValues[3] + 3.6; x += 0.05)
                    {
                        hermitePoly3 = 8 * (x * x * x) - 12 * x;
                        psi = hermitePoly3 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.4, (psi * psi) / 42.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=4
                if (quantumNumber == 4)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[4] - 4.0; x < xValues[4] + 4.0; x += 0.05)
                    {
                        hermitePoly4 = 16 * (x * x * x * x) - 48 * (x * x) + 12;
                        psi = hermitePoly4 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.6, (psi * psi) / 250.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=5
                if (quantumNumber == 5)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[5] - 4.4; x < xValues[5] + 4.4; x += 0.05)
                    {
                        hermitePoly5 = 32 * x * x * x * x * x - 160 * x * x * x + 120 * x;
                        psi = hermitePoly5 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.8, (psi * psi) / 2550.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=6
                if (quantumNumber == 6)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[6] - 4.8; x < xValues[6] + 4.8; x += 0.05)
                    {
                        hermitePoly6 = (64 * x * x * x * x * x * x) - (480 * x * x * x * x) + (720 * x*x) - 120;
                        psi = hermitePoly6 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.0, (psi * psi) / 26090.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=7
                if (quantumNumber == 7)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[7] - 5.2; x < xValues[7] + 5.2; x += 0.05)
                    {
                        hermitePoly7 = 128 * x * x * x * x * x * x * x - 1344 * x * x * x * x * x +
                            3360 * x * x * x - 1680 * x;
                        psi = hermitePoly7 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.4, (psi * psi) / 353690.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=8
                if (quantumNumber == 8)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[8] - 5.4; x < xValues[8] + 5.4; x += 0.05)
                    {
                        hermitePoly8 = 256 * x * x * x * x * x * x * x * x - 3584 * x * x * x * x * x * x +
                            13440 * x * x * x * x - 13440 * x * x + 1680;
                        psi = hermitePoly8 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.4, (psi * psi) / 5683690.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=9
                if (quantumNumber == 9)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[9] - 5.6; x < xValues[9] + 5.6; x += 0.05)
                    {
                        hermitePoly9 = 512 * x * x * x * x * x * x * x * x * x - 9216 * x * x * x * x * x * x * x +
                            48384 * x * x * x * x * x - 80640 * x * x * x + 30240 * x;
                        psi = hermitePoly9 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.6, (psi * psi) / 80683690.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Probability n=10
                if (quantumNumber == 10)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    Gl.glColor3d(0.0, 0.8, 0.0);
                    for (double x = -xValues[10] - 5.8; x < xValues[10] + 5.8; x += 0.05)
                    {
                        hermitePoly10 = 1024 * x * x * x * x * x * x * x * x * x * x - 23040 * x * x * x * x * x * x * x * x +
                            161280 * x * x * x * x * x * x - 403200 * x * x * x * x + 302400 * x * x - 30240;
                        psi = hermitePoly10 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.8, (psi * psi) / 2080683690.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion
            }
            #endregion

            #region Wave Function
            // These branches draw psi itself with the same polynomials, ranges and x scaling as
            // the probability curves, but with their own divisors, since psi is not squared and
            // can go negative.
            if (DataExchange.checkBox2.Checked)
            {
                Gl.glColor3d(0.9, 0.0, 0.1);
                #region psi_0(x) = exp(-x^2/2)
                if (quantumNumber == 0)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.90, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[0] - 1.0; x < xValues[0] + 1.0; x += 0.05)
                    {
                        hermitePoly0 = 1;
                        psi = hermitePoly0 * Math.Exp((-x * x) / 2);
                        // The n = 0 wave function is exp(-x*x/2) / 3, which peaks at 1/3 above its
                        // base where x = 0.
                        Gl.glVertex3d(x / 2.4, (psi) / 3.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region psi_(n=1)(x) = 2x*exp(-x^2/2)
                if (quantumNumber == 1)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[1] - 2.0; x < xValues[1] + 2.0; x += 0.05)
                    {
                        hermitePoly1 = 2 * x;
                        psi = hermitePoly1 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 2.8, (psi) / 6.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=2
                if (quantumNumber == 2)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[2] - 3.2; x < xValues[2] + 3.2; x += 0.05)
                    {
                        hermitePoly2 = 4 * (x * x) - 2;
                        psi = hermitePoly2 * Math.Exp((-x * x) / 2);
                        // At x = 0 this plots -2/10 = -0.2, below the level line, where the
                        // probability curve of the same level plots +0.4.
                        Gl.glVertex3d(x / 3.4, (psi) / 10.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=3
                if (quantumNumber == 3)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[3] - 3.6; x < xValues[3] + 3.6; x += 0.05)
                    {
                        hermitePoly3 = 8 * (x * x * x) - 12 * x;
                        psi = hermitePoly3 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.4, (psi) / 22.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=4
                if (quantumNumber == 4)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[4] - 4.0; x < xValues[4] + 4.0; x += 0.05)
                    {
                        hermitePoly4 = 16 * (x * x * x * x) - 48 * (x * x) + 12;
                        psi = hermitePoly4 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.6, (psi) / 50.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=5
                if (quantumNumber == 5)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[5] - 4.4; x < xValues[5] + 4.4; x += 0.05)
                    {
                        hermitePoly5 = 32 * x * x * x * x * x - 160 * x * x * x + 120 * x;
                        psi = hermitePoly5 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 3.8, (psi) / 150.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=6
                if (quantumNumber == 6)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[6] - 4.8; x < xValues[6] + 4.8; x += 0.05)
                    {
                        hermitePoly6 = (64 * x * x * x * x * x * x) - (480 * x * x * x * x) + (720 * x * x) - 120;
                        psi = hermitePoly6 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.0, (psi) / 490.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=7
                if (quantumNumber == 7)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[7] - 5.2; x < xValues[7] + 5.2; x += 0.05)
                    {
                        hermitePoly7 = 128 * x * x * x * x * x * x * x - 1344 * x * x * x * x * x + 3360 * x * x * x - 1680 * x;
                        psi = hermitePoly7 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.4, (psi) / 1690.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=8
                if (quantumNumber == 8)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[8] - 5.4; x < xValues[8] + 5.4; x += 0.05)
                    {
                        hermitePoly8 = 256 * x * x * x * x * x * x * x * x - 3584 * x * x * x * x * x * x + 13440 * x * x * x * x - 13440 * x * x + 1680;
                        psi = hermitePoly8 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.4, (psi) / 7090.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=9
                if (quantumNumber == 9)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[9] - 5.6; x < xValues[9] + 5.6; x += 0.05)
                    {
                        hermitePoly9 = 512 * x * x * x * x * x * x * x * x * x - 9216 * x * x * x * x * x * x * x + 48384 * x * x * x * x * x - 80640 * x * x * x + 30240 * x;
                        psi = hermitePoly9 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.6, (psi) / 30090.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion

                #region Wave Function n=10
                if (quantumNumber == 10)
                {
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.8, tempSimenergy - 3.70, 0);
                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    for (double x = -xValues[10] - 5.8; x < xValues[10] + 5.8; x += 0.05)
                    {
                        hermitePoly10 = 1024 * x * x * x * x * x * x * x * x * x * x - 23040 * x * x * x * x * x * x * x * x + 161280 * x * x * x * x * x * x - 403200 * x * x * x * x + 302400 * x * x - 30240;
                        psi = hermitePoly10 * Math.Exp((-x * x) / 2);
                        Gl.glVertex3d(x / 4.8, (psi) / 150090.0, 0);
                    }
                    Gl.glEnd();
                    Gl.glPopMatrix();
                }
                #endregion
            }
            #endregion
        }

        public void initGraph()
        {

        }

        public void drawGraph()
        {
            
        }

        /// <summary>
        /// Computes n! by multiplication and returns 1 for n of 0 or 1. For n = 4 the loop gives
        /// 1*1*2*3*4 = 24. 13! is too large for an int, so n should stay at 12 or below.
        /// </summary>
        public int factorial(int n)
        {
            int value = 1;

            for (int i = 1; i <= n; i++)
            {
                if ((n == 1) || (n == 0))
                {
                    return 1;
                }
                else
                {
                    value *= i;
                }
            }
            return value;
        }

        /// <summary>
        /// Recomputes energy from the current up-down value and frequency with the same formula as
        /// the level loop, but without scaleFactor; showValues and resetValues call it.
        /// </summary>
        public void calculate()
        {
            quantumNumber = (int)DataExchange.upDown0.Value;
            energy = (quantumNumber + 0.5) * Constant.h * frequency;
        }

        public void psifunction(int qNo, double xvalue)
        {
        }

        /// <summary>
        /// Builds hn = 2^n and factN = n!, then plots root^2 * exp(-i*i) for i from -xvalue to
        /// xvalue in steps of 0.01. root depends only on n, frequency, psiAmp and start_x, so it is
        /// the same at every step and the curve is a scaled Gaussian.
        /// </summary>
        public void psiprobability(int n, double xvalue)
        {
            double hn, factN, step = 0.01, root, start_x = 0.0001;

            hn = Math.Pow(2, n);
            factN = factorial(n);

            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glColor3d(0.8, 0.0, 1.0);
            for (double i = -xvalue; i < xvalue; i = i + step)
            {
                // root = (frequency*psiAmp)^(1/4) / sqrt(2^n * n!) and is then multiplied by
                // start_x. For n = 2, the divisor is sqrt(4*2), about 2.83.
                root = Math.Pow((frequency * psiAmp), 0.25) * Math.Pow((hn * factN), -0.5);
                root *= start_x;
                Gl.glVertex3d(i, ((root * Math.Exp((-i * i) / 2)) * ((root * Math.Exp((-i * i) / 2)))), 0);
            }
            Gl.glEnd();
        }

        /// <summary>
        /// Borders are drawn first and the diagram after them; the animation is drawn separately by
        /// simulateAnimate.
        /// </summary>
        public void renderScene()
        {
            drawBorders();
            drawDiagram();
        }

        /// <summary>
        /// Draws with lighting off so the line colour is used directly, and turns lighting back on
        /// at the end for the lit spheres drawn later.
        /// </summary>
        public void drawBorders()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.8, 0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // The graph panel is outlined with five vertices, the fifth repeating the first to
            // close the rectangle.
            Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.graphPos.x + (WindowWorld.graph.w), WindowWorld.graphPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.graphPos.x + (WindowWorld.graph.w), WindowWorld.graphPos.y - (WindowWorld.graph.h), 0.01);
            Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y - (WindowWorld.graph.h), 0.01);
            Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y, 0.01);
            Gl.glEnd();
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // Only the top and right edges of the simulation panel are drawn, using three
            // vertices.
            Gl.glVertex3d(WindowWorld.simPos.x, WindowWorld.simPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.simPos.x + (WindowWorld.sim.w), WindowWorld.simPos.y, 0.01);
            Gl.glVertex3d(WindowWorld.simPos.x + (WindowWorld.sim.w), WindowWorld.simPos.y - (WindowWorld.sim.h), 0.01);
            Gl.glEnd();
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // This strip uses circuitPos for x and graph.h for its height.
            Gl.glVertex3d(WindowWorld.circuitPos.x + (WindowWorld.sim.w), WindowWorld.graphPos.y - (WindowWorld.graph.h), 0.01);
            Gl.glVertex3d(WindowWorld.circuitPos.x, WindowWorld.simPos.y - (WindowWorld.graph.h), 0.01);
            Gl.glVertex3d(WindowWorld.circuitPos.x, WindowWorld.simPos.y, 0.01);
            Gl.glEnd();
            Gl.glFlush();
            Gl.glEnable(Gl.GL_LIGHTING);
        }

        /// <summary>
        /// calculate runs first so the energy shown matches the current up-down and frequency, not
        /// the last drawn frame. The dialog is modal and is disposed once closed.
        /// </summary>
        public void showValues()
        {
            calculate();
            FormOutput formOutput = new FormOutput();
            formOutput.mainLabel.Text = "Harmonic Oscillator";
            formOutput.labelValueName1.Text = "Number of Energy Level";
            formOutput.labelValue1.Text = quantumNumber.ToString();
            formOutput.labelUnit1.Text = "";
            formOutput.labelValueName2.Text = "Frequency";
            formOutput.labelValue2.Text = frequency.ToString("E9");
            formOutput.labelUnit2.Text = "Hz";
            formOutput.labelValueName3.Text = "Energy";
            formOutput.labelValue3.Text = energy.ToString("E9");
            formOutput.labelUnit3.Text = "J";
            formOutput.labelValueName4.Text = "Energy";
            // The same energy is shown twice: in joules with nine exponent digits and converted to
            // electron-volts with five decimals.
            double energy_ev = ConvertUnit.J2e(energy);
            formOutput.labelValue4.Text = energy_ev.ToString(".00000");
            formOutput.labelUnit4.Text = "eV";
            // The label rows at indexes 4 to 9 are disposed before the form is shown.
            for (int i = 4; i < 10; i++)
            {
                formOutput.labelValueNames[i].Dispose();
                formOutput.labelValues[i].Dispose();
                formOutput.labelUnits[i].Dispose();
            }

            formOutput.ShowDialog();
            formOutput.Dispose();
        }

        /// <summary>
        /// Shows a modal two-field input form. Only if the form reports done does it change the
        /// quantum number, the frequency and the up-down.
        /// </summary>
        public void readValues()
        {
            FormInput formInput = new FormInput();
            formInput.mainLabel.Text = "Harmonic Oscillator";
            formInput.labelParam1.Text = "Number of Energy Level";
            formInput.labelParam2.Text = "Frequency";
            formInput.labelParamUnit1.Text = "";
            formInput.labelParamUnit2.Text = "x1.0E+13";
            // The input rows at indexes 2 to 7 are disposed, leaving the first two rows for the
            // quantum number and the frequency.
            for (int i = 2; i < 8; i++)
            {
                formInput.textBoxParams[i].Dispose();
                formInput.labelParams[i].Dispose();
                formInput.labelParamUnits[i].Dispose();
            }

            formInput.ShowDialog();
            if (formInput.done)
            {
                quantumNumber = (int)formInput.param1;
                // The entered frequency is multiplied by 1.0e13, matching the unit label, so an
                // entry of 0.1 gives the default 1.0e12 Hz. An entry of 1 gives a phase step of
                // 1.0 per animation frame.
                frequency = formInput.param2 * 1.0e13;
                // The up-down value is clamped into its own Minimum..Maximum range, so an
                // out-of-range entry is limited rather than rejected; drawDiagram then reads this
                // clamped value, not quantumNumber.
                DataExchange.upDown0.Value = Math.Max(DataExchange.upDown0.Minimum, Math.Min(DataExchange.upDown0.Maximum, quantumNumber));
                DataExchange.tb1Value = frequency;
                // done is cleared before the form is disposed.
                formInput.done = false;
            }
            formInput.Dispose();
        }

        public string getFileName()
        {
            return fileName;
        }

        /// <summary>
        /// Relies on lst from initSim and on the same positional order of controls. It sets the
        /// up-down, the frequency label and the track bar back to their start values, restores the
        /// default frequency, recomputes energy and clears all three display check boxes.
        /// </summary>
        public void resetValues()
        {
            iter = lst[Ctrl.NUMERICUPDOWN].GetEnumerator();
            iter.MoveNext();
            nud = (NumericUpDown)iter.Current;
            nud.Value = 0;

            iter = lst[Ctrl.LABEL].GetEnumerator();
            // Three MoveNext calls land on the third label, the one initSim set to the default
            // frequency text.
            iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "1.00000e+12";

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;

            // Setting frequency back also puts the animation step back to 0.1 per frame, but the
            // static phase x keeps its current value.
            frequency = 1.0e12;
            calculate();
            DataExchange.checkBox1.Checked = false;
            DataExchange.checkBox2.Checked = false;
            DataExchange.checkBox3.Checked = false;
        }
    }
}
