/*
 * Simulates a particle in a one-dimensional box. It computes energy levels as n² × energyConst /
 * (mass × L²) and uses OpenGL to draw them, the wave function, its square and a swinging particle.
 * It also reports the energy and the probability of finding the particle between two positions.
 * initSim must run first, because it stores the control lists and the up-down that resetValues
 * later uses, and it labels the shared check boxes that switch each curve on. renderScene runs
 * calculate, drawDiagram and then the borders, and drawDiagram reads the quantum number from
 * DataExchange.upDown0 on every frame.
 */
using System;
using Tao.OpenGl;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace ModernPhysics
{
    /// <summary>
    /// Handles the states of the Particle in a 1D Box Expt.
    /// </summary>
    public class QuantumBox : ISim
    {
        /// <summary>
        /// Quantum number n; it is overwritten from DataExchange.upDown0 on every drawDiagram call,
        /// so a value set elsewhere lasts only until the next frame.
        /// </summary>
        public int quantumNumber = 1;
        /// <summary>
        /// Box width in metres; the drawn width is L × 2E8, so 1 nm becomes 0.2 scene units.
        /// </summary>
        public double L = 1.0E-9; //1 nm      
        public double L2 = 1.0E-9; //1 nm      
        public double mass = 1.0E-31; //kg        
        /// <summary>
        /// With the defaults, level 1 is 5.488E-68 / (1E-31 × 1E-18) = 5.488E-19 J.
        /// </summary>
        public double energyConst = 5.488098401530992E-68; // (h^2/8)
        /// <summary>
        /// simenergy holds a level's energy in joules and tempSimenergy that value times
        /// ScaledFactor; after drawDiagram's loop both belong to n = quantumNumber, which the curve
        /// placement relies on.
        /// </summary>
        public double simenergy = 1.0;
        public double tempSimenergy = 1.0;
        /// <summary>
        /// Vertical limits of the box walls in scene units; the floor is drawn at Ystart, while
        /// energy levels are measured up from -3.5.
        /// </summary>
        public double Ystart = -3.55;
        public double Yend = 2.3;
        /// <summary>
        /// Joules to scene units: level 1 at the defaults sits 0.082 above the floor at -3.5 and
        /// level 8 at 1.77, so levels 1 to 8 and their curves stay inside the box.
        /// </summary>
        public double ScaledFactor = 1.5e17;
        
        public Sphere atom = new Sphere(0.08, 0, 0, 0);
        private Sphere colorSphere = new Sphere();
        private Sphere particle = new Sphere();
        public NumericUpDown nud;
        public Label lbl;
        public System.Collections.IEnumerator iter;
        public TrackBar tb;
        public GroupBox gb;
        /// <summary>
        /// Phase of the particle's swing; it is static, so all instances share it, and drawDiagram
        /// advances it by 0.3 per call.
        /// </summary>
        public static double x;
        public double energy;
        public double probability;
        /// <summary>
        /// L1 and L2 are the probability bounds in metres; l1 and l2 hold the same positions in nm
        /// and are used only to place the highlight quad.
        /// </summary>
        public double L1 = 0.0;
        private double limit;
        public double l1 = 0.0;
        public double l2 = 0.0;
        /// <summary>
        /// Box geometry, recomputed by simulateAnimate and drawDiagram; drawDiagram passes x0 and
        /// width on to the curve functions.
        /// </summary>
        public double y0;    
        public double y1;      
        public double level;
        public double  width;
        public double xstart;
        public double x0;
        public double x1;
        public static double count;
        /// <summary>
        /// Set by a confirmed readValues so that the next showValues uses L1 and L2; showValues
        /// clears it after that one use.
        /// </summary>
        public bool in2output = false;
        public static double initphase;
        public List<ArrayList> lst;
        private string fileName = "quantumbox.rtf";

        public QuantumBox(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }
        
        public void initSim(List<ArrayList> lst)
        {            
            //get the groupboxes
            this.lst = lst;
            // Of the group boxes, the first and third are shown, and the extra MoveNext skips the
            // second.
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();
            iter.MoveNext();
            gb = (GroupBox)iter.Current;            
            gb.Visible = true;            
            iter.MoveNext();
            iter.MoveNext();            
            gb = (GroupBox)iter.Current;
            gb.Visible = true;

            //get the numeric updown
            iter = lst[Ctrl.NUMERICUPDOWN].GetEnumerator();
            // Only the first numeric up-down is used, and it is brought in front of overlapping
            // controls.
            iter.MoveNext();
            nud = (NumericUpDown)iter.Current;
            nud.Visible = true;
            nud.BringToFront();                                 

            //get the labels
            iter = lst[Ctrl.LABEL].GetEnumerator();
            // The label order matters: resetValues later steps to the third label for the width
            // value and to the sixth for the mass value.
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Particle in a Box";
            lbl.Visible = true;
            lbl.BringToFront();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Width of Box";
            lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current; lbl.Text = "1.000"; lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current; lbl.Text = "nm"; lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Mass of Particle";
            lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current; lbl.Text = mass.ToString("E3"); lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current; lbl.Text = "kg"; lbl.Visible = true;                      

            //get the track bars
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();

            // Both track bars start at zero.
            tb = (TrackBar)iter.Current; tb.Value = 0; tb.Visible = true;
            iter.MoveNext();
            tb = (TrackBar)iter.Current; tb.Value = 0; tb.Visible = true;
            iter.Reset();

            // The three shared check boxes switch the energy lines, wave function and probability
            // curves on and off in drawDiagram; close hides them again.
            DataExchange.checkBox1.Text = "Energy Levels";
            DataExchange.checkBox1.SetBounds(20, 160, 125, 26);
            DataExchange.checkBox1.Visible=true;
           
            DataExchange.checkBox2.Text = "Wave Function";
            DataExchange.checkBox2.SetBounds(20, 200, 127, 26);
            DataExchange.checkBox2.Visible = true;
            
            DataExchange.checkBox3.Text = "Probability";
            DataExchange.checkBox3.SetBounds(20, 240, 125, 26);            
            DataExchange.checkBox3.Visible = true;
            //intialize the colors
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
            
            /**code here to draw the default graph when no button is clicked****/
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9,0.4,0.949);            
            Gl.glPushMatrix();
            // Shifts right by 3, where drawDiagram centres the moving particle; the walls run from
            // Ystart - 0.3 to Yend - 3.5, which is -3.85 to -1.2 with the defaults, around the
            // particle at y = -3.
            Gl.glTranslated(3, 0.0, 0.0);
            Gl.glLineWidth(3);
            // Uses the same width rule as drawDiagram: L = 1E-9 gives 0.2, so x0 = xstart - 0.1
            // and x1 = xstart + 0.1.
            width = L * 2E8; 
            x0 = xstart - (width / 2.0);
            x1 = xstart + (width / 2.0);
            y0 = Ystart - 0.3;
            y1 = Yend - 3.5;        
            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3d(0.8, 0.8, 0.8);
            Gl.glVertex3d(x0, y0, 0.0);
            Gl.glVertex3d(x0, y1, 0.0);
            Gl.glVertex3d(x1, y0, 0.0);
            Gl.glVertex3d(x1, y1, 0.0);
            Gl.glEnd();
            Gl.glLineWidth(3);                
            Gl.glBegin(Gl.GL_LINES);
            Gl.glVertex3d(x0, y0, 0.0);
            Gl.glVertex3d(x1, y0, 0.0);
            Gl.glEnd();
            Gl.glPopMatrix();                    
        }

        public void close()
        {
            // Hides the shared title labels and check boxes so the next simulation starts without
            // them.
            DataExchange.titleLabel1.Visible = false;
            DataExchange.titleLabel2.Visible = false;
            DataExchange.checkBox1.Visible = false;
            DataExchange.checkBox2.Visible = false;
            DataExchange.checkBox3.Visible = false;            
            System.GC.Collect(0);
        }

        public void drawDiagram()
        {            
            clearScreen();   
            Gl.glEnable(Gl.GL_LIGHTING);
                          
            /*****draw the particle***/
            limit = Math.Sin(x / 2.0);                      
            // sin(x / 2) swings between -1 and 1, so the atom moves between 3 - width/2 and 3 +
            // width/2, inside the box simulateAnimate draws at offset 3; width here is the value
            // left by the last box computation.
            Gl.glPushMatrix();
            Gl.glTranslated(3+(limit*(width/2.0)), -3.0, 0.0);            
            atom.Draw();
            Gl.glPopMatrix();
            x+=0.3;

            /******text*****/            
            Gl.glColor3d(0.9, 0.7, 0.949);
            // Legend dots at x = -3.5, in the colours of the energy lines, the red wave function
            // and the green probability curve, stacked at y 2.0, 1.55 and 1.10.
            colorSphere.Draw(0.2, -3.5, 2.0, 0.0);
            Gl.glColor3d(1, 0.0, 0.0);
            colorSphere.Draw(0.2, -3.5, 1.55, 0.0);
            Gl.glColor3d(0.0, 1.0, 0.0);
            colorSphere.Draw(0.2, -3.5, 1.10, 0.0);                       
           
        
            /***** draw the electron***/
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glPushMatrix();
            // The left box is drawn with an offset of -1.5. A second box at x + 4.5, which is +3
            // overall, is split into an upper part from y0 + 3 to y1 and a lower part from y0 to
            // y1 - 3.5. Its horizontal line at y = 0.5 is the baseline for quantum numbers 9 to
            // 50.
            Gl.glTranslated(-1.5, 0.0, 0.0);

           Gl.glLineWidth(2);
       
           width = L * 2E8;
           x0 = xstart - (width / 2.0);
           x1 = xstart + (width / 2.0);
           y0 = Ystart;
           y1 = Yend;
           Gl.glBegin(Gl.GL_LINES);
           Gl.glColor3d(0.2, 0.65, 0.85);
           Gl.glVertex3d(x0, y0, 0.0);
           Gl.glVertex3d(x0, y1, 0.0);
           Gl.glVertex3d(x1, y0, 0.0);
           Gl.glVertex3d(x1, y1, 00);
        
           Gl.glVertex3d(x0, y0, 0.0);
           Gl.glVertex3d(x1, y0, 0.0);

           Gl.glVertex3d(x0 + 4.5, y0 + 3.0, 0.0);
           Gl.glVertex3d(x0 + 4.5, y1, 0.0);
           Gl.glVertex3d(x1 + 4.5, y0 + 3.0, 0.0);
           Gl.glVertex3d(x1 + 4.5, y1, 0.0);
           Gl.glColor3d(0.9, 0.7, 0.949);
           Gl.glVertex3d(x0 + 4.5, 0.5, 0.0);
           Gl.glVertex3d(x1 + 4.5, 0.5, 0.0);

           Gl.glColor3d(0.2, 0.65, 0.85);
           Gl.glVertex3d(x0 + 4.5, y0, 0.0);
           Gl.glVertex3d(x0 + 4.5, y1 - 3.5, 0.0);
           Gl.glVertex3d(x1 + 4.5, y0, 0.0);
           Gl.glVertex3d(x1 + 4.5, y1 - 3.5, 0.0);

           Gl.glVertex3d(x0 + 4.5, y0, 0.0);
           Gl.glVertex3d(x1 + 4.5, y0, 0.0);

           Gl.glColor3d(0.9, 0.7, 0.949);
           Gl.glVertex3d(x0 + 4.5, 0.5, 0.0);
           Gl.glVertex3d(x1 + 4.5, 0.5, 0.0);
           Gl.glEnd();

           //Values of quantumNumbers

           quantumNumber = (int)DataExchange.upDown0.Value;
          
           // Each pass computes level i; with the defaults, i = 2 gives 4 × 5.488E-19 = 2.195E-18
           // J, which is 0.329 scene units above -3.5. The energies are computed whether or not
           // checkBox1 is ticked, so after the loop tempSimenergy belongs to the top level. If
           // quantumNumber is below 1, the loop is skipped and tempSimenergy keeps its previous
           // value.
           for (int i = 1; i <= quantumNumber; i++)
           {
               simenergy = (energyConst) * i * i / (mass * L * L);
               tempSimenergy = simenergy * ScaledFactor;
               // Draw the Energy Levels
               if (DataExchange.checkBox1.Checked)
               {
                   Gl.glLineWidth(3);
                   Gl.glBegin(Gl.GL_LINES);
                   Gl.glColor4d(0.9, 0.7, 0.949, 1.0);
                   Gl.glVertex3d(x0, tempSimenergy - 3.5, 0.0);
                   Gl.glVertex3d(x1, tempSimenergy - 3.5, 0.0);
                   Gl.glEnd();
               }
           }
            // Pops the -1.5 offset before the curves apply their own translation.
            Gl.glPopMatrix();           
            Gl.glLineWidth(1);
            // For n from 1 to 8, the curves sit on the top energy line, shifted by the same -1.5
            // and raised to tempSimenergy - 3.5. With the defaults, level 9 would sit at 3.17,
            // above Yend, so n from 9 to 50 is drawn in the second box at baseline 0.5. Any other
            // n draws no curve.
            switch (quantumNumber)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    Gl.glPushMatrix();
                    Gl.glTranslated(-1.5, (tempSimenergy - 3.5), 0.0);
                    if (DataExchange.checkBox2.Checked)
                    {
                        PsiFunction(quantumNumber, x0, width);
                    }
                    if (DataExchange.checkBox3.Checked)
                    {
                        ProbabilityFun(quantumNumber, x0, width);
                    }
                    Gl.glPopMatrix();
                    break;
            }
            if (quantumNumber > 8 && quantumNumber<51)
            {
                Gl.glPushMatrix();
                Gl.glTranslated(3, 0.5, 0.0);              
                if (DataExchange.checkBox2.Checked)
                {
                    PsiFunction(quantumNumber, x0, width);
                }
                if (DataExchange.checkBox3.Checked)
                {
                    ProbabilityFun(quantumNumber, x0, width);
                }
                Gl.glPopMatrix();
            }
            // Particle Probability!
            Gl.glBegin(Gl.GL_QUADS);
            // Translucent quad from l1 × 0.5 to l2 × 0.5 in untranslated scene units, 0.6 high,
            // marking the chosen probability range; with l1 = l2 = 0 it has no width.
            Gl.glColor4d(0.1, 0.1, 0.4, 0.5);

            Gl.glVertex3d(l1*0.5, -0.3 , 0.0);
            Gl.glVertex3d(l2*0.5, -0.3, 0.0);
            Gl.glVertex3d(l2*0.5, 0.3, 0.0);
            Gl.glVertex3d(l1*0.5, 0.3, 0.0);

            Gl.glEnd();
            Gl.glLineWidth(1);      
        }
       
        public void initGraph()
        {
        }
        public void drawGraph()
        {
            
        }
        public void calculate()
        {
            // The numerator divided by 8 equals energyConst, so this matches simenergy for n =
            // quantumNumber; with the default box and mass, n = 3 gives 9 × 5.488E-19 = 4.939E-18
            // J.
            energy = (quantumNumber * quantumNumber) * 4.3904787212247935E-67 / (8.0 * mass * L * L);
        }

        public void PsiFunction(int qnumber, double xStart, double funcWidth)
        {
            Gl.glLineWidth(1.5f);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glColor3d(0.8,0.1,0.1);
            // The local L is the drawn width in scene units, not the field L in metres. Sampling
            // every 0.005 gives 40 points for a 0.2-wide box, and dividing by 5 brings the peak
            // √(2/L) down to √10 / 5 ≈ 0.63.
            double n, L, startpoint;
            n = qnumber;           
            L = funcWidth;
            startpoint = xStart;
          
            for (double i = 0; i < L; i += 0.005)
            {
                // The sine completes n half-waves across the box, so the curve crosses zero n - 1
                // times between the walls.
                Gl.glVertex3d(i + startpoint, Math.Sqrt(2 / L) * Math.Sin(n * 3.142 * i / L) / 5.0, 0);
            }
            Gl.glEnd();            
            Gl.glLineWidth(1);
        }
        public void particleProbability(double x1, double x2)
        {
            // Integral of (2/L) sin²(nπx/L) from x1 to x2, in metres, using the antiderivative x/L
            // - sin(2nπx/L)/(2nπ). Over the whole box it gives 1; for n = 1, x1 = 0 and x2 = L/2
            // it gives 0.5 - 0 = 0.5.
            double temp, temp1;
            temp = (x1 / L - 1.0 / (2.0 * quantumNumber * Math.PI) * Math.Sin(2 * (quantumNumber) * Math.PI * x1 / L));
            temp1 = (x2 / L - 1.0 / (2.0 * quantumNumber * Math.PI) * Math.Sin(2 * (quantumNumber) * Math.PI * x2 / L));
            probability = temp1 - temp;
        }

        public void ProbabilityFun(int qnumber, double xStart, double funcWidth)
        {
            Gl.glLineWidth(1.5f);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glColor3d(0, 1, 0);
            // Uses the same local width as PsiFunction but samples every 0.025, so a 0.2-wide box
            // gets 8 points; psi² is halved, which gives a peak of (2 / 0.2) / 2 = 5 scene units.
            double n, L, startpoint,psi=0.0;
           
            n = qnumber;
            L = funcWidth;
            startpoint = xStart;
           
            for (double i = 0; i < L; i += 0.025)
            {
                psi = Math.Sqrt(2 / L) * Math.Sin(n * Math.PI * i / L);
                Gl.glVertex3d(i + startpoint, (psi*psi)/2.0, 0);
            }
            Gl.glEnd();
            Gl.glLineWidth(1);
        }
       
        public void renderScene()
        {
            // calculate runs first so that energy is current. drawBorders comes after drawDiagram
            // because drawDiagram clears the buffers, which would erase borders drawn earlier.
            calculate();
            drawDiagram();           
            drawBorders();
        }

        public void drawBorders()
        {
            WindowWorld.drawBorders();
        }

        public void showValues()
        {
            // calculate the probability and energy before showing the values
            calculate();
            // After a confirmed readValues, the range L1 to L2 is used once; otherwise the range
            // is the whole box, 0 to L, which gives 1.
            if (in2output)
            {
                particleProbability(L1, L2);
                in2output = false;
            }
            else
            {
                L1 = 0;
                particleProbability(L1, L);
            }
            FormOutput fo = new FormOutput();
            fo.mainLabel.Text = "Particle in a Box";
            
            fo.labelValueName1.Text = "Number of Energy Levels";
            fo.labelValue1.Text = this.quantumNumber.ToString();
            fo.labelUnit1.Text = "";

            fo.labelValueName2.Text = "Width Of Box";
            // L in metres is shown in nm, so 1E-9 appears as 1.000.
            double d = L * 1e9;
            fo.labelValue2.Text = d.ToString(".000");
            fo.labelUnit2.Text = "nm";
            
            fo.labelValueName3.Text = "Mass";
            fo.labelValue3.Text = mass.ToString("E3");
            fo.labelUnit3.Text = "kg";

            fo.labelValueName4.Text = "Energy";
            fo.labelValue4.Text = energy.ToString("E9");
            fo.labelUnit4.Text = "J";
           
            fo.labelValueName5.Text = "Probability";
            fo.labelValue5.Text = probability.ToString(".000");
            fo.labelUnit5.Text = "";

            // Rows at indexes 5 to 9 are disposed, which leaves the five filled rows.
            for (int i = 5; i < 10; i++)
            {
                fo.labelValueNames[i].Dispose();
                fo.labelValues[i].Dispose();
                fo.labelUnits[i].Dispose();
            }

            fo.ShowDialog();
            fo.Dispose();
        } //end showValues

        public void readValues()
        {
            FormInput fi = new FormInput();
            fi.mainLabel.Text = "Particle in a Box";
            fi.labelParam1.Text = "Number of Energy Level";
            fi.labelParam2.Text = "Width of Box";
            fi.labelParam3.Text = "Mass of Particle";
            fi.labelParam4.Text = "Probability:";
            
            // The fourth row serves as an upper-case heading: its text box is hidden, and the
            // Position1 and Position2 rows below it take the range.
            string sup = fi.labelParam4.Text.ToUpper();
            fi.labelParam4.Text = sup;
            fi.textBoxParam4.Hide();

            fi.labelParam5.Text = "                Position1 ";
            fi.labelParam6.Text = "                Position2";
            
            fi.labelParamUnit1.Text = "";
            fi.labelParamUnit2.Text = "nm";
            fi.labelParamUnit3.Text = "x1.0E-31kg";
            fi.labelParamUnit4.Text = "";
            fi.labelParamUnit5.Text = "nm";
            fi.labelParamUnit6.Text = "nm";

            // Input rows at indexes 6 and 7 are disposed, which leaves six rows.
            for (int i = 6; i < 8; i++)
            {
                fi.textBoxParams[i].Dispose();
                fi.labelParams[i].Dispose();
                fi.labelParamUnits[i].Dispose();
            }
            
            fi.ShowDialog();           
            if (fi.done)
            {
                // A zero parameter keeps the current value. The quantum number is truncated to an
                // int and clamped into the up-down's Minimum to Maximum range. drawDiagram reads
                // the up-down every frame, so the clamped value replaces the unclamped one stored
                // here: an input above Maximum is drawn at Maximum.
                if (fi.param1 != 0)
                {
                    DataExchange.upDown0.Value = Math.Max(DataExchange.upDown0.Minimum, Math.Min(DataExchange.upDown0.Maximum, (int)fi.param1));
                    quantumNumber = (int)fi.param1; 
                }
                if (fi.param2 != 0)
                {
                    // Width is entered in nm and mass in units of 1E-31 kg, so 2 becomes 2E-9 m
                    // and 1.5 becomes 1.5E-31 kg.
                    L = fi.param2*1.0E-9;
                }
                if (fi.param3 != 0)
                {
                    mass = fi.param3*1.0E-31;
                }
                // If either position is 0, all four bounds keep their previous values. l1 and l2
                // keep nm for drawing, while L1 and L2 get metres for particleProbability.
                if ((fi.param5!=0)&&(fi.param6!=0))
                {
                    l1 = fi.param5;
                    l2 = fi.param6;
                    L1 = fi.param5 * 1.0E-9;
                    L2 = fi.param6 * 1.0E-9;
                }
                // Set even when no positions were entered, in which case showValues uses the
                // previous L1 and L2.
                in2output = true;
            }
            else
            {
                // On cancel, in2output is cleared, so the next showValues ignores this range and
                // uses the whole box.
                L1 = 1.0E-9;
                L2 = L;
                in2output = false;
            }
            fi.Dispose();
        } //end readValues

        private void clearScreen()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
        }

        public string getFileName()
        {
            return fileName;
        }

        public void resetValues()
        {
            // Needs initSim to have run, since it uses nud and lst; it restores a 1 nm box, 1E-31
            // kg, n = 1 and no position range.
            nud.Value = 1;
            quantumNumber = 1;
            L = 1.0E-9;
            L1 = 0;
            L2 = 1.0E-9;
            l1 = 0;
            l2 = 0;
            width = 0;           
            mass = 1.0E-31;
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            tb = (TrackBar)iter.Current; tb.Value = 0;
            iter.MoveNext();
            tb = (TrackBar)iter.Current; tb.Value = 0;                             
       
            // Steps to the third label (width value) and then the sixth (mass value), in the order
            // set up by initSim.
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
            lbl = (Label)iter.Current; lbl.Text = "1.000";
            iter.MoveNext(); iter.MoveNext(); iter.MoveNext();
            lbl = (Label)iter.Current; lbl.Text = mass.ToString("E3");
          
            // Unticking all three check boxes hides the energy lines and both curves until the
            // user ticks them again.
            DataExchange.checkBox1.Checked = false;
            DataExchange.checkBox2.Checked = false;
            DataExchange.checkBox3.Checked = false;
        }
    }
}
