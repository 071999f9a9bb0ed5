/*
 * Animates three decay modes and plots the decay curve. The right viewport shows three nuclei: a
 * proton–neutron cluster flies out of the top one as an alpha particle, with two orbiting
 * electrons and a translucent shell once it is far enough out. A small sphere leaves the middle
 * nucleus as a beta particle, and a photon rises from the bottom one. The left viewport plots
 * N0·exp(−lambda·t), marking each halving with a vertical line. The static count field is the
 * animation clock for every moving part. initSim must run before close or resetValues, which use
 * the control lists and trackbar it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tao.OpenGl;

namespace ModernPhysics
{

    public class Radioactivity : ISim
    {
        /// <summary>
        /// Drawn once per frame at each of the three nucleus positions through DrawNucleus rather
        /// than by its own coordinates.
        /// </summary>
        private Sphere nucleus = new Sphere(0.15, 0.0, 0.0, 0.0);
        private Sphere electron = new Sphere(0.05, 0.0, 0.0, 0.0);

        Sphere proton1;
        Sphere proton2;
        Sphere neutron1;
        Sphere neutron2;
        Sphere beta;
        /// <summary>
        /// Shared by all translucent shells; each Draw call passes its own radius and centre.
        /// </summary>
        Sphere nucleusSkin = new Sphere();

        /// <summary>
        /// graphNum is static, so it is already 10000 when this instance initializer sizes the
        /// graph.
        /// </summary>
        private Graph graph = new Graph(graphNum);

        /// <summary>
        /// Passed to DrawNucleus; the middle and bottom nuclei use this plus 8 and plus 15, so the
        /// three look different.
        /// </summary>
        int nucleusSize = 50;
        private int sphereList;

        private Photon gamma = new Photon();

        GroupBox gb;
        ComboBox cb;
        Label lbl;
        TrackBar tb;

        IEnumerator iter;
        List<ArrayList> lst;

        /// <summary>
        /// Filled by getGraphScaleFactors through ref and then used to place the half-life markers
        /// in graph coordinates.
        /// </summary>
        double xFactor, yFactor;

        private string fileName = "radioactivity.rtf";

        public double lambda = 2.0e-9;
        /// <summary>
        /// 1.0e18 initial nuclei; it scales the plotted curve and the activity in calculate.
        /// </summary>
        public double N0 = 1.0e9*1.0e9;
        private static Int32 graphNum = 10000;
        /// <summary>
        /// Static animation clock. While it is below countLimit, each frame adds countInc in the
        /// alpha block and another 0.01 after the shells, so 0.02 per frame. It wraps back near
        /// zero after about 350 frames.
        /// </summary>
        public static double count = 0;
        private double countLimit = 7;
        private double countInc = 0.01;
        /// <summary>
        /// Once count passes 2.5, electrons orbit the departing alpha cluster and a shell is drawn
        /// around it.
        /// </summary>
        private double alphaRange = 2.5;
        public double halfLife;
        public double meanLife;
        public double activityBq;
        public double activityCi;

        GLWorld glWorld;
        /// <summary>
        /// Electron orbit angle in degrees, advanced by 5 on each frame that draws the electrons.
        /// </summary>
        public static double theta = 0.0;
        public static double theta1 = 0.0;
        public static double phase = 0.0;

        /// <summary>
        /// Compiles the two protons (red) and two neutrons (yellow) into one display list.
        /// simulateAnimate can then move the whole alpha cluster with a single translation before
        /// glCallList.
        /// </summary>
        public Radioactivity(GLWorld glWorld)
        {
            this.glWorld = glWorld;
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();

            sphereList = Gl.glGenLists(1);
            // 0x1300 is GL_COMPILE: the Draw2 calls are recorded into the list, not drawn now.
            Gl.glNewList(sphereList, 0x1300);   // list for spheres in matrix
            {
                Gl.glColor3d(0.8, 0, 0);
                proton1 = new Sphere(0.13, -3.0, 2.8, -1.0);
                proton1.Draw2();
                proton2 = new Sphere(0.13, -2.74, 2.8, -1.0);
                proton2.Draw2();

                Gl.glColor3d(0.9, 0.7, 0);
                neutron1 = new Sphere(0.13, -3.0, 2.56, -1.0);
                neutron1.Draw2();
                neutron2 = new Sphere(0.13, -2.74, 2.56, -1.0);
                neutron2.Draw2();
            }
            Gl.glEndList();

            // Starts at the middle nucleus (−3, 0.2, −1). simulateAnimate rebuilds it at the same
            // spot each frame and moves it only by the matrix translation.
            beta = new Sphere(0.05, -3.0, 0.2, -1.0);
        }

        /// <summary>
        /// Each entry of lst holds the controls of one kind, indexed by Ctrl constants, and the
        /// code takes them in enumeration order. The first two group boxes are shown. Labels are
        /// set as title, parameter name, value text and unit, and resetValues depends on that
        /// order. The trackbar is zeroed and graph and grid colours go back to their defaults.
        /// </summary>
        public void initSim(List<ArrayList> lst)
        {
            this.lst = lst;
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();
            iter.MoveNext();
            gb = (GroupBox)(iter.Current);
            gb.Visible = true;
            gb.BringToFront();
            iter.MoveNext();
            gb = (GroupBox)(iter.Current);
            gb.Visible = true;
            gb.BringToFront();

            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            cb = (ComboBox)(iter.Current);
            cb.Items.Clear();
            cb.Items.AddRange(new object[] {
            " Draw Graph",
            " Close Graph"});

            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            lbl = (Label)(iter.Current);
            lbl.Text = "Radioactivity";
            lbl.Visible = true;
            lbl.BringToFront();
            iter.MoveNext();
            lbl = (Label)(iter.Current);
            lbl.Text = "Disint.Constant";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)(iter.Current);
            lbl.Text = "2.000E-9";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)(iter.Current);
            lbl.Text = "1/years";
            lbl.Visible = true;

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)(iter.Current);
            tb.Value = 0;
            tb.Visible = true;
            iter.Reset();


            // Copies element by element, so the default arrays are not shared with the live colour
            // arrays.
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

        /// <summary>
        /// Draws one frame and advances count; it is meant to be called repeatedly. Push/Pop pairs
        /// keep each moving part's translation from leaking into the next.
        /// </summary>
        public void simulateAnimate()
        {
            glWorld.setViewRight();

            WindowWorld.drawLRViewportBorders();   // draw white borders

            Gl.glEnable(Gl.GL_LIGHTING);

            Gl.glPushMatrix();
            Gl.glTranslated(-3.0, 2.8, -1.0);
            nucleus.DrawNucleus(0.13, nucleusSize);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(-3.0, 0.2, -1.0);
            nucleus.DrawNucleus(0.13, nucleusSize + 8);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            Gl.glTranslated(-3.0, -2.6, -1.0);
            nucleus.DrawNucleus(0.13, nucleusSize + 15);
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            // The cluster's compiled position is x −3.0 to −2.74, so the translation shifts it
            // right by 0.1 plus count.
            if (count < countLimit)
            {
                // alpha particle movement, going outwards
                Gl.glTranslated(0.1 + count, 0.0, 0.0);       // increase distance along x-axis
                Gl.glCallList(sphereList);
                count += countInc;
            }

            // Applied on top of the alpha translation, so the electrons move with the cluster
            // while count is below countLimit.
            if (count > alphaRange)
            {
                Gl.glTranslated(-2.8, 2.6, -1.3);    // translate so it follows the nucleus
                Gl.glRotated(theta, 1.0, 0.0, 0.5);   // rotate around three axes
                Gl.glTranslated(0.05, 0.7, 0.0);      // move away by a radius sphere
                Gl.glColor3d(0.0, 1.0, 1.0);
                electron.Draw2();

                Gl.glTranslated(-0.3, -0.1, 0.0);
                Gl.glColor3d(0.0, 1.0, 1.0);
                Gl.glRotated(theta, 0.0, -1.5, 1.0);    // rotate around three axes
                electron.Draw2();
                theta += 5.0;                 // increment theta
            }

            Gl.glPopMatrix();
            Gl.glPushMatrix();
            // Only the translation moves the beta sphere; its constructor coordinates stay fixed
            // at the middle nucleus.
            if (count < countLimit)
            {
                // beta movement, going across
                Gl.glTranslated(0.0 + count, 0.0, 0.0);
                Gl.glColor3d(0.0, 0.8, 0.8);
                beta = new Sphere(0.05, -3.0, 0.2, -1.0);
                beta.Draw2();
            }
            Gl.glPopMatrix();

            Gl.glPushMatrix();
            // The photon keeps its own state: Update advances it 0.1 per frame and reset returns
            // it to the start when count wraps.
            if (count < countLimit)
            {
                // gamma ray moving upwards
                Gl.glTranslated(-3.0, -2.6, -1.0);
                Gl.glColor3d(1.0, 0.0, 1.0);
                gamma.Draw(0.0);
                gamma.Update(0.1);
            }
            Gl.glPopMatrix();

            // set the count back to zero to keep it looping
            if (count >= countLimit)
            {
                count = 0.0;
                gamma.reset();
            }

            // Shells are drawn last with depth writes off so they don't hide objects behind them.
            // Lighting is off so the 0.3-alpha grey is used as given.
            Gl.glEnable(Gl.GL_BLEND);   // enable transparent 
            Gl.glDepthMask(Gl.GL_FALSE);
            Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor4d(0.4, 0.4, 0.4, 0.3);
            Gl.glPushMatrix();
            nucleusSkin.Draw(0.75, -3.0, 2.8, -1.0, 30);
            nucleusSkin.Draw(0.75, -3.0, 0.2, -1.0, 30);
            nucleusSkin.Draw(0.75, -3.0, -2.6, -1.0, 30);
            if (count > alphaRange)
            {
                // Tracks the cluster centre: the spheres centre near x = −2.87 plus the 0.1 +
                // count shift, which is about count − 2.77. At count 4.0 the shell sits near x
                // 1.2.
                nucleusSkin.Draw(0.35, (count - 2.8), 2.7, -1.0, 30);
            }
            Gl.glPopMatrix();
            count += 0.01;  // increment outside the if block always for all closed outer shells

            Gl.glDisable(Gl.GL_BLEND);

            // Restores depth writes so later opaque drawing depth-tests normally.
            Gl.glDepthMask(Gl.GL_TRUE);
        }

        /// <summary>
        /// Restores the five-entry graph menu, centres the graph offsets, hides the title labels
        /// and resets view and windows. It then requests a generation-0 garbage collection.
        /// </summary>
        public void close()
        {
            // reset widgets and windows
            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            cb = (ComboBox)(iter.Current);
            cb.Items.Clear();
            cb.Items.AddRange(new object[] {
            "Draw Graph 1",
            "Draw Graph 2",
            "Draw Graph 3",
            "Draw Graph 4",
            "Close Graph"});

            graph.xDiff = graph.graphWidth / 2.0;
            graph.yDiff = graph.graphHeight / 2.0;

            DataExchange.titleLabel1.Hide();
            DataExchange.titleLabel2.Hide();
            glWorld.setView(0, 0);
            WindowWorld.ResetWindowPositions();
            GC.Collect(0);
        }

        //------------------   Draw Simple Diagram Methods -------------------//

        public void drawDiagram()
        {
        }


        //-------------------- Simple Line Graph Methods ----------------------//

        public void initGraph()
        {
            // Sets graph geometry and precomputes x samples from 0 to 5 years in steps of 5/10000
            // = 0.0005.
            graph.NUM = graphNum;
            if (DataExchange.graphID == 1)
            {
                DataExchange.graphMainLabel.Text = "Graph\nNumber of Nuclei vs Time";
                DataExchange.graphXLabel.Text = "Time(year)";
                DataExchange.graphYLabel.Text = "Nuclei Present";

            }
            graph.viewportID = 5;
            graph.graphHeight = 8.976377952755906;
            graph.graphWidth = 8.0;
            graph.graphPos.x = 0.0;
            graph.graphPos.y = 0.0;
            graph.graphPos.z = 0.0;
            graph.xDiff = 0.0;
            graph.yDiff = 0.0;
            graph.origin = 1;

            double dt1 = 5.0 / graphNum;
            for (Int32 i = 0; i < graphNum; i++)
            {
                graph.xData[i] = i * dt1;
            }
            for (Int32 i = 0; i < graphNum; i++)
            {
                // Uses a fixed rate of 1.0e-6 rather than lambda, so yy does not follow user
                // changes; drawGraph recomputes yData instead.
                graph.yy[i] = N0 * Math.Exp(-1.0e-6 * ConvertUnit.year2Second(graph.xData[i]));
            }
            graph.nGraphs = 1;

            graph.viewportID = 5;
        }

        /// <summary>
        /// Recomputes yData from the current lambda on every call, so changes made in readValues
        /// show on the next frame. N starts at N0. The first sample below N/2 gets a vertical line
        /// and N is halved, so the next line needs the curve below N0/4, then N0/8, and so on.
        /// </summary>
        public void drawGraph()
        {
            double yVal, N = N0;
            int index;
            glWorld.setViewLeft();
            WindowWorld.drawLRViewportBorders();   // draw white borders

            if (DataExchange.graphID == 1)
            {
                for (int i = 0; i < graphNum; i++)
                {
                    graph.yData[i] = N0 * Math.Exp(-lambda * ConvertUnit.year2Second(graph.xData[i]));
                }
                // getGraphScaleFactors - calls before drawing graph
                graph.getGraphScaleFactors(ref xFactor, ref yFactor);
                graph.drawParametricGraphV();
                Gl.glDisable(Gl.GL_LIGHTING);   // disable lighting to allow straight lines to be shown properly
                for (int i = 0; i < graphNum; i++)
                {
                    yVal = graph.yData[i];

                    if (yVal < (N / 2.0))
                    {
                        index = i;
                        Gl.glBegin(Gl.GL_LINES);
                        Gl.glColor3d(1.0, 1.0, 1.0);
                        // Maps the sample's x into viewport coordinates with the same xFactor
                        // scaling used by the graph, rising from the fixed baseline −4.43.
                        Gl.glVertex2d(graph.xData[index] * 2 * xFactor - 3.95, -4.43);
                        Gl.glVertex2d(graph.xData[index] * 2 * xFactor - 3.95, 2 * yFactor * graph.yData[index]);
                        Gl.glEnd();
                        N = N / 2.0;
                    }
                }
                // draw cone arrows towards scale and parallel to axis
                Arrow.filledUp(-2.7, 3.3, -0.2);
                Arrow.filledRight(1.8, -3.7, -0.2);
            }
        }

        //--------------------------- Generic Methods -------------------------//

        public void calculate()
        {
            // 0.693 approximates ln 2. With lambda 2.0e-9: half-life 3.465e8, mean life 5e8,
            // activity 2.0e-9 × 1e18 = 2e9 Bq, and 2e9 / 3.7e10 ≈ 0.054 Ci, since 1 Ci is 3.7e10
            // Bq.
            halfLife = 0.693 / lambda;
            meanLife = 1.0 / lambda;
            activityBq = lambda * N0;
            activityCi = activityBq / 3.7e10;
        }

        public void renderScene()
        {
            drawGraph();
            drawDiagram();
            drawBorders();
        }

        public void drawBorders()
        {
        }

        // show calculated values
        public void showValues()
        {
            // Runs calculate first so the dialog reflects the current lambda, not values from an
            // earlier call.
            calculate();
            FormOutput formOutput = new FormOutput();

            formOutput.mainLabel.Text = "Radioactivity";
            formOutput.labelValueName1.Text = "Lambda";
            formOutput.labelValue1.Text = lambda.ToString("G6");
            formOutput.labelUnit1.Text = "/s";

            formOutput.labelValueName2.Text = "Half Life";
            formOutput.labelValue2.Text = halfLife.ToString("G6");
            formOutput.labelUnit2.Text = "s";

            formOutput.labelValueName3.Text = "Mean Life";
            formOutput.labelValue3.Text = meanLife.ToString("G6");
            formOutput.labelUnit3.Text = "s";

            formOutput.labelValueName4.Text = "Initial Number of Nuclei";
            formOutput.labelValue4.Text = N0.ToString("E1");
            formOutput.labelUnit4.Text = "";

            formOutput.labelValueName5.Text = "Activity";
            formOutput.labelValue5.Text = activityBq.ToString("E5");
            formOutput.labelUnit5.Text = "Bq";

            formOutput.labelValueName6.Text = "Activity";
            formOutput.labelValue6.Text = activityCi.ToString("E5");
            formOutput.labelUnit6.Text = "Ci";
            
            // Disposes the entries at indices 6 to 9 so only the filled rows remain visible.
            for (int i = 6; i < 10; i++)
            {
                formOutput.labelValueNames[i].Dispose();
                formOutput.labelValues[i].Dispose();
                formOutput.labelUnits[i].Dispose();
            }

            formOutput.ShowDialog();
            // ShowDialog does not dispose a form, so it is disposed here after the dialog closes.
            formOutput.Dispose();
        }

        // read required values for calculation
        public void readValues()
        {
            FormInput formInput = new FormInput();

            formInput.mainLabel.Text = "Radioactivity";
            formInput.labelParam1.Text = "Constant of Disintegration";
            formInput.labelParamUnit1.Text = "2.0*E-9/year";

            // Keeps only the first input row by disposing entries 1 to 7.
            for (int i = 1; i < 8; i++)
            {
                formInput.textBoxParams[i].Dispose();
                formInput.labelParams[i].Dispose();
                formInput.labelParamUnits[i].Dispose();
            }

            formInput.ShowDialog();
            if (formInput.done)
            {
                // The input is a multiplier on the default 2.0e-9, so entering 3 gives lambda
                // 6.0e-9. DataExchange.tb1Value receives the same value.
                lambda = formInput.param1 * 2.0e-9;

                DataExchange.tb1Value = lambda;
                // Cleared so a later dialog on this form does not read a stale completion flag.
                formInput.done = false;
            }
            formInput.Dispose();
        }

        public string getFileName()
        {
            return fileName;
        }

        public void resetValues()
        {
            // Restores the default lambda and trackbar position.
            lambda = 2.0e-9;
            tb.Value = 0;

            // The three MoveNext calls land on the third label, which initSim set up as the value
            // text.
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            iter.MoveNext();
            iter.MoveNext();
            lbl = (Label)(iter.Current);
            lbl.Text = "2.000E-9";
            lbl.Visible = true;
        }
    }
}
