/*
 * Simulates Compton scattering as an ISim. calculate derives the wavelength shift, the scattered
 * wavelength, the recoil angle and the recoil kinetic energy from the incident wavelength, the
 * scattering angle and a particle mass chosen by DataExchange.misc. simulateAnimate recomputes
 * those values every frame and draws a looping animation driven by the static count and phase
 * fields, while renderScene draws the graph, a static diagram and the borders. drawDiagram sets
 * the colour index c from DataExchange.tb1Value, and the animation reads the same c. initSim must
 * run before close or resetValues, because those methods walk the control lists it stores in lst
 * by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tao.OpenGl;

namespace ModernPhysics
{
    public class Compton : ISim {

        /// <summary>
        /// Sets the GL view to the shared screen size and initializes GL state; initGLWorld repeats
        /// the same two calls so the view can be rebuilt without a new instance.
        /// </summary>
        public Compton(GLWorld glWorld) {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        #region Variables

        private GroupBox gb;
        private Label lbl;
        private ComboBox cb;
        private TrackBar tb;
        private IEnumerator iter;

        /// <summary>
        /// Recoil angle of the struck particle in degrees, measured from the incident direction;
        /// calculate writes it and the animation uses it as a clockwise rotation.
        /// </summary>
        public double theta;
        /// <summary>
        /// Control lists indexed by the Ctrl constants; each ArrayList must hold its controls in
        /// the fixed order that the positional MoveNext walks below expect.
        /// </summary>
        public List<ArrayList> lst;

        private double deltaLambda;
        private double scatteredLambdam;
        private double scatteredLambdanm;
        private double comptonWavelength;


        private int graphID;
        /// <summary>
        /// Recoil kinetic energy in joules; showValues converts it with ConvertUnit.J2e.
        /// </summary>
        private double KE;
        /// <summary>
        /// Colour row index derived from the wavelength; drawDiagram sets it, it is clamped before
        /// indexing color, and simulateAnimate reads it.
        /// </summary>
        public int c;

        private string e = "Electron";
        private string p = "Proton";
        private string n = "Neutron";
        private string h = "Alpha";

        private Graph graph = new Graph();

        private string fileName = "compton.rtf";


        /// <summary>
        /// Inputs in the user's units, wavelengthnm in nanometres and anglePhi in degrees;
        /// calculate derives wavelengthm from wavelengthnm on every call.
        /// </summary>
        public double frequency = 1.5e15;
        public double wavelengthnm = 0.01;
        public double wavelengthm = 1.0e-11;
        public double anglePhi = 0.1;
        /// <summary>
        /// Starts as the electron mass; calculate replaces it according to DataExchange.misc.
        /// </summary>
        public double mass = Constant.me;

        private Photon ph = new Photon();
        private Sphere electron1 = new Sphere(0.1, 0, 0, 0);
        private Sphere electronmove = new Sphere(0.1, 0, 0, 0);

        /// <summary>
        /// Animation clock advanced by 0.05 per frame; it is static, and only close or the
        /// wraparound in simulateAnimate puts it back to 0.05.
        /// </summary>
        private static double count = 0.05;
        /// <summary>
        /// Horizontal offsets of the outgoing particle (phase), the incident wave (phase0) and the
        /// scattered wave (phase1); each grows by 0.05 in every frame it is drawn and returns to
        /// 0.05 when count wraps.
        /// </summary>
        public static double phase = 0.05;
        public static double phase1 = 0.05;
        public static double phase0 = 0.05;

        /// <summary>
        /// Twenty RGB rows running from dark red through yellow and green to blue and magenta; c
        /// selects the row for the scattered wave and c + 2 the row for the incident wave.
        /// </summary>
        public double[,] color = new double[,] { 
            {0.3,0,0},
            {0.5,0,0},
            {0.8,0,0},
            {1,0,0},
            {1,0.3,0},
            {1,0.5,0},
            {1,0.8,0},
            {1,1,0},
            {0.8,1,0},
            {0.5,1,0},
            {0.3,1,0},
            {0,1,0},
            {0,0.8,0.3},
            {0,0.5,0.5},
            {0,0.3,0.8},
            {0,0,1},
            {0.3,0,1},
            {0.5,0,1},
            {0.8,0,1},
            {1,0,1}

            };

        #endregion

        #region Main Simulation Methods

        #region Animation

        /// <summary>
        /// Configures the shared controls by position; MoveNext results are not checked, so lst
        /// must hold at least four group boxes, two combo boxes, seven labels and two track bars.
        /// </summary>
        public void initSim(List<ArrayList> lst) {

            this.lst = lst;

            #region GroupBoxes

            iter = lst[Ctrl.GROUPBOX].GetEnumerator();
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;
            gb.BringToFront();

            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;
            gb.BringToFront();

            // The third group box is skipped; the fourth becomes the particle-type box.
            iter.MoveNext();
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Text = "Particle Type";
            gb.Visible = true;
            gb.SetBounds(460, -2, 168, 44);
            gb.BringToFront();
            #endregion

            #region ComboBoxes

            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { " Draw Graph", " Close Graph" });

            // The item order Electron, Proton, Neutron, Alpha matches cases 0 to 3 of the mass
            // switch in calculate.
            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            cb.Items.AddRange(new object[] { " Electron", " Proton", " Neutron", " Alpha" });
            cb.Text = "Electron";
            cb.Visible = true;
            cb.BringToFront();
            #endregion

            #region Labels

            // Labels are filled in order: title, wavelength caption, wavelength value, unit, angle
            // caption, angle value, unit. resetValues later rewrites the two value labels by
            // counting to the same positions.
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Compton Effect";
            lbl.Visible = true;
            lbl.BringToFront();

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Wavelength";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.01";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "nm";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Scattered Angle";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.1";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Degrees";
            lbl.Visible = true;

            #endregion

            #region TrackBar

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            // Rewinds the enumerator; each later method still fetches a fresh enumerator from lst
            // before walking the controls.
            iter.Reset();

            #endregion


            #region DataExchange

            DataExchange.titleLabel1.Text = "Diagram";
            DataExchange.titleLabel1.SetBounds(710, 140, 90, 22);
            DataExchange.titleLabel1.Visible = true;

            DataExchange.titleLabel2.Text = "Simulation";
            DataExchange.titleLabel2.SetBounds(710, 430, 90, 22);
            DataExchange.titleLabel2.Visible = true;

            DataExchange.phi2.SetBounds(750, 220, 0, 0);
            DataExchange.theta.SetBounds(750, 270, 0, 0);

            DataExchange.phi2.Show();
            DataExchange.theta.Show();

            #endregion

            // Restores the graph and grid colours to their defaults so values changed elsewhere
            // through DataExchange do not carry over.
            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];

            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];

            // Restarts the wave and particle offsets; count is not reset here, so the animation
            // resumes from wherever its clock stands.
            phase = 0.05;
            phase0 = 0.05;
            phase1 = 0.05;
        }

        public void initGLWorld(GLWorld glWorld) {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        /// <summary>
        /// Recalculates the physics every frame so that slider or dialog changes show at once, then
        /// draws the fixed guide lines and one frame of the scattering animation.
        /// </summary>
        public void simulateAnimate() {

            #region Physics

            calculate();

            #endregion

            #region Drawbox

            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);

            // Drawing box
            Gl.glDisable(Gl.GL_LIGHTING);
            // Green guide lines trace the diagram's paths: a horizontal line from (2.3, 1), and a
            // diagonal through (2.8, 0.5), where drawDiagram places the outgoing electron.
            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3d(0.1, 3.0, 0.0);   //green
            Gl.glVertex3d(2.3, 1.0, 0.0);
            Gl.glVertex3d(3.3, 1.0, 0.0);
            Gl.glVertex3d(2.3, 1.0, 0.0);
            Gl.glVertex3d(2.8, 0.5, 0.0);
            Gl.glVertex3d(2.8, 0.5, 0.0);
            Gl.glVertex3d(3.3, 0.0, 0.0);
            Gl.glEnd();

            // White axes crossing near (2.9, -2.4), where the animated electron sits at (2.88,
            // -2.4).
            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3d(1.0, 1.0, 1.0);         //white
            Gl.glVertex3d(0.1, -2.4, 0.0);
            Gl.glVertex3d(5.7, -2.4, 0);
            Gl.glVertex3d(2.9, -0.8, 0);
            Gl.glVertex3d(2.9, -4, 0);
            Gl.glEnd();
            Gl.glEnable(Gl.GL_LIGHTING);

            #endregion

            #region DrawingMotion

            // While count is below 2.1, about 41 frames after a reset, the incident wave travels
            // toward the resting electron; after that the scattered wave and the recoiling
            // particle are drawn instead.
            if (count < 2.1) {          // incident electron and photon

                #region IncidentElectron

                Gl.glPushMatrix();
                Gl.glTranslated(2.88, -2.4, 0.0);
                electron1.Draw();
                Gl.glDisable(Gl.GL_LIGHTING);
                // The net x offset is 2.88 - 2.98 = -0.1. Because phase0 keeps pace with count,
                // the wave's leading edge reaches about -0.1 + 1.142 + 2.1 ≈ 3.1, just past the
                // electron, when the phases switch.
                Gl.glTranslated(-2.98, 0.0, 0.0);
                // Clamped to 17 so that color[c + 2] stays in range. This relies on c being
                // non-negative, and c is set by drawDiagram.
                if (c >= 17)
                    c = 17;

                Gl.glColor3d(color[c + 2, 0], color[c + 2, 1], color[c + 2, 2]);

                // Each strip has about 46 vertices (t from 0 in steps of 0.025 while below 1.142).
                // Adding phase0 to x slides the wave right, and phase0 * 20 advances its phase by
                // one radian per frame. The sqrt(2/L) factor gives an amplitude of about 0.139,
                // against 0.105 for the scattered wave.
                Gl.glBegin(Gl.GL_LINE_STRIP);
                double t, L;

                L = 1.142;
                for (t = 0; t < L; t += 0.025) {
                    // With a factor of 8 + c*0.2, against 5 + c*0.2 for the scattered wave, the
                    // incoming wave draws more cycles over the same length.
                    Gl.glVertex3d(t + phase0, 0.12 * (Math.Sqrt(2 / L) * Math.Sin((8 + c * 0.2) * 3.142 * t + phase0 * 20) / L), 0.0);
                }

                Gl.glEnd();
                phase0 += 0.05;
                Gl.glPopMatrix();
                #endregion
            }
            if (count > 2.1) {

                #region Incident Photon

                    Gl.glPushMatrix();
                    Gl.glDisable(Gl.GL_LIGHTING);
                    Gl.glTranslated(2.88, -2.4, 0.0);
                    // Uses row c, two rows behind the incident wave's row c + 2.
                    Gl.glColor3d(color[c, 0], color[c, 1], color[c, 2]);

                    // Rotates counterclockwise by the scattering angle in degrees, while the
                    // recoiling particle below turns clockwise by theta, so the two end up on
                    // opposite sides of the horizontal axis.
                    Gl.glRotated(anglePhi, 0.0, 0.0, 1.0);

                    Gl.glBegin(Gl.GL_LINE_STRIP);
                    double t, L;
                    L = 1.142;

                    for (t = 0; t < L; t += 0.025) {
                        Gl.glVertex3d(t + phase1, 0.12 * Math.Sin((5 + c * 0.2) * 3.142 * t + phase1 * 20) / L, 0.0);
                    }

                    Gl.glEnd();
                    Gl.glEnable(Gl.GL_LIGHTING);
                       
                    phase1 += 0.05;
                    Gl.glPopMatrix();

                #endregion

                #region Outgoing Electron

                    Gl.glPushMatrix();
                    Gl.glTranslated(2.88, -2.4, 0.0);
                    Gl.glRotated(-theta, 0.0, 0.0, 1.0);
                    // Translating after the rotation moves the particle outward along the recoil
                    // direction by phase each frame.
                    Gl.glTranslated(phase, 0, 0);
                    electronmove.Draw();
                    phase += 0.05;
                    Gl.glPopMatrix();

                #endregion
            }

            #endregion

            #region Incrementing and resetting count

            // count wraps after about 98 frames (0.05 + 0.05n > 4.9) and resets all three offsets,
            // so the next cycle starts again with the incident wave.
            count += 0.05;
            if (count > 4.9) {
                count = 0.05;
                phase = 0.05;
                phase1 = 0.05;
                phase0 = 0.05;
            }

            #endregion

        }


        #endregion

        #region Diagram

        /// <summary>
        /// Draws the static diagram and sets c, which both the diagram and the animation use.
        /// </summary>
        public void drawDiagram() {

            // The cast applies to tb1Value before the integer division, so 100.7 gives 100 / 28 =
            // 3. readValues stores the wavelength in nm there, so 0.05 nm gives c = 0.
            c = (int)DataExchange.tb1Value / 28;

            #region Incident Electron

            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glPushMatrix();
            Gl.glTranslated(2.322, 1.0, 0.0);
            Gl.glColor3d(1.0, 1.0, 1.0);
            electron1.Draw();
            Gl.glPopMatrix();
            Gl.glDisable(Gl.GL_LIGHTING);
            #endregion

            #region Incident Photon

            // The incident wave starts at x = 1.0 and spans L = 1.142, ending near 2.14, short of
            // the incident electron drawn at 2.322.
            Gl.glPushMatrix();
            Gl.glTranslated(1.0, 1.0, 0.0);
            if (c >= 17) 
                c = 17;

            Gl.glColor3d(color[c + 2, 0], color[c + 2, 1], color[c + 2, 2]);

            Gl.glBegin(Gl.GL_LINE_STRIP);
            double t, L;

            L = 1.142;
            for (t = 0; t < L; t += 0.025) {
                Gl.glVertex3d(t, 0.12 * (Math.Sqrt(2/L) * Math.Sin((8 + c*0.2) * 3.142 * t) / L), 0.0);
            }

            Gl.glEnd();
            Gl.glPopMatrix();
            Gl.glEnable(Gl.GL_LIGHTING);

            #endregion

            #region Outgoing Electron

            Gl.glPushMatrix();
            Gl.glTranslated(2.8, 0.5, 0.0);
            Gl.glColor3d(1.0, 1.0, 1.0);
            electron1.Draw();
            Gl.glPopMatrix();

            #endregion

            #region Outgoing Photon

            // Rotated 45 degrees counterclockwise about (2.3, 1.1), so this wave points up and to
            // the right whatever anglePhi is.
            Gl.glPushMatrix();
            Gl.glTranslated(2.3, 1.1, 0.0);
            Gl.glRotated(45, 0.0, 0.0, 1.0); //to change photon direction
            // The bound of 18 suits color[c] alone, since row 19 is the last.
            if (c >= 18)
                c = 18;

            Gl.glColor3d(color[c, 0], color[c, 1], color[c, 2]);
            Gl.glDisable(Gl.GL_LIGHTING);

            Gl.glBegin(Gl.GL_LINE_STRIP);
            for (t = 0; t < L; t += 0.025) {
                Gl.glVertex3d(t, 0.12 * Math.Sin((5 + c*0.2) * 3.142 * t) / L, 0.0);
            }

            Gl.glEnd();
            Gl.glPopMatrix();

            #endregion

            #region Angle phi in Diagram

            // Transforms apply to vertices in reverse order, so each point is shifted by (1.5, 3)
            // and then halved. The arc of radius 0.5 around (3.40, -1.05) lands as radius 0.25
            // around (2.45, 0.975) and sweeps from about -61 to +80 degrees in about 62 steps of
            // 0.04 radians.
            Gl.glPushMatrix();
            Gl.glScaled(0.5, 0.5, 0.5);
            Gl.glTranslated(1.5, 3, 0.0);
            Gl.glColor3d(1.0, 1.0, 1.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            double r = 0.5;
            for (t = -1.0707965; t < 1.391593; t += 0.04) {
                Gl.glVertex3d(r * (Math.Cos(t)) + 3.40, r * Math.Sin(t) - 1.05, 0.0);
            }

            Gl.glEnd();
            Gl.glPopMatrix();

            #endregion

            #region Angle theta in Diagram

            // Same arc as the phi marker, with a pre-scale x shift of 1.51 instead of 1.5, so it
            // lands 0.005 further right.
            Gl.glPushMatrix();
            Gl.glScaled(0.5, 0.5, 0.5);
            Gl.glTranslated(1.51, 3, 0.0);
            Gl.glColor3d(1.0, 1.0, 1.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            r = 0.5;
            for (t = -1.0707965; t < 1.391593; t += 0.04) {
                Gl.glVertex3d(r * (Math.Cos(t)) + 3.40, r * Math.Sin(t) - 1.05, 0.0);
            }

            Gl.glEnd();
            Gl.glPopMatrix();

            #endregion

            Gl.glEnable(Gl.GL_LIGHTING);
        }

        #endregion

        #region Graph
        
        /// <summary>
        /// Acts only for graph 1: it sets the axis captions, shows the deltaLambda and phi1 labels
        /// and records the id.
        /// </summary>
        public void initGraph() {
            if (DataExchange.graphID == 1) {
                DataExchange.graphMainLabel.Text = "Graph\nAngle phi vs Change in WaveLength ";
                DataExchange.graphXLabel.Text = "Angle";
                DataExchange.graphYLabel.Text = "Change in Wavelength";

                DataExchange.deltaLambda.SetBounds(240, 200, 0, 0);
                DataExchange.deltaLambda.Show();
                DataExchange.phi1.SetBounds(445, 428, 0, 0);
                DataExchange.phi1.Show();

                graphID = DataExchange.graphID;
            }
        }

        /// <summary>
        /// Samples 500 points of the wavelength-shift curve at x = 0.36(i + 1) degrees, covering
        /// 0.36 to 180, then passes anglePhi to Graph.drawRealTimeGraph.
        /// </summary>
        public void drawGraph() {
            graph.NUM = 500;
            double xx = 0.36;

            if (DataExchange.graphID == 1) {
                for (int i = 0; i < graph.NUM; i++) {

                    // The coefficient is fixed and does not depend on mass, so the plotted curve
                    // is the same for every particle type; y equals the coefficient at 90 degrees
                    // and twice it at 180.
                    deltaLambda = 2.426310214859651E-12 * (1.0 - Math.Cos(xx * Math.PI / 180.0));
                    graph.xData[i] = xx;
                    graph.yData[i] = deltaLambda;
                    xx += 0.36;
                }


                graph.drawRealTimeGraph(anglePhi);
                Arrow.filledRight(-1.8, -1.06, 0.05);
                Arrow.filledUp(-3.1, 1.1, 0.05);

            }

            // graphID 2 hides the two labels that graph 1 showed.
            if (DataExchange.graphID == 2) {
                DataExchange.deltaLambda.Hide();
                DataExchange.phi1.Hide();
            }
        }

        #endregion

        #region Close and Reset

        /// <summary>
        /// Requests a generation-0 collection, then undoes initSim's control changes by position
        /// and resets the animation clock, the offsets and c. The first combo box gets a five-entry
        /// graph menu, and the particle combo box is emptied and hidden.
        /// </summary>
        public void close() {
            GC.Collect(0);

            iter = lst[Ctrl.GROUPBOX].GetEnumerator();
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = false;

            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { "Draw Graph 1", "Draw Graph 2", "Draw Graph 3", "Draw Graph 4", "Close Graph" });

            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Hide();

            DataExchange.titleLabel1.Visible = false;
            DataExchange.titleLabel2.Visible = false;

            DataExchange.phi1.Hide();
            DataExchange.phi2.Hide();
            DataExchange.theta.Hide();
            DataExchange.deltaLambda.Hide();

            iter = lst[Ctrl.LABEL].GetEnumerator();
            for (int i = 0; i < 3; i++) {
                iter.MoveNext();
                lbl = (Label)iter.Current;
                lbl.Visible = false;
            }

            iter.Reset();
            count = 0.05;
            phase = 0.05;
            phase0 = 0.05;
            phase1 = 0.05;
            c = 0;

        }
        
        #endregion

        /// <summary>
        /// Derives every output from anglePhi, wavelengthnm and the chosen mass; simulateAnimate
        /// and showValues both call it first, so their values match the current inputs.
        /// </summary>
        public void calculate() {

            #region Determining particle type

            // A misc value outside 0 to 3 leaves mass as the previous call set it, which starts as
            // the electron mass.
            switch (DataExchange.misc) {
                case 0:
                    mass = Constant.me;
                    break;
                case 1:
                    mass = Constant.mp;
                    break;
                case 2:
                    mass = Constant.mn;
                    break;
                case 3:
                    mass = Constant.ma;
                    break;
            }

            #endregion

            double phi = (anglePhi * Math.PI) /  180;          // scattered angle
            double cosPhi = Math.Cos(phi);
            double sinPhi = Math.Sin(phi);

            wavelengthm = wavelengthnm * 1E-9;

            // The shift scales inversely with mass: for the same angle, the proton's value is
            // smaller than the electron's by the ratio Constant.me / Constant.mp.
            comptonWavelength = Constant.h / (mass * Constant.c);    // Compton wavelength
            // For a positive mass this is never negative, since 1 - cos phi lies between 0 and 2.
            deltaLambda = comptonWavelength * (1 - cosPhi);      //change in wavelenght

            scatteredLambdam = deltaLambda + wavelengthm;
            // Energy lost by the photon, the coefficient times (1/λ − 1/λ'). With λ = 1e-11 m and
            // λ' ≈ 1.2426e-11 m the bracket is about 1.952e10 per metre, giving about 3.88e-15 J.
            KE = (1.9864454404374119e-25) * ((1 / wavelengthm) - (1 / scatteredLambdam));    // K.E of recoil particle

            // The denominator equals deltaLambda + λ(1 - cos phi), so for phi in (0, 180] theta
            // falls between 0 and 90 degrees; at phi = 0 it becomes 0/0 and theta is NaN.
            theta = Math.Atan((wavelengthm * sinPhi) / (scatteredLambdam - (wavelengthm * cosPhi)));
            theta = theta * 180 / Math.PI;
            // The atan result is already the angle from the incident direction. For an electron
            // with λ = 0.01 nm and φ = 90°, λ' ≈ 1.2426e-11 m, giving atan(1e-11 / 1.2426e-11) ≈
            // 38.8°.

            scatteredLambdanm = scatteredLambdam/(1E-9);

        }
       
        #region Miscellaneous

        /// <summary>
        /// Draws the graph, then the diagram, then the borders on top; the c that drawDiagram sets
        /// here also feeds the animation's colours.
        /// </summary>
        public void renderScene() {
            drawGraph();
            drawDiagram();
            drawBorders();
        }

        public void drawBorders() {
            WindowWorld.drawBorders();
        }

        /// <summary>
        /// Recalculates first so the dialog reflects the current inputs, then fills seven rows of a
        /// modal FormOutput and disposes it after it closes.
        /// </summary>
        public void showValues() {

            calculate();
            double KEeV;

            FormOutput output = new FormOutput();

            output.mainLabel.Text = "Compton Effect";

            output.labelValueName1.Text = "Wavelength of incident Photon";
            // The custom format has no digit before the point, so 0.01 shows as .010000000.
            output.labelValue1.Text = wavelengthnm.ToString(".000000000");
            output.labelUnit1.Text = "nm";

            output.labelValueName2.Text = "Scattered Angle";
            output.labelValue2.Text = anglePhi.ToString(".000");
            output.labelUnit2.Text = "degrees";

            output.labelValueName3.Text = "Scatterd Wavelength";
            output.labelValue3.Text = scatteredLambdanm.ToString(".000000000");
            output.labelUnit3.Text = "nm";

            output.labelValueName4.Text = "Difference in Wavelength";
            output.labelValue4.Text = (deltaLambda).ToString("E7");
            output.labelUnit4.Text = "meters";

            output.labelValueName5.Text = "Compton Wavelength of Particle";
            output.labelValue5.Text = (comptonWavelength).ToString("E7");
            output.labelUnit5.Text = "meters";

            output.labelValueName6.Text = "Angle of Particle";
            output.labelValue6.Text = theta.ToString(".000");
            output.labelUnit6.Text = "degrees";

            output.labelValueName7.Text = "Kinetic Energy of Particle";
            KEeV = ConvertUnit.J2e(KE);
            output.labelValue7.Text = KEeV.ToString("0.0000");
            output.labelUnit7.Text = "eV";


            // Disposes the controls at indices 7 to 9 of each of the three arrays before the form
            // is shown.
            for (int i = 7; i < 10; i++) {
                output.labelValueNames[i].Dispose();
                output.labelValues[i].Dispose();
                output.labelUnits[i].Dispose();
            }

            output.ShowDialog();

            output.Dispose();
        }

        /// <summary>
        /// Opens a modal FormInput with two parameters and applies them only when its done flag is
        /// set.
        /// </summary>
        public void readValues() {

            FormInput input = new FormInput();

            input.mainLabel.Text = "Compton Effect";

            input.labelParam1.Text = "Wavelength of Incident Photon";
            input.labelParam2.Text = "Scattered Angle";
            input.labelParamUnit1.Text = "nm";
            input.labelParamUnit2.Text = "degrees";

            // Disposes the input rows at indices 2 to 7, leaving the first two for the wavelength
            // and the angle.
            for (int i = 2; i < 8; i++) {
                input.textBoxParams[i].Dispose();
                input.labelParams[i].Dispose();
                input.labelParamUnits[i].Dispose();
            }

            input.ShowDialog();

            if (input.done) {
                wavelengthnm = input.param1;
                anglePhi = input.param2;

                // Writing the wavelength into tb1Value also changes c, which drawDiagram derives
                // from it.
                DataExchange.tb1Value = wavelengthnm;
                DataExchange.tb2Value = anglePhi;

                input.done = false;
            }
            input.Dispose();
        }

        public string getFileName() {
            return fileName;
        }

        /// <summary>
        /// cb still refers to the particle-type combo box, the last one assigned in initSim or
        /// close. The label walk counts to the third and sixth labels, which hold the wavelength
        /// and angle values.
        /// </summary>
        public void resetValues() {

            cb.Text = "Electron";

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;

            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            iter.MoveNext();

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.01";

            iter.MoveNext();
            iter.MoveNext();

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.1";

            iter.Reset();

            frequency = 1.5e15;
            wavelengthnm = 0.01;
            // Recomputed here, and calculate derives it again on its next call.
            wavelengthm = wavelengthnm * 1e-9;
            anglePhi = 0.1;
            theta = 0;

            // Zeroing tb1Value makes the next drawDiagram compute c = 0.
            DataExchange.tb1Value = 0;
            DataExchange.tb2Value = 0;
            DataExchange.tb3Value = 0;

        }

        #endregion

        #endregion
    }
}
