/*
 * Simulates energy bands in a crystal. It draws a lattice of spheres in the top-right viewport,
 * pairs of horizontal band lines in the bottom-right viewport, and a graph of the band function y
 * over alphaxa in the left viewport with shaded regions. initSim takes over shared WinForms
 * controls from lists indexed by Ctrl constants and picks each control by its position. close
 * walks the same lists in the same order to hide the controls and restore their other texts. The
 * parameters a, b, V0 and V0J are set by readValues or resetValues and feed calculate, which turns
 * the field alphaxa into energy and y; initGraph and drawGraph set alphaxa and read y once per
 * sample. DataExchange carries the graph choice, button flag, misc selection and labels between
 * this class and the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Tao.Platform.Windows;
using Tao.OpenGl;

namespace ModernPhysics
{
    //------------------------------------------------------------ EnergyBands ----
    public class EnergyBands : ISim
    {
        //  Enum for Bands.materialType
        public enum materialType { CONDUCTOR, SEMICONDUCTOR, NONCONDUCTOR, GRAPHDEPENDENT };

        //  Default Parameters
        private const double aStart = 2e-10;
        /// <summary>
        /// bStart and aStart are in metres; readValues multiplies angstrom input by 1e-10, so
        /// 1.8e-09 corresponds to the "18.0" and 2e-10 to the "2.0" that initSim writes into the
        /// value labels.
        /// </summary>
        private const double bStart = 1.8e-09;
        /// <summary>
        /// V0 is in eV for display, while calculate uses V0J in joules; readValues keeps the two in
        /// step through ConvertUnit.e2J, and resetValues restores both together.
        /// </summary>
        private const double V0Start = 15;
        /// <summary>
        /// Lattice spacing used by simulateAnimate's loops and by drawDiagram to choose the number
        /// of band lines; resetValues sets it back to 4.5.
        /// </summary>
        public double distance = 4.5;
        public double V0 = V0Start;
        public double V0J = 2.403264693e-18;
        public double b = bStart;
        public double a = aStart;
        private string fileName = "bands.rtf";

        /// <summary>
        /// All three data arrays of this graph (xData, yData, yy) are indexed from 0 to NUM - 1
        /// below.
        /// </summary>
        private Graph graph = new Graph(NUM);      

        private Sphere atom = new Sphere();

        /// <summary>
        /// These control fields are scratch slots: each holds the last control fetched from lst and
        /// is overwritten as the lists are walked.
        /// </summary>
        private GroupBox gb;
        private ComboBox cb;
        private Label lbl;
        private TrackBar tb;
        private Button btn1;
        private GLWorld glWorld;
        /// <summary>
        /// Filled by graph.getGraphScaleFactors in drawGraph and used to turn graph coordinates
        /// into vertex positions for the guide lines and shaded quads.
        /// </summary>
        private double xfactor, yfactor;
        /// <summary>
        /// Kept from initSim so close and resetValues reach the same controls; initSim must run
        /// before either of them, since they read lst, and resetValues also reads cb.
        /// </summary>
        private List<ArrayList> lst;
        public double energy;
        /// <summary>
        /// Shared working values: calculate reads alphaxa and writes energy, alpha and y. Callers
        /// set alphaxa first and read y afterwards, so nothing here is passed as a parameter.
        /// </summary>
        private double alpha, alphaxa, barrierStrength, y, P;
        private const int NUM = 10000;
        /// <summary>
        /// halfNUM is NUM / 2 because every fill loop writes index i and its mirror NUM - i - 1 in
        /// one pass.
        /// </summary>
        private const int halfNUM = 5000;
        private double hCutSqr, c1, c2, c3;
        /// <summary>
        /// Sample indices found in drawGraph for the shaded quads; they persist between frames, so
        /// if a frame finds no matching sample, the previous index (0 at first) is used.
        /// </summary>
        private int index1, index2, index3;
        private IEnumerator iter;

        /// <summary>
        /// The GL view is prepared before glWorld is stored, and calculateTempConsts must run here
        /// because calculate divides by and multiplies with the constants it sets.
        /// </summary>
        public EnergyBands(GLWorld glWorld)
        {
            initGLWorld(glWorld);
            this.glWorld = glWorld;
            calculateTempConsts();
        }

        private void calculateTempConsts()
        {
            // c1 and c2 are built from hCutSqr and the same mass literal, so c1 * c2 is 1. c1 maps
            // alphaxa to energy, c2 maps energy back to alpha, and c3 scales the sin(x)/x term of
            // y.
            hCutSqr = 1.1121212519774841e-68;
            c1 = hCutSqr / 1.821876376e-30;
            c2 = 1.821876376e-30 / hCutSqr;
            c3 = Constant.me / hCutSqr;
        }

        //------------------------------------------ initializing Properties ----
        //  initialize data to standard Values
        public void initSim(List<ArrayList> lst)
        {
            this.lst = lst;

            // Controls are chosen purely by position, so the order of each list must match the
            // MoveNext sequence here and in close.
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();

            //  Group Box
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;

            //  Group Box
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;
            gb.BringToFront();

            //  Empty Group Box
            iter.MoveNext();
            // Two MoveNext calls skip the third group box; the fourth becomes the "Material Type"
            // box and is moved next to the others.
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Text = "Material Type";
            gb.Visible = true;
            gb.SetBounds(460, -2, 168, 44);
            gb.BringToFront();

            //  ComboBox
            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            // Items are cleared before adding so the graph choices of the previous simulation do
            // not remain in the first combo box.
            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { " Draw Graph", " Close Graph" });

            //  ComboBox
            iter.MoveNext();
            // The second combo box is not cleared here; close clears its items, so an initSim that
            // follows a close starts from an empty list.
            cb = (ComboBox)iter.Current;
            cb.Items.AddRange(new object[] { " Conductor", " Semiconductor", " Nonconductor", " Graph Dependent" });
            cb.Text = "List";
            cb.Visible = true;
            cb.BringToFront();


            //  Label 1
            iter = lst[Ctrl.LABEL].GetEnumerator();
            // Ten labels are filled in order. Labels 3, 6 and 9 show the starting b, a and V0 as
            // fixed text; they are not recomputed from the fields.
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Energy Bands";
            lbl.Visible = true;
            lbl.BringToFront();

            //  Label 2
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Width of PB(b)";
            lbl.Visible = true;

            //  Label 3
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "18.0";
            lbl.Visible = true;

            //  Label 4
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Angstrom";
            lbl.Visible = true;
            lbl.SetBounds(100, 66, 19, 25);

            //  Label 5
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Width of PW(a)";
            lbl.Visible = true;

            //  Label 6
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "2.0";
            lbl.Visible = true;

            //  Label 7
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Angstrom";
            lbl.Visible = true;
            lbl.SetBounds(300, 66, 19, 25);

            //  Label 8
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Height of PB(V0)";
            lbl.Visible = true;

            //  Label 9
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "15.0";
            lbl.Visible = true;

            //  Label 10
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "eV";
            lbl.Visible = true;


            //  TrackBar 1
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            // All three track bars start at 0; resetValues sets the same values again.
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            //  TrackBar 2
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            //  TrackBar 3
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            //  Button
            iter = lst[Ctrl.BUTTON].GetEnumerator();
            iter.MoveNext();
            // The button is relabelled and moved here; close restores its text and bounds.
            btn1 = (Button)iter.Current;
            btn1.Text = "Reset Graph";
            btn1.SetBounds(395, 138, 105, 26);
            btn1.Visible = true;
            iter.Reset();

            //  TitleLabel
            DataExchange.titleLabel1.Text = "Crystal Formation";
            DataExchange.titleLabel1.SetBounds(515, 140, 50, 25);
            DataExchange.titleLabel1.Show();
            DataExchange.titleLabel2.Text = "Energy Bands";
            DataExchange.titleLabel2.SetBounds(515, 424, 50, 25);
            DataExchange.titleLabel2.Show();  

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
            // setView must come before initGl; close calls setView(0, 0) again to return to the
            // same view.
            glWorld.setView(0, 0);
            glWorld.initGl();
        }

        //------------------------------------------------------ animate ----
        public void simulateAnimate()
        {
            //  draw Crystal Formation
            glWorld.setViewTopRight();
            WindowWorld.drawLRTBViewportBorders();
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glColor3d(0, 0.8, 0.3);

            // The loop y is a local that hides the field y written by calculate. With distance 4.5
            // each axis takes two positions (-2.8, 1.7 and -2.5, 2.0), giving 8 spheres; with 2.0
            // each axis takes three, giving 27, matching drawDiagram's counts. distance must be
            // positive for the loops to end.
            for (double x = -2.8; x <= 3; x += distance)
            {
                for (double y = -2.8; y <= 3; y += distance)
                {
                    for (double z = -2.5; z <= 3; z += distance)
                    {
                        // The rotation is applied freshly for each sphere inside push/pop, so it
                        // does not accumulate and the modelview matrix is unchanged after the
                        // loops.
                        Gl.glPushMatrix();

                        Gl.glRotated(25, 0.5, -0.7, 0.0);
                        atom.Draw(0.22, x, y, z, 8);

                        Gl.glPopMatrix();
                    }
                }
            }
        }

        //------------------------------------------------------ close ----
        //  close and reset to standard value
        public void close()
        {
            //  garbage collection
            GC.Collect(0);

            // close walks the group box list in the same order as initSim so each step reaches the
            // same box.
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();

            //  Group Box
            iter.MoveNext();
            // Two MoveNext calls select the second box, which is hidden; the first box, shown by
            // initSim, is not touched here.
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Hide();

            iter.MoveNext();
            iter.MoveNext();
            // After two more MoveNext calls, the fourth box gets back its "Misc" text and bounds
            // before it is hidden.
            gb = (GroupBox)iter.Current;
            iter.MoveNext();
            gb.Text = "Misc";
            gb.SetBounds(378, -2, 168, 44);
            gb.Hide();

            //  ComboBox
            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            // The first combo box gets back its five generic entries in place of the two graph
            // entries.
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { "Draw Graph 1", "Draw Graph 2", "Draw Graph 3", "Draw Graph 4", "Close Graph" });
            //   ComboBox
            iter.MoveNext();
            // The material list is cleared and hidden, so the next initSim can add its four
            // entries to an empty list.
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Hide();

            //  Labels
            iter = lst[Ctrl.LABEL].GetEnumerator();
            // All ten labels are hidden in order; only the seventh has its bounds set, back to a
            // different position.
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.SetBounds(327, 66, 17, 18);
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Visible = false;

            //  TrackBar
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            // All three track bars are hidden; their values are left as they are.
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Visible = false;
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Visible = false;
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Visible = false;

            //  Button
            iter = lst[Ctrl.BUTTON].GetEnumerator();
            iter.MoveNext();
            // Text and bounds go back to the values seen before initSim changed them.
            btn1 = (Button)iter.Current;
            btn1.Text = "Button1";
            btn1.SetBounds(555, 228, 139, 26);
            btn1.Visible = false;

            iter.Reset();

            //  Energy Bands Graph
            DataExchange.label1.Hide();
            DataExchange.label2.Hide();
            DataExchange.label3.Hide();
            DataExchange.graphMainLabel.Hide();
            DataExchange.graphXLabel.Hide();
            DataExchange.graphYLabel.Hide();

            // initGraph sets xDiff and yDiff to 0; here they go back to half the graph width and
            // height.
            graph.xDiff = graph.graphWidth/2;
            graph.yDiff = graph.graphHeight/2;

            //  titleLabel
            DataExchange.titleLabel1.Hide();
            DataExchange.titleLabel2.Hide();

            DataExchange.bandsGraphYLabel.Hide();
            DataExchange.bandsGraphXLabel.Hide();

            //  reset to normal perspective
            glWorld.setView(0, 0);

            //Reset Window Positions
            WindowWorld.ResetWindowPositions();
        }

        //------------------------------------------------------ draw diagram ----
        public void drawDiagram()
        {
            // Line pairs per band follow the atom count: 8, 27, 64, 125 and 216 are the cubes of 2
            // to 6. Values exactly on a boundary, such as 2.725, match no branch and keep the
            // previous count.
            int multiplicator = 8;
            // xOrigin is the vertical offset of the current line pair. It starts at 0.1 and grows
            // by yPos per band.
            double xOrigin = 0.1;
            double yPos = 0, upshift = 1;

            //  setup for bottom right window
            glWorld.setViewBottomRight();
            WindowWorld.drawLRTBViewportBorders();

            //  other settings
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.2, 0.9);

            // Values of misc outside 0 to 3 keep upshift at 1. In case 3, with V0 = 15 and b =
            // 1.8e-9, V0 * b * 1e10 is 270, so upshift is about -264.2. yPos is then negative
            // (about -0.00038 at distance 4.5), and the lines step downward.
            switch(DataExchange.misc)
            {
               case 0: upshift = 1.9;
                            break;
                case 1: upshift = 2.6;
                            break;
                case 2: upshift = 5;
                            break;
                case 3: upshift = -1.00000000675 * (V0 * b * 1e10 - 4) + 1.8;             //Linear Adjustment for distances between 1 and 2 Ansgtrom
                            break;
            }

            glWorld.setViewBottomRight();
            // Every two vertices form one segment, and colour changes between glBegin and glEnd
            // apply to the following vertices.
            Gl.glBegin(Gl.GL_LINES);

            if (distance < 4.5 && distance > 2.725)
            { multiplicator = 8; }

            else if (distance < 2.725 && distance > 1.825)
            { multiplicator = 27; }

            else if (distance < 1.825 && distance > 1.45)
            { multiplicator = 64; }

            else if (distance < 1.45 && distance > 1.1)
            { multiplicator = 125; }

            else if (distance < 1.1)
            { multiplicator = 216; }

            // Line step per band. At distance 4.5 with upshift 1.9 it is 0.8 / (1.9 * 8), about
            // 0.053.
            yPos = (4.5 - distance + 0.8) / (upshift * multiplicator);

            for (int i = 0; i < multiplicator; i++)
            {
                Gl.glColor3d(0.9, 0.2, 0.9);
                Gl.glVertex3d(-1.5, 0.0 + xOrigin, 0.05);
                Gl.glVertex3d(2, 0.0 + xOrigin, 0.05);
                Gl.glColor3d(1.0, 0.2, 0.2);
                Gl.glVertex3d(-1.5, -2.2 + xOrigin, 0.05);
                Gl.glVertex3d(2, -2.2 + xOrigin, 0.05);
                
                xOrigin += yPos;
            }
            Gl.glEnd();
        }

        //  init Graph
        public void initGraph()
        {
            // Only graph 1 builds data; any other graphID leaves the graph untouched.
            if (DataExchange.graphID == 1)
            {
                //  set Label
                DataExchange.graphMainLabel.Text = "      General  Graph";
                DataExchange.graphYLabel.Hide();
                DataExchange.graphXLabel.Hide();

                DataExchange.bandsGraphXLabel.Show();
                DataExchange.bandsGraphYLabel.Show();

                //  init Graph
                graph.graphHeight = 228 / 25.4;
                graph.graphWidth = 8;

                graph.graphPos.x = 0;
                graph.graphPos.y = 0;
                graph.graphPos.z = 0;

                // Zero offsets here are undone by close, which sets them to half the width and
                // height.
                graph.xDiff = 0;
                graph.yDiff = 0;

                //  set dataValues of x-Axis
                double xSteps = (8 * Math.PI) / NUM;
                for (int i = 0; i < halfNUM; i++)
                {
                    alphaxa = -(8 * Math.PI) / 2 + (i*xSteps);

                    graph.xData[i] =  alphaxa;
                    graph.xData[NUM - i - 1] = -alphaxa;
                }

                //  set dataValues of y-Axis
                for (int i = 0; i < halfNUM; i++)
                {
                    alphaxa = graph.xData[i];
                    calculate();

                    graph.yData[i] =  y;
                    graph.yData[NUM - i - 1] = y;
                }

                //  set Values for parametric Graphs
                for (int i = 0; i < halfNUM; i++)
                {
                    // Fills graph.yy with the same band function as calculate. barrierStrength and
                    // P do not change within the loop; showValues computes them the same way.
                    energy = graph.xData[i] * graph.xData[i] * c1 / (a*a);                          //J
                    barrierStrength = b * V0J;
                    alpha = Math.Sqrt(c2 * ConvertUnit.e2J(energy));
                    P = Constant.me * barrierStrength * a / hCutSqr;
                    graph.yy[i] = c3 * V0J * a * b * Math.Sin(graph.xData[i]) / graph.xData[i] + Math.Cos(graph.xData[i]);
                    graph.yy[NUM - i - 1] = graph.yy[i];
                }

                //  parameters of Graph
                graph.nGraphs = 1;
                graph.viewportID = 5;
            }
        }

        //------------------------------------------------------ draw Graph ----
        public void drawGraph()
        {
            //  setup for Graph
            glWorld.setViewLeft();
            WindowWorld.drawLRViewportBorders();

            //  if selected in drop down box
            if (DataExchange.graphID == 1)
            {
                // A buttonFlag of 1 rebuilds the graph data once; setting it to -1 stops the
                // rebuild from repeating on later frames.
                if (DataExchange.buttonFlag == 1)
                {
                    initGraph();

                    DataExchange.buttonFlag = -1;
                }

                //  dataValues of Graph
                for (int i = 0; i < halfNUM; i++)
                {
                    alphaxa = graph.xData[i];
                    calculate();

                    graph.yData[i] = y;
                    graph.yData[graph.NUM - i - 1] = y;
                }

                //  call draw graph
                graph.drawParametricGraphV();
                graph.getGraphScaleFactors(ref xfactor, ref yfactor);

                Gl.glLineWidth(1.0f);
                Gl.glColor3d(1.0, 0.3, 0.9);
                Gl.glDisable(Gl.GL_LIGHTING);

                // Two horizontal lines at ±yfactor mark y = +1 and y = -1 in graph units across
                // the plot width.
                Gl.glBegin(Gl.GL_LINES);
                Gl.glVertex3d(-4.0, yfactor, 0.0);
                Gl.glVertex3d(4.0, yfactor, 0.0);
                Gl.glVertex3d(-4.0, -yfactor, 0.0);
                Gl.glVertex3d(4.0, -yfactor, 0.0);
                Gl.glEnd();

                //  determine indices
                for (int i = halfNUM; i < NUM; i++)
                {
                    if (graph.xData[i] > 0 && graph.xData[i] < Math.PI && graph.yData[i] > 0.98 && graph.yData[i] < 1.001)
                    {
                        index1 = i;
                    }
                    if (graph.xData[i] > Math.PI && graph.xData[i] < 2 * Math.PI && graph.yData[i] < -0.98 && graph.yData[i] > -1.001)
                    {
                        index2 = i;
                    }
                    if (graph.xData[i] > 2 * Math.PI && graph.xData[i] < 3 * Math.PI && graph.yData[i] > 0.98 && graph.yData[i] < 1.001)
                    {
                        index3 = i;
                    }
                }

                //Color the areas

                Gl.glEnable(Gl.GL_BLEND);
                // Depth writes are disabled while the half-transparent quads are drawn and
                // re-enabled afterwards, so later drawing is not hidden behind them.
                Gl.glDepthMask(Gl.GL_FALSE);
                Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glColor4d(0.55, 0.95, 0.55, 0.5);
                // Each quad spans from xData[index k] to kπ horizontally and between ±yfactor
                // vertically, for k = 1, 2 and 3.
                Gl.glVertex3d(xfactor * graph.xData[index1], yfactor, 0.1);
                Gl.glVertex3d(xfactor * graph.xData[index1], -yfactor, 0.1);
                Gl.glVertex3d(xfactor * Math.PI, -yfactor, 0.1);
                Gl.glVertex3d(xfactor * Math.PI, yfactor, 0.1);
                Gl.glVertex3d(xfactor * graph.xData[index2], -yfactor, 0.1);
                Gl.glVertex3d(xfactor * 2 * Math.PI, -yfactor, 0.1);
                Gl.glVertex3d(xfactor * 2 * Math.PI, yfactor, 0.1);
                Gl.glVertex3d(xfactor * graph.xData[index2], yfactor, 0.1);
                Gl.glVertex3d(xfactor * graph.xData[index3], yfactor, 0.1);
                Gl.glVertex3d(xfactor * graph.xData[index3], -yfactor, 0.1);
                Gl.glVertex3d(xfactor * 3 * Math.PI, -yfactor, 0.1);
                Gl.glVertex3d(xfactor * 3 * Math.PI, yfactor, 0.1);
                Gl.glEnd();
                Gl.glDisable(Gl.GL_BLEND);
                Gl.glDepthMask(Gl.GL_TRUE);

                // Arrows

                Arrow.filledRight(1.8, -3.66, 0.0);
                Arrow.filledUp(-2.0, 3.2, 0.0);

                //  set labels
                DataExchange.graphYLabel.Hide();
                DataExchange.graphXLabel.Hide();
            }

            //  if picked three dimensional graph
            if (DataExchange.graphID == 2)
            {
                DataExchange.bandsGraphXLabel.Hide();
                DataExchange.bandsGraphYLabel.Hide();
            }
        }

        //  calculate values
        public void calculate()
        {
            // y equals P * sin(x) / x + cos(x), where x is alphaxa. P is me * b * V0J * a /
            // hCutSqr, the value showValues displays. For x = π / 2, y = 2P / π. a and alphaxa
            // must be non-zero for the divisions.
            energy = alphaxa * alphaxa * c1 / (a*a);                          //J
            alpha = Math.Sqrt(c2 * ConvertUnit.e2J(energy));
            y = c3 * V0J * a * b * Math.Sin(alphaxa) / alphaxa + Math.Cos(alphaxa);
        }

        //------------------------------------------ render scene
        public void renderScene()
        {
            // The graph is drawn before the band diagram; each sets its own viewport.
            drawGraph();
            drawDiagram();
        }

        //------------------------------------------ draw Borders (not needed) ----
        public void drawBorders()
        {}

        //------------------------------------------ show Input Values----
        public void showValues()
        {
            // Refreshes y and energy from the current parameters before they are displayed, and
            // the barrier strength and P as initGraph computes them.
            calculate();
            barrierStrength = b * V0J;
            P = Constant.me * barrierStrength * a / hCutSqr;

            // Only the first five rows are filled; rows at index 5 to 9 are disposed before the
            // dialog opens so they do not appear.
            FormOutput fo = new FormOutput();

                fo.mainLabel.Text = "Energy Bands";
                fo.labelValueName1.Text = "Distance Between Atoms";
                // b is shown in angstrom by multiplying metres by 1e10; the label text calls it
                // the distance between atoms.
                fo.labelValue1.Text = (b * 1e10).ToString("0.00");
                fo.labelUnit1.Text = "Angstrom";

                fo.labelValueName2.Text = "Potential";
                fo.labelValue2.Text = V0.ToString("0.00");
                fo.labelUnit2.Text = "eV";

                fo.labelValueName3.Text = "Distance Between Two Barriers";
                double temp = a * 1e10;
                fo.labelValue3.Text = temp.ToString("0.00");
                fo.labelUnit3.Text = "Angstrom";

                fo.labelValueName4.Text = "Barrier Strength";
                // Format "E7" prints the value in exponential form with seven decimals.
                fo.labelValue4.Text = barrierStrength.ToString("E7");
                fo.labelUnit4.Text = "N";

                fo.labelValueName5.Text = "P";
                fo.labelValue5.Text = P.ToString("E7");
                fo.labelUnit5.Text = "";

            for (int i = 5; i < 10; i++)
            {
                fo.labelValueNames[i].Dispose();
                fo.labelValues[i].Dispose();
                fo.labelUnits[i].Dispose();
            }

            // ShowDialog blocks until the form closes; it is then disposed.
            fo.ShowDialog();

            fo.Dispose();
        }

        //------------------------------------------ read and set Values----
        public void readValues()
        {
            FormInput fi = new FormInput();

            fi.mainLabel.Text = "Energy Bands";
            fi.labelParam1.Text = "Breadth of Potential Barrier(b)";
            fi.labelParam2.Text = "Breadth of Potential Well(a)";
            fi.labelParam3.Text = "Height of Potential Barrier(V0)";

            fi.labelParamUnit1.Text = "Angstrom";
            fi.labelParamUnit2.Text = "Angstrom";
            fi.labelParamUnit3.Text = "eV";

            // Inputs at index 3 to 7 are removed, leaving three parameter rows.
            for (int i = 3; i < 8; i++)
            {
                fi.textBoxParams[i].Dispose();
                fi.labelParams[i].Dispose();
                fi.labelParamUnits[i].Dispose();
            }
           
            fi.ShowDialog();

            // Values are applied only when the form reports done. Angstrom values become metres,
            // and V0J is recomputed so calculate uses the new barrier. done is cleared afterwards.
            if (fi.done == true)
            {
                b = fi.param1 * 1e-10;
                a = fi.param2 * 1e-10;
                V0 = fi.param3;
                V0J = ConvertUnit.e2J(V0);

                fi.done = false;
            }
            fi.Dispose();
        }

        public string getFileName()
        {
            return fileName;
        }

        /// <summary>
        /// Restores the combo text, track bars and parameters, then calls calculate so energy and y
        /// match the defaults for the current alphaxa; cb and lst come from initSim.
        /// </summary>
        public void resetValues()
        {
            cb.Text = "List";

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;

            distance = 4.5;
            energy = 0;
            V0 = V0Start;
            V0J = 2.403264693e-18;
            b = bStart;
            a = aStart;

            calculate();
        }
    }
}
