/*
 * Runs a photoelectric-effect simulation in an OpenGL view. initSim claims and labels the shared
 * WinForms controls passed in as lists; simulateAnimate draws one animation frame per call;
 * renderScene draws the graph, the circuit diagram, the borders and the grid. Frame state lives in
 * the static count, which moves through a photon phase, then an electron or idle phase, then a
 * reset, while slider values arrive through DataExchange. initGraph must run before drawGraph for
 * the chosen DataExchange.graphID, because it fills the arrays drawGraph reads. readValues and
 * resetValues change frequency and workFunctioneV, which the animation, graph and showValues read
 * on their next call.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;

using Tao.OpenGl;

namespace ModernPhysics
{
    public class Photoelectric:ISim
    {
        /// <summary>
        /// Work function in eV. The default 1.9 is one of the two values that simulateAnimate
        /// matches by exact equality (it maps to "Cesium"), and it matches the "1.9" text that
        /// initSim and resetValues put on the label.
        /// </summary>
        public double workFunctioneV = 1.9;
        /// <summary>
        /// Set from workFunctioneV through ConvertUnit.e2J in initSim and drawGraph, or from
        /// frequency and KE in calculateWorkFn. readValues does not refresh it, so it can lag
        /// workFunctioneV until one of those runs.
        /// </summary>
        public double workFunctionJ;
        /// <summary>
        /// Set only by calculateThreshFreq.
        /// </summary>
        public double thresholdFreq;
        /// <summary>
        /// h * frequency minus the converted work function. It goes negative below the threshold,
        /// and showValues reports that case as no emission.
        /// </summary>
        public double KE;
        public double intensity;
        /// <summary>
        /// Passed to graph.drawRealTimeNGraphs when graph 3 is shown.
        /// </summary>
        public double voltage;

        private string fileName = "photoelectric.rtf";
        private GroupBox gb;
        private Label lbl;
        private TrackBar tb;
        /// <summary>
        /// Shared enumerator reused by initSim, close and resetValues. Each walk restarts with
        /// GetEnumerator and relies on the controls sitting in a fixed order.
        /// </summary>
        private IEnumerator iter;
        /// <summary>
        /// Control lists indexed by Ctrl constants. Kept from initSim so close and resetValues
        /// reach the same controls.
        /// </summary>
        private List<ArrayList> lst;
        private ComboBox cb;
        private GroupBox graphgb;
        /// <summary>
        /// Holds the sample arrays (xData, yData, yy, ym) that initGraph fills and drawGraph plots;
        /// initGraph sets NUM to 500.
        /// </summary>
        private Graph graph = new Graph();

        public int graphID = 1;

        /// <summary>
        /// Cubic coefficients for the three current curves of graph 3, one row per curve, highest
        /// power first.
        /// </summary>
        private double[,] a;
        /// <summary>
        /// Photon energy h * xData[i] per sample, filled by initGraph for graphs 1 and 2 and read
        /// by drawGraph.
        /// </summary>
        private double[] energy ;

        /// <summary>
        /// Photon frequency in Hz. The default 1E14 matches the "1.0e+14" label text.
        /// </summary>
        public double frequency = 1E14;

        /// <summary>
        /// Animation clock, static, so every instance shares it. Below 2.8 photons are drawn and
        /// moved; from 2.8 electrons are drawn if the photon energy exceeds the work function; at
        /// 3.99 or more it returns to 0. Each frame adds 0.05, so the photon phase lasts about 56
        /// frames and the later phase about 24.
        /// </summary>
        private static double count = 0;

        private Photon ph = new Photon();
        private Photon ph1 = new Photon();
        private Photon ph2 = new Photon();
        private Photon ph3 = new Photon();

        private Cube cube = new Cube();
        /// <summary>
        /// The four electron spheres differ only in their second constructor argument: 0, 0.2, -0.2
        /// and 0.4.
        /// </summary>
        private Sphere Elec = new Sphere(0.05,0.0,0.0,0.0);
        private Sphere Elec1 = new Sphere(0.05, 0.2, 0.0, 0.0);
        private Sphere Elec2 = new Sphere(0.05, -0.2, 0.0, 0.0);
        private Sphere Elec3 = new Sphere(0.05, 0.4, 0.0, 0.0);

        private GLWorld glWorld;
        /// <summary>
        /// RGB rows for the photons, running from dark red through yellow and green to blue and
        /// magenta. simulateAnimate picks a row as tb1Value / 26, so the 20 rows cover slider
        /// values 0 to 519.
        /// </summary>
        public double[,] color ={{0.3,0.0,0.0},
                                {0.5,0.0,0.0},
                                {0.8,0.0,0.0},
                                {1.0,0.0,0.0},
                                {1.0,0.3,0.0},
                                {1.0,0.5,0.0},
                                {1.0,0.8,0.0},
                                {1.0,1.0,0.0},
                                {0.8,1.0,0.0},
                                {0.5,1.0,0.0},
                                {0.3,1.0,0.0},
                                {0.0,1.0,0.0},
                                {0.0,0.8,0.3},
                                {0.0,0.5,0.5},
                                {0.0,0.3,0.8},
                                {0.0,0.0,1.0},
                                {0.3,0.0,1.0},
                                {0.5,0.0,1.0},
                                {0.8,0.0,1.0},
                                {1.0,0.0,1.0}
                                };
        

        /// <summary>
        /// Current row of color, recomputed at the start of each frame.
        /// </summary>
        private int c;

        /// <summary>
        /// Prepares the view and GL state on the given world before keeping it. initGLWorld repeats
        /// the first two steps for any world without storing it.
        /// </summary>
        public Photoelectric(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
            this.glWorld = glWorld;
        }

        /// <summary>
        /// Walks each control list in its fixed order, so it needs two group boxes, one combo box,
        /// thirteen labels and four trackbars. On a shorter list, iter.Current throws once MoveNext
        /// has run past the end.
        /// </summary>
        public void initSim(List<ArrayList> lst)
        {
            this.lst = lst;

            iter = lst[Ctrl.GROUPBOX].GetEnumerator();

            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;
            gb.BringToFront();

            iter.MoveNext();
            graphgb = (GroupBox)iter.Current;
            graphgb.Visible = true;
            graphgb.BringToFront();

            //remove non-existence graphs
            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            // initGraph and drawGraph handle graph IDs 1 to 3 only.
            cb.Items.Remove("Draw Graph 4");
            cb.Items.Remove("Draw Graph 5");

            iter = lst[Ctrl.LABEL].GetEnumerator();
            
            // Label order is the title, then name, value and unit for frequency, intensity,
            // voltage and work function. resetValues skips through this same order to reach the
            // value labels.
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Photoelectric Effect";
            lbl.Visible = true;
            lbl.BringToFront();

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Frequency";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "1.0e+14";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Hz";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Intensity of Light";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.0";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = " "; // Unit
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Voltage";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.0";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Volts";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Work Function";
            lbl.Visible = true;


            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "1.9";
            lbl.Visible = true;

            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "eV";
            lbl.Visible = true;

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();

            // All four sliders start at 0, matching the zeroed value labels; only the first also
            // gets its minimum set.
            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Minimum = 0;
            tb.Value=0; 
            tb.Visible = true;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value=0;
            tb.Visible = true;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            // Bounds are fixed pixel positions in the shared window.
            DataExchange.titleLabel1.Text = "Simulation";
            DataExchange.titleLabel1.SetBounds(720, 140, 90, 22);
            DataExchange.titleLabel1.Visible = true;

            DataExchange.titleLabel2.Text = "Experimental Diagram";
            DataExchange.titleLabel2.SetBounds(670, 430, 90, 22);
            DataExchange.titleLabel2.Visible = true;

            DataExchange.label3.Text = "Metal Surface";
            DataExchange.label3.SetBounds(530, 200, 108, 22);
            DataExchange.label3.Visible = true;

            DataExchange.label1.Text = "uA";
            DataExchange.label1.SetBounds(630, 470, 36, 22);
            DataExchange.label1.Visible = true;

            DataExchange.label2.Text = "V";
            DataExchange.label2.SetBounds(780, 570, 36, 22);
            DataExchange.label2.Visible = true;
            // Photon.initPhase is static, so this reset affects every photon.
            Photon.initPhase = 0.0;
            // Gives workFunctionJ a value for the default 1.9 before readValues or drawGraph runs.
            workFunctionJ = ConvertUnit.e2J(workFunctioneV);

            // Copies the defaults held in DataExchange into the shared graph and grid colour
            // arrays so this simulation starts from them.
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
        /// Draws one frame and advances the static count. It picks the metal label from
        /// workFunctioneV, draws the lit cube, and draws two rotated photon groups while count is
        /// below 2.8. After that, electrons are drawn until the reset at 3.99, but only if h *
        /// frequency exceeds workFunctioneV * Constant.e.
        /// </summary>
        public void simulateAnimate()
        {
            // The cast happens before the division, so this is integer division. Slider value 100
            // gives row 3 (pure red) and 300 gives row 11 (pure green); values of 520 or more
            // would index past the 20 rows.
            c = (int)DataExchange.tb1Value/26;
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glDisable(Gl.GL_LIGHTING);

            // The branches test open ranges. Values exactly on 2.2, 2.3, 2.5 or 3.2, and values
            // below 1.9 or at 6.4 and above, match none and leave label4 with whatever name it
            // had. Only 1.9 and 4.7 are matched by exact equality.
            if(workFunctioneV==1.9)
            {
                DataExchange.label4.Text="Cesium";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV>1.9 && workFunctioneV<2.2)
            {
                DataExchange.label4.Text="Potassium";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV>2.2 && workFunctioneV<2.3)
            {
                DataExchange.label4.Text="Sodium";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV>2.3 && workFunctioneV<2.5)
            {
                DataExchange.label4.Text="Lithium";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV>2.5 && workFunctioneV<3.2)
            {
                DataExchange.label4.Text="Calcium";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV>3.2 && workFunctioneV<4.7)
            {
                DataExchange.label4.Text="Copper";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV==4.7)
            {
                DataExchange.label4.Text="Silver";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            if(workFunctioneV>4.7 && workFunctioneV<6.4)
            {
                DataExchange.label4.Text="Platinum";
                DataExchange.label4.SetBounds(530, 230, 50, 22);
                DataExchange.label4.Visible=true;
            }
            
            // The cube is drawn with lighting on, and lighting is switched off afterwards, so the
            // later glColor3d calls set the photon and electron colours directly.
            Gl.glPushMatrix();
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glTranslated(2.05, 0.85, -1.8);
            cube.Draw(2.9, 0.15, 3.9);
            Gl.glPopMatrix();
            Gl.glDisable(Gl.GL_LIGHTING);

            
            Gl.glPushMatrix();
            Gl.glTranslated(4, 1.4, 0);
            Gl.glRotated(40, 0.0, 0.0, 1.0);

            // The slider thresholds are cumulative: above 400 all four blocks run, and each
            // glTranslated adds to the offset left by earlier blocks inside this pushed matrix.
            // Colour is set only in the first block and stays in GL state for the later blocks and
            // the second group.
            if (count < 2.8)
            {
                if (DataExchange.tb2Value > 1)
                {
                    Gl.glColor3d(color[c,0],color[c,1], color[c,2]);
                    ph.Draw();
                }
                if (DataExchange.tb2Value > 200)
                {
                    ph.Draw();                    
                    Gl.glTranslated(0, 0.2, 0);
                    ph1.Draw();
                }
                if (DataExchange.tb2Value > 300)
                {
                    ph.Draw();
                    Gl.glTranslated(0, 0.2, 0);
                    ph1.Draw();                    
                    Gl.glTranslated(0, -0.4, 0);
                    ph2.Draw();
                }
                if (DataExchange.tb2Value > 400)
                {
                    ph.Draw();
                    Gl.glTranslated(0, 0.2, 0);
                    ph1.Draw();                    
                    Gl.glTranslated(0, -0.4, 0);
                    ph2.Draw();                    
                }                
            }
            Gl.glPopMatrix();
            Gl.glDisable(Gl.GL_LIGHTING);
            

            

            // Second photon group, rotated 30 degrees from a lower start point. Only this group
            // advances count and the photon updates, so they happen once per frame. Its first
            // block needs tb2Value above 100 rather than 1, so between 2 and 100 only the upper
            // group appears.
            Gl.glPushMatrix();
            
            Gl.glTranslated(3.9, -1.0, 0);
            Gl.glRotated(30, 0.0, 0.0, 1.0);
            if (count < 2.8)
            {
                if (DataExchange.tb2Value > 100)
                {
                    Gl.glColor3d(color[c,0],color[c,1], color[c,2]);
                    ph.Draw();
                }
                if (DataExchange.tb2Value > 200)
                {
                    ph.Draw();                    
                    Gl.glTranslated(0, 0.2, 0);
                    ph1.Draw();
                }
                if (DataExchange.tb2Value > 300)
                {
                    ph.Draw();                    
                    Gl.glTranslated(0.25, -0.4, 0);
                    ph2.Draw();
                }
                if (DataExchange.tb2Value > 400)
                {
                    ph.Draw();                    
                    Gl.glTranslated(0.25, 0.2, 0);
                    ph1.Draw();
                    Gl.glTranslated(0, -0.4, 0);
                }
                count += 0.05;                
                ph.Update(-0.01);
                ph1.Update(-0.01);
                ph2.Update(-0.01);
            }
            Gl.glPopMatrix();

            // Emission test: h * frequency is compared with workFunctioneV * Constant.e. When it
            // is not larger, no electrons appear and the else branch only advances count.
            double totalE = Constant.h * frequency;
            double workFunction = workFunctioneV * Constant.e;
            if (totalE > workFunction)
            {
                // The upper bound 4.2 is never reached, because count resets at 3.99.
                if (count < 4.2 && count>=2.8)
                {
                    Gl.glColor3d(0,0.75,0.84);
                    Photon.initPhase = 0.0;
                    Gl.glPushMatrix();
                    // The offset moves 0.05 left and 0.05 up per frame. At count 2.8 it is (2.8,
                    // 0.3); at 3.95 it is (1.65, 1.45).
                    Gl.glTranslated(5.6 - count,-2.5+count, 0);
                    Gl.glRotated(40, 0.0, 0.0, 1.0);

                    // The number of electrons follows the same tb2Value thresholds as the first
                    // photon group.
                    if (DataExchange.tb2Value > 1)
                    {
                        Elec.Draw2();
                    }
                    if (DataExchange.tb2Value > 200)
                    {
                        Elec1.Draw2();
                    }
                    if (DataExchange.tb2Value > 300)
                    {
                        Elec2.Draw2();
                    }
                    if (DataExchange.tb2Value > 400)
                    {
                        Elec3.Draw2();
                    }

                    count += 0.05;
                    Gl.glPopMatrix();
                }
            }
            // Below the threshold only the phase after the photons advances here; the photon
            // phase already advanced above.
            else if (count >= 2.8)
            { 
                count += 0.05;                
                ph.Update(-0.01);
                ph1.Update(-0.01);
                ph2.Update(-0.01);            
            }

            Gl.glFlush();
            // Testing 3.99 rather than 4.0 absorbs rounding in the repeated 0.05 additions. After
            // about 80 frames count returns to 0 and the photons restart through reset().
            if (count >= 3.99)
            {
                count = 0;
                ph.reset();
                ph1.reset();
                ph2.reset();
            }
        }

        /// <summary>
        /// Undoes the shared-window changes made by initSim. It also hides the DataExchange labels,
        /// including nu, which initGraph shows for graphs 1 and 2. GC.Collect(0) then requests a
        /// generation-0 collection.
        /// </summary>
        public void close()
        {
            
            // Restores the full graph list that initSim shortened, so other simulations sharing
            // this combo box see the entries in their order.
            iter = lst[Ctrl.COMBOBOX].GetEnumerator();
            iter.MoveNext();
            cb = (ComboBox)iter.Current;
            cb.Items.Clear();
            cb.Items.AddRange(new object[] { "Draw Graph 1", "Draw Graph 2", "Draw Graph 3", "Draw Graph 4", "Close Graph" });

            
            DataExchange.titleLabel1.Visible = false;
            DataExchange.titleLabel2.Visible = false;
            DataExchange.label1.Visible = false;
            DataExchange.label2.Visible = false;
            DataExchange.label3.Visible = false;
            DataExchange.label4.Visible = false;
            DataExchange.nu.Visible = false;

            GC.Collect(0);
        }

        /// <summary>
        /// Draws the circuit diagram as unlit lines under a 0.8 scale, then re-enables lighting for
        /// whatever draws next.
        /// </summary>
        public void drawDiagram()
        {
            Gl.glPushMatrix();
            Gl.glScaled(0.8, 0.8, 0.8);
            Gl.glTranslated(1.4, -1.2, 0);
            Gl.glDisable(Gl.GL_LIGHTING);
            
            // GL_LINES joins vertices in consecutive pairs. Adding or removing a single vertex
            // shifts every later segment onto the wrong endpoints.
            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3d(0.7, 0.95, 0.3);//OLIVE GREEN
            
            
            Gl.glVertex3d(3.5, -0.55, 0.2);   //left vert line
            Gl.glVertex3d(1.5, -0.55, 0.1);   //left vert line

            Gl.glVertex3d(1.5, -1.55, 0.1);   //AM   //bot horz line
            Gl.glVertex3d(3.5, -1.55, 0.1);   //BM   //bot horz line


            Gl.glVertex3d(1.6, -0.75, 0.2);   //A   //vert line in bet BM & DM
            Gl.glVertex3d(1.6, -1.35, 0.2);   //C   //vert line in bet BM & DM
		    Gl.glVertex3d(1.61, -0.75, 0.2);  //B   //vert line in bet BM & DM
		    Gl.glVertex3d(1.61, -1.35, 0.2);  //D   //vert line in bet BM & DM
		
		    Gl.glVertex3d(3.4, -0.75, 0.2);   //V   //outer vert line in anti BM& CM
		    Gl.glVertex3d(3.4, -1.35, 0.2);   //X   //outer vert line in anti BM& CM
		    Gl.glVertex3d(3.41, -0.75, 0.2);  //U   //outer vert line in anti BM& CM
		    Gl.glVertex3d(3.41, -1.35, 0.2);  //W   //outer vert line in anti BM& CM
		
		    Gl.glVertex3d(3.4, -1.05, 0.2);   //P   //horz line in btw BM & EM
		    Gl.glVertex3d(4.1, -1.05, 0.2);   //R   //horz line in btw BM & EM
		
		
		    Gl.glVertex3d(0, -1.05, 0.2);     //horz cathod line
		    Gl.glVertex3d(0, -2.2, 0.2);      //vert cathod line
		
		    Gl.glVertex3d(4.1, -1.05, 0.2);   //horz line in btw BM & EM
		    Gl.glVertex3d(4.1, -2.99, 0.2);   //right vert line
		
		    Gl.glVertex3d(0, -1.9, 0.2);      //INcandescent lamp switch
		    Gl.glVertex3d(1.5, -1.9, 0.2);    //INcandescent lamp switch
		    Gl.glVertex3d(2.4, -1.9, 0.2);    //INcandescent lamp switch
		    Gl.glVertex3d(4.1, -1.9, 0.2);    //INcandescent lamp switch
		
		    Gl.glVertex3d(1.5, -1.7, 0.2);    //6
		    Gl.glVertex3d(1.5, -2.1, 0.2);    //7
		    Gl.glVertex3d(2.4, -1.7, 0.2);    //8
		    Gl.glVertex3d(2.4, -2.1, 0.2);    //9
		
		    Gl.glVertex3d(1.5, -1.7, 0.2);    //6
		    Gl.glVertex3d(2.4, -1.7, 0.2);    //8
		    Gl.glVertex3d(1.5, -2.1, 0.2);    //7
		    Gl.glVertex3d(2.4, -2.1, 0.2);    //9

		
		    Gl.glVertex3d(0, -2.2, 0.2);      //A
		    Gl.glVertex3d(1.9, -2.2, 0.2);    //B
		
		
		    Gl.glVertex3d(1.9, -2.2, 0.2);    //C
		    Gl.glVertex3d(1.9, -2.6, 0.2);    //D   //vert line behind smbl
		    Gl.glVertex3d(1.85, -2.5, 0.2);   //E
		    Gl.glVertex3d(1.9, -2.595, 0.2);  //F
		    Gl.glVertex3d(1.9, -2.59, 0.2);   //G
		    Gl.glVertex3d(1.949, -2.5, 0.2);  //H
		
		

            Gl.glVertex3d(0.2, -0.85, 0.2);
            Gl.glVertex3d(0.2, -1.25, 0.2);
            Gl.glVertex3d(0.9, -0.85, 0.2);
            Gl.glVertex3d(0.9, -1.25, 0.2);
            Gl.glVertex3d(0.2, -0.85, 0.2);
            Gl.glVertex3d(0.9, -0.85, 0.2);
            Gl.glVertex3d(0.2, -1.25, 0.2);
            Gl.glVertex3d(0.9, -1.25, 0.2);

            Gl.glVertex3d(0.9, -1.05, 0.2);
            Gl.glVertex3d(1.6, -1.05, 0.2);
		    Gl.glVertex3d(0.2, -1.05, 0.2);
		    Gl.glVertex3d(0, -1.05, 0.2);
		





		    Gl.glVertex3d(2, -3.05, 0.2);
		    Gl.glVertex3d(2, -3.25, 0.2);
		    Gl.glVertex3d(2.01, -3.05, 0.2);
		    Gl.glVertex3d(2.01, -3.25, 0.2);
		
		    Gl.glVertex3d(1.95, -2.95, 0.2);
		    Gl.glVertex3d(1.95, -3.35, 0.2);
		    Gl.glVertex3d(1.899, -3.05, 0.2);
		    Gl.glVertex3d(1.899, -3.25, 0.2);
		    Gl.glVertex3d(1.91, -3.05, 0.2);
		    Gl.glVertex3d(1.91, -3.25, 0.2);
		    Gl.glVertex3d(1.901, -3.05, 0.2);
		    Gl.glVertex3d(1.901, -3.25, 0.2);
		    Gl.glVertex3d(1.86, -2.95, 0.2);
		    Gl.glVertex3d(1.86, -3.35, 0.2);
		




		    Gl.glVertex3d(1.5, -2.7, 0.2); //E1
		    Gl.glVertex3d(1.3, -2.7, 0.2); //F1
		    Gl.glVertex3d(1.3, -2.7, 0.2); //G
		    Gl.glVertex3d(1.3, -3.15, 0.2);//H   //first anode line
		    Gl.glVertex3d(4.1, -2.99, 0.2);//right vert line
		    Gl.glVertex3d(2.2, -2.99, 0.2);	//right= last arrowhead line
		    Gl.glVertex3d(1.3, -3.15, 0.2);//z1 //bot horz line
		    Gl.glVertex3d(1.85, -3.15, 0.2);//z2//bot horz line
		    Gl.glVertex3d(2, -3.15, 0.2);	//bot vert anode line
		    Gl.glVertex3d(2.95, -3.15, 0.2);//bot in bet arrows line
		    Gl.glVertex3d(2.95, -2.75, 0.2); //bot in bet arrows line
		    Gl.glVertex3d(2.95, -3.15, 0.2);//bot horz line
		    Gl.glVertex3d(2.85, -2.75, 0.2);//bot in bet arrows line
		    Gl.glVertex3d(2.95, -2.75, 0.2);  //bot in bet arrows line
		    Gl.glVertex3d(1.5, -2.7, 0.2); //E1  //arrowhead
		    Gl.glVertex3d(1.56, -2.85, 0.2);//I1  //arrowhead
		    Gl.glVertex3d(1.56, -2.85, 0.2);	//I1  //arrowhead
		    Gl.glVertex3d(1.61, -2.65, 0.2);	//J   //arrowhead
		    Gl.glVertex3d(1.61, -2.65, 0.2);	//J   //arrowhead
		    Gl.glVertex3d(1.65, -2.85, 0.2);	//K   //arrowhead
		    Gl.glVertex3d(1.65, -2.85, 0.2);	//K   //arrowhead
		    Gl.glVertex3d(1.7, -2.65, 0.2); //L   //arrowhead
		    Gl.glVertex3d(1.7, -2.65, 0.2); //L   //arrowhead
		    Gl.glVertex3d(1.75, -2.85, 0.2);//M   //arrowhead
		    Gl.glVertex3d(1.75, -2.85, 0.2);//M   //arrowhead
		    Gl.glVertex3d(1.8, -2.65, 0.2);	//N   //arrowhead
		    Gl.glVertex3d(1.8, -2.65, 0.2);	//N   //arrowhead
		    Gl.glVertex3d(1.85, -2.85, 0.2);//O   //arrowhead
		    Gl.glVertex3d(1.9, -2.65, 0.2); //P   //arrowhead
		    Gl.glVertex3d(1.85, -2.85, 0.2);//O   //arrowhead
		    Gl.glVertex3d(1.9, -2.65, 0.2); //P   //arrowhead
		    Gl.glVertex3d(1.95, -2.85, 0.2);//Q   //arrowhead
		    Gl.glVertex3d(2, -2.65, 0.2);	//R   //arrowhead
		    Gl.glVertex3d(1.95, -2.85, 0.2);//Q   //arrowhead
		    Gl.glVertex3d(2, -2.65, 0.2);	//R   //arrowhead
		    Gl.glVertex3d(2.05, -2.85, 0.2);//S   //arrowhead
		    Gl.glVertex3d(2.1, -2.65, 0.2); //T   //arrowhead
		    Gl.glVertex3d(2.05, -2.85, 0.2);//S   //arrowhead
		    Gl.glVertex3d(2.1, -2.65, 0.2); //T   //arrowhead
		    Gl.glVertex3d(2.15, -2.85, 0.2);//U   //arrowhead
		    Gl.glVertex3d(2.2, -2.65, 0.2);	//V   //arrowhead
		    Gl.glVertex3d(2.15, -2.85, 0.2);//U   //arrowhead
		    Gl.glVertex3d(2.2, -2.65, 0.2);	//V   //arrowhead
		    Gl.glVertex3d(2.25, -2.85, 0.2);//W   //arrowhead
		    Gl.glVertex3d(2.3, -2.65, 0.2);	//X   //arrowhead
		    Gl.glVertex3d(2.25, -2.85, 0.2);//W   //arrowhead
		    Gl.glVertex3d(2.3, -2.65, 0.2);	//X   //arrowhead
		    Gl.glVertex3d(2.35, -2.85, 0.2);//Y   //arrowhead
		    Gl.glVertex3d(2.4, -2.65, 0.2);	//Z   //arrowhead
		    Gl.glVertex3d(2.35, -2.85, 0.2);//Y   //arrowhead
		    Gl.glVertex3d(2.4, -2.65, 0.2);	//Z   //arrowhead
		    Gl.glVertex3d(2.45, -2.85, 0.2);//A1  //arrowhead
		    Gl.glVertex3d(2.5, -2.65, 0.2); //B1  //arrowhead
		    Gl.glVertex3d(2.45, -2.85, 0.2);//A1  //arrowhead
		    Gl.glVertex3d(2.5, -2.65, 0.2); //B1  //arrowhead
		    Gl.glVertex3d(2.55, -2.85, 0.2);//C1  //arrowhead
		    Gl.glVertex3d(2.6, -2.65, 0.2); //D1   //arrowhead
		    Gl.glVertex3d(2.55, -2.85, 0.2);//C1 //arrowhead
		    Gl.glVertex3d(2.6, -2.65, 0.2); //D1//arrowhead
		    Gl.glVertex3d(2.65, -2.85, 0.2);//E1//arrowhead
		    Gl.glVertex3d(2.7, -2.65, 0.2); //F1//arrowhead
		    Gl.glVertex3d(2.65, -2.85, 0.2);//E1//arrowhead
		    Gl.glVertex3d(2.7, -2.65, 0.2); //F1//arrowhead
		    Gl.glVertex3d(2.75, -2.85, 0.2);//G//arrowhead
		    Gl.glVertex3d(2.8, -2.65, 0.2); //H//arrowhead
		    Gl.glVertex3d(2.75, -2.85, 0.2);//G//arrowhead
		    Gl.glVertex3d(2.8, -2.65, 0.2); //H//arrowhead
		    Gl.glVertex3d(2.85, -2.75, 0.2);//I

		    Gl.glVertex3d(2.2, -2.99, 0.2);
		    Gl.glVertex3d(2.2, -2.65, 0.2);
		
		Gl.glEnd();




            Gl.glBegin(Gl.GL_LINE_STRIP);
		    const double r3=0.5;

            // Left arc of radius 0.5 around (1.6, -1.05), from angle 1.75 to about 3π/2 in 0.04
            // steps. It starts near (1.51, -0.56) and ends near (1.6, -1.55), close to the top and
            // bottom lines; it is drawn at z 0, unlike the lines.
            for (double i = 1.75; i < 4.7123895; i += 0.04)
            {
                Gl.glVertex3d(r3 * Math.Cos(i) + 1.6, r3 * Math.Sin(i) - 1.05, 0);
		    }
            Gl.glEnd();

		    Gl.glBegin(Gl.GL_LINE_STRIP);
            const double r4 = 0.5;
            // Right arc around (3.4, -1.05), from -π/2 to about 1.39. It starts at (3.4, -1.55)
            // and ends near (3.49, -0.56).
            for (double i = -1.5707965; i < 1.391593; i += 0.04)
            {
                Gl.glVertex3d(r4 * Math.Cos(i) + 3.4, r4 * Math.Sin(i) - 1.05, 0);
		    }
            Gl.glEnd();
            Gl.glPopMatrix();

            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glFlush();
            
        }


        /// <summary>
        /// Builds the data drawGraph reads for DataExchange.graphID: 500 frequencies and photon
        /// energies for graphs 1 and 2, or three current curves plus the axis range for graph 3.
        /// For any other ID only NUM and a new zeroed energy array change.
        /// </summary>
        public void initGraph()
        {
            int colorlevel = 3; //need 3 curves
	        graph.NUM=500;

	        energy = new double[graph.NUM];

	        double x;
	        double temp;
	        double minValue = 0;
	        double maxValue = 0;
	        double freq=1E14;

	        if(DataExchange.graphID==1)
            {
                DataExchange.graphMainLabel.Text = "Graph\nFrequency vs Max. KE of Electrons";
                DataExchange.graphXLabel.Text = "   Frequency";
                DataExchange.nu.SetBounds(440, 445, 0,0);
                DataExchange.nu.Show();
                DataExchange.graphYLabel.Text = " Max. KE of Electrons";

                for(int i=0;i<graph.NUM;i++)
                {
                    // Frequencies run from 1E14 in 1E13 steps, so sample 499 is 5.09E15 Hz.
                    graph.xData[i]=freq;
				    freq=freq+1E+013;
                }

                for(int i=0;i<graph.NUM;i++)
                {
                    energy[i]=Constant.h*graph.xData[i];
                }
            }
            if(DataExchange.graphID==2)
            {
                DataExchange.graphMainLabel.Text = "Graph\nFrequency vs Max. KE of Electrons";
                DataExchange.graphXLabel.Text = "   Frequency";
                DataExchange.nu.SetBounds(440, 445, 0,0);
                DataExchange.nu.Show();
                DataExchange.graphYLabel.Text = " Max. KE of Electrons";

                for(int i=0;i<graph.NUM;i++)
                {
                    graph.xData[i]=freq;
				    freq=freq+1E+013;
                }

                for(int i=0;i<graph.NUM;i++)
                {
                    energy[i]=Constant.h*graph.xData[i];
                }
            }
            if(DataExchange.graphID==3)
            {
                DataExchange.graphMainLabel.Text = "Graph\nVoltage vs Current";
                DataExchange.graphXLabel.Text = "Voltage";
                DataExchange.nu.Visible=false;
                DataExchange.graphYLabel.Text = "Current(micro Amp)";
                
                // One row per curve, 500 samples each.
                graph.createMultipleArrays(colorlevel,graph.NUM);

		        a=new double[3,4];

		        a[0,0]=-3.8468;
		        a[0,1]=-6.2756;
		        a[0,2]=4.7788;
		        a[0,3]=8.305;
                a[1, 0] = 94.4781;
                a[1, 1] = -37.1674;
                a[1, 2] = -14.8809;
                a[1, 3] = 5.8984;
                a[2, 0] = 117.7778;
                a[2, 1] = 12.1905;
                a[2, 2] = -30.1468;
                a[2, 3] = 4.8912;

		
		        // x values run from 0 down to -0.0026 * 499 = -1.2974.
		        x=-0.0026;

                for (int j = 0; j < graph.NUM; j++)
                {
                    temp=x*j;
                    graph.xData[j]=temp;
                    // Each curve is a cubic in temp. At j = 0 only the constant term remains,
                    // giving 8.305, 5.8984 and 4.8912.
                    graph.ym[0,j]=a[0,0]*temp*temp*temp+a[0,1]*temp*temp+a[0,2]*temp+a[0,3];
                    graph.ym[1,j]=a[1,0]*temp*temp*temp+a[1,1]*temp*temp+a[1,2]*temp+a[1,3];
                    graph.ym[2,j]=a[2,0]*temp*temp*temp+a[2,1]*temp*temp+a[2,2]*temp+a[2,3];

		            // Negative cubic values are clamped to 0, so no curve dips below the axis.
		            if(graph.ym[0,j]<0)
				        graph.ym[0,j]=0;
		            if(graph.ym[1,j]<0)
				        graph.ym[1,j]=0;
		            if(graph.ym[2,j]<0)
				        graph.ym[2,j]=0;
                }

                // The loop keeps any larger value, so minValue ends holding the largest y of all
                // three curves while maxValue stays 0. Both go to dataRange in that order, along
                // with xData[0] = 0 and xData[499] = -1.2974.
                minValue = graph.ym[0, 0];
                maxValue = 0;

		        for(int k=0;k<colorlevel;k++)
		        {
                    for (int m = 0; m < graph.NUM; m++)
                    {
                        if (graph.ym[k, m] > minValue)
				            minValue=graph.ym[k,m];
			        }
                }

		        graph.dataRange(graph.xData[0],graph.xData[graph.NUM-1],maxValue,minValue);
                graph.drawGraphTitles();
            }
        }

        /// <summary>
        /// Recomputes the y values on every call, so a changed workFunctioneV shows at once. Graphs
        /// 1 and 2 need initGraph to have run for that ID; otherwise energy is null or all zeros.
        /// </summary>
        public void drawGraph()
        {
            workFunctionJ = ConvertUnit.e2J(workFunctioneV);    // updates value of workFunctionJ
            if(DataExchange.graphID==1)
            {
                for(int i=0;i<graph.NUM;i++)
                {
                    // Photon energy minus the work function, floored at 0, so frequencies below
                    // the threshold plot on the axis.
                    graph.yData[i]=energy[i]-workFunctionJ;
                    if(graph.yData[i]<0)
                    {
                        graph.yData[i]=0;
                    }
                }

                graph.drawRealTimeGraph(frequency);

                // Axis arrowheads at fixed coordinates, the same for all three graphs.
                Arrow.filledRight(-1.8,-1.06,0.05);
                Arrow.filledUp(-3.1,1.1,0.05);
            }
            if(DataExchange.graphID==2)
            {
                for(int i=0;i<graph.NUM;i++)
                {
                    graph.yData[i]=energy[i]-workFunctionJ;
                    // Graph 2 also hands the unshifted photon energy to graph.yy for the
                    // parametric plot.
                    graph.yy[i]=energy[i];
                    if(graph.yData[i]<0)
                    {
                        graph.yData[i]=0;
                    }
                }

                graph.drawParametricGraph();

                Arrow.filledRight(-1.8,-1.06,0.05);
                Arrow.filledUp(-3.1,1.1,0.05);
            }
            if(DataExchange.graphID==3)
            {
                graph.drawRealTimeNGraphs(voltage);
                Arrow.filledRight(-1.8,-1.06,0.05);
                Arrow.filledUp(-3.1,1.1,0.05);
            }
        }

        /// <summary>
        /// Each segment starts and ends at the same point (1, x, 0), for x stepping from 0 by 0.3
        /// while below 3.
        /// </summary>
        public void drawgrid()
        {
            double x;
            for (x = 0; x < 3; x += 0.3)
            {
                Gl.glBegin(Gl.GL_LINES);
                Gl.glVertex3d(1, x, 0);
                Gl.glVertex3d(1, x, 0);
                Gl.glEnd();
            }  
        }

        public void calculate()
        {
            calculateKE();
        }

        /// <summary>
        /// Negative when h * frequency is below the converted work function; showValues treats that
        /// as no emission.
        /// </summary>
        public void calculateKE()
        {
            KE = Constant.h * frequency - ConvertUnit.e2J(workFunctioneV);
        }

        /// <summary>
        /// Inverts calculateKE, so the result depends on whatever KE was last computed.
        /// </summary>
        public void calculateWorkFn()
        {
            workFunctionJ = Constant.h * frequency - KE;
        }

        /// <summary>
        /// Depends on workFunctionJ being current. After readValues it still holds the old value
        /// until drawGraph, initSim or calculateWorkFn refreshes it.
        /// </summary>
        public void calculateThreshFreq()
        {
            thresholdFreq = workFunctionJ / Constant.h;
        }

        /// <summary>
        /// drawDiagram ends with lighting enabled, so drawBorders and drawgrid start with lighting
        /// on.
        /// </summary>
        public void renderScene()
        {
            drawGraph();            
            drawDiagram();
            drawBorders();
            drawgrid();
        }

        public void drawBorders()
        {
            WindowWorld.drawBorders();
        }

        private void clearScreen()
        {
           Gl.glClear(Gl.GL_COLOR_BUFFER_BIT|Gl.GL_DEPTH_BUFFER_BIT);
        }

        /// <summary>
        /// Recomputes KE first so the dialog reflects the current frequency and work function.
        /// </summary>
        public void showValues()
        {
            calculateKE();
            double dVal;
            FormOutput f = new FormOutput();
            f.mainLabel.Text = "Photoelectric Effect";

            f.labelValueName1.Text = "Frequency of Photon";
            f.labelValue1.Text = frequency.ToString("E5");
            f.labelUnit1.Text = "Hz";

            f.labelValueName2.Text = "Energy of Photon";
            dVal = ConvertUnit.J2e(Constant.h * frequency);
            // The custom format ".000" gives three decimals without a leading zero, so 0.414 shows
            // as ".414"; row 5 uses "0.000" and keeps the zero.
            f.labelValue2.Text = dVal.ToString(".000");
            f.labelUnit2.Text = "eV";

            f.labelValueName3.Text = "Work Function";
            f.labelValue3.Text = workFunctioneV.ToString(".000");
            f.labelUnit3.Text = "eV";

            f.labelValueName4.Text = "Max. KE of Electrons";
            f.labelValueName5.Text = "Max. KE of Electrons";

            // KE of exactly 0 still counts as emission.
            if(KE>=0)
            {
            
                f.labelValue4.Text = KE.ToString("E5");
                f.labelUnit4.Text = "Joules";
            
                dVal = ConvertUnit.J2e(KE);
                f.labelValue5.Text = dVal.ToString("0.000");
                f.labelUnit5.Text = "eV";
            }

            else
            {
                f.labelValue4.Text = "No Electrons Emission";
                f.labelUnit4.Text = "";
                f.labelValue5.Text = "";
                f.labelUnit5.Text = "";
            }

            // Disposing rows 5 to 9 leaves only the first five rows in the dialog.
            for (int i = 5; i < 10 ; i++)
            {
                f.labelValueNames[i].Dispose();
                f.labelValues[i].Dispose();
                f.labelUnits[i].Dispose();
            }
            
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Applies input only when the dialog reports done; cancelling leaves frequency and
        /// workFunctioneV unchanged.
        /// </summary>
        public void readValues()
        {
            FormInput f = new FormInput();
            f.mainLabel.Text = "Photoelectric Effect";

            f.labelParam1.Text = "Frequency";
            f.labelParam2.Text = "Work Function";
            f.labelParamUnit1.Text = "x1.0E+14 Hz";
            f.labelParamUnit2.Text = "eV";

            // Only the first two parameter rows are kept.
            for (int i = 2; i < 8; i++)
            {
                f.textBoxParams[i].Dispose();
                f.labelParams[i].Dispose();
                f.labelParamUnits[i].Dispose();
            }
            
            f.ShowDialog();
            if (f.done) 
            {
                // The first field is in units of 1E14 Hz, so an entry of 5 gives 5E14 Hz.
                frequency = f.param1 * 1E+14;
                workFunctioneV = f.param2;
                f.done = false;
            }
            f.Dispose();
        }

        public string getFileName()
        {
            return fileName;
        }

        /// <summary>
        /// Restores defaults and zeroes the four sliders and their value labels. It leaves count,
        /// KE and workFunctionJ as they are.
        /// </summary>
        public void resetValues()
        {
            frequency = 1.0E14;
            workFunctioneV = 1.9;
            voltage = 0.0;
            intensity = 0.0;

            iter = lst[Ctrl.TRACKBAR].GetEnumerator();

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value=0;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;

            iter.MoveNext();
            tb = (TrackBar)iter.Current;
            tb.Value = 0;


            iter = lst[Ctrl.LABEL].GetEnumerator();
            
            // Skips the title and the name and unit labels, relying on the thirteen-label order
            // set in initSim.
            iter.MoveNext();   //title
            iter.MoveNext();   // frequency   
            iter.MoveNext();
            lbl = (Label)iter.Current;    //  frequency value
            lbl.Text = "1.0e+14";

            iter.MoveNext();
            iter.MoveNext();    //intensity
            iter.MoveNext();
            lbl = (Label)iter.Current;    //intesity value
            lbl.Text = "0.0";
            
            iter.MoveNext();
            iter.MoveNext();    // voltage
            iter.MoveNext();
            lbl = (Label)iter.Current;    // voltage value
            lbl.Text = "0.0";
            
            iter.MoveNext();
            iter.MoveNext();    // work Function
            iter.MoveNext();
            lbl = (Label)iter.Current;    // work function
            lbl.Text = "1.9";
        }
    }
}
