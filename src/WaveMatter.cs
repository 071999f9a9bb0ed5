/*
 * Animates a particle moving across the view above a sine curve whose width follows the particle's
 * wavelength, computed as Constant.h divided by mass times velocity. initSim must run before close
 * or resetValues, because it stores the shared control lists that they walk by position; the third
 * and sixth labels hold the velocity and mass texts. Each renderScene frame recomputes the
 * wavelength and draws the animation, then the optional velocity-versus-wavelength graph and the
 * borders. readValues and resetValues change mass and velocity, and the change shows on the next
 * frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Tao.OpenGl;
using Tao.Platform.Windows;

namespace ModernPhysics
{
   /// <summary>
   /// Implements the ISim and extends the concept of Wave-Particle Duality.
   /// </summary>
   public class WaveMatter : ISim
   {
      private GroupBox gb;
      private Label lbl;
      private TrackBar tb;
      private ComboBox cb;
      private Graph graph = new Graph();

      private int graphID;
      private GLWorld glWorld;
      private IEnumerator iter;
      private List<ArrayList> lst;

      private string fileName = "wavematter.rtf";
      /// <summary>
      /// Particle speed in m/s; it is also the step size of the sphere's motion in simulateAnimate.
      /// </summary>
      public double velocity = 1.0;
      /// <summary>
      /// Particle mass in kg; readValues stores the user's entry times 1.0e-31.
      /// </summary>
      public double mass = 3.0e-31;
      /// <summary>
      /// Scales the tiny mass up for drawing: 3.0e-31 * 1.0e29 = 0.03, which is added to 0.01 to
      /// form the first Sphere argument.
      /// </summary>
      public double massFactor = 1.0e29;
      public double wavelength;
      /// <summary>
      /// Static, so every WaveMatter instance shares one animation position; it grows by 0.05 *
      /// velocity per frame.
      /// </summary>
      private static double phase;
      private double distance;
      /// <summary>
      /// Set each frame to wavelength * 10000.0; it bounds the wave loop and sets the sine's
      /// period.
      /// </summary>
      public double l;

      // Used to initialize the glWorld
      public WaveMatter(GLWorld glWorld)
      {
         // Keeps the world and prepares it at once; initGLWorld repeats the same two calls for a
         // world passed in later.
         this.glWorld = glWorld;
         this.glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
         this.glWorld.initGl();
      }

      public void initSim(List<ArrayList> lst)
      {
         // Controls are read by position, so the lists must hold at least two group boxes, one
         // combo box, seven labels and two track bars; with fewer, Current throws
         // InvalidOperationException once MoveNext has run past the end.
         this.lst = lst;
         // Initialize the Group Boxes
         this.iter = lst[Ctrl.GROUPBOX].GetEnumerator();
         this.iter.MoveNext();
         gb = (GroupBox)iter.Current;
         gb.Visible = true;

         this.iter.MoveNext();
         gb = (GroupBox)iter.Current;
         gb.Visible = true;
         gb.BringToFront();

         // Initialize the ComboBox
         this.iter = lst[Ctrl.COMBOBOX].GetEnumerator();
         this.iter.MoveNext();
         cb = (ComboBox)iter.Current;
         // Clearing first keeps repeated initSim calls from stacking duplicate entries; close
         // later puts a different five-entry list in place.
         cb.Items.Clear();
         cb.Items.AddRange(new object[] {
                " Draw Graph",
                " Close Graph" });

         // What labels are to be displayed in what order.
         // GUI related only.
         this.iter = lst[Ctrl.LABEL].GetEnumerator();
         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "Wave Matter";
         lbl.Visible = true;
         lbl.BringToFront();

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "Velocity";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         // These value texts mirror the velocity and mass defaults; resetValues rewrites the same
         // third and sixth labels.
         lbl.Text = "1.0";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "m/s";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "Mass of Particle";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "3.0e-31";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "kg";
         lbl.Visible = true;

         // Initialize the TrackBars
         this.iter = lst[Ctrl.TRACKBAR].GetEnumerator();
         this.iter.MoveNext();
         tb = (TrackBar)iter.Current;
         // Both track bars start at 0, the same state resetValues returns them to.
         tb.Value = 0;
         tb.Visible = true;
         this.iter.MoveNext();
         tb = (TrackBar)iter.Current;
         tb.Value = 0;
         tb.Visible = true;

         // Initialize the windows labels
         DataExchange.titleLabel1.Text = "Particle";
         // Fixed pixel bounds place both titles at x 710, one at y 140 and the other at y 430.
         DataExchange.titleLabel1.SetBounds(710, 140, 90, 22);
         DataExchange.titleLabel1.Visible = true;
         DataExchange.titleLabel2.Text = "WaveLength";
         DataExchange.titleLabel2.SetBounds(710, 430, 90, 22);
         DataExchange.titleLabel2.Visible = true;
         // The default trackbar and help file to be displayed
         this.iter.Reset();
         // Each of the three components is copied from the defaults, so the graph and grid start
         // from their default colors every time initSim runs.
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
         // Recomputing first makes the wave width below match the current mass and velocity.
         this.calculate();
         // Clear The Screen
         Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
         // Line
         Gl.glBegin(Gl.GL_LINES);
         Gl.glColor3d(1.0, 1.0, 1.0);
         // The two segments cross at (2.9, -2.4), the same point the wave is translated to, so
         // they act as its axes.
         Gl.glVertex3d(0.1, -2.4, 0.0);
         Gl.glVertex3d(5.7, -2.4, 0.0);
         Gl.glVertex3d(2.9, -0.8, 0.0);
         Gl.glVertex3d(2.9, -4.0, 0.0);
         Gl.glEnd();
         // Sphere
         Gl.glEnable(Gl.GL_LIGHTING);
         Gl.glColor3d(0.9, 0.0, 0.0);
         // Example: at phase 0 the sphere sits at x 0.5; with velocity 1 it moves 0.0005 per frame
         // and needs 12000 frames to pass 6.5.
         this.distance = 0.5 + phase * 0.01;
         Gl.glPushMatrix();
         Gl.glTranslated(this.distance, 1.0, 0.0);
         // A new Sphere is built every frame, so a changed mass shows at once; at the default mass
         // its first argument is 0.04.
         Sphere sph1 = new Sphere(0.01 + this.mass * this.massFactor, 3.0, 2.0, 0.0);
         sph1.Draw();
         Gl.glPopMatrix();
         // Phase Set to 0
         if (this.distance > 6.5)
         {
            // The check runs after drawing and before the increment, so one frame is drawn beyond
            // 6.5 and the next starts at 0.5 + 0.0005 * velocity.
            WaveMatter.phase = 0.0;
         }
         // Velocity Rate
         WaveMatter.phase += 0.05 * this.velocity;
         // Wave
         Gl.glDisable(Gl.GL_LIGHTING);
         Gl.glPushMatrix();
         Gl.glTranslated(2.9, -2.4, 0.0);
         // The zero z scale flattens the strip, and the 0.13 x scale squeezes the wave's x span of
         // 2 * l into the view.
         Gl.glScaled(0.13, 0.5, 0.0);
         Gl.glBegin(Gl.GL_LINE_STRIP);
         Gl.glColor3d(0.2, 0.65, 0.85);
         double A = 1.0; //Amplitude
         // Example: a wavelength of 0.0002 gives l = 2, so k runs from -2 to 2 and the strip has
         // about 81 vertices.
         l = this.wavelength * 10000.0;
         // When l is infinite or NaN (a mass or velocity of 0), the loop condition is false at
         // the start and no wave is drawn.
         for (double k = -this.l; k <= this.l && !double.IsInfinity(k); k += 0.05)
         {
            // The sine argument runs from -3.142 to 3.142 as k goes from -l to l, so about one
            // full period is drawn at any l, with peaks of 1.2 before scaling.
            Gl.glVertex3d((k), (1.2 * A) * Math.Sin(A * 3.142 * (k) / this.l), 0.0);
         }
         Gl.glEnd();
         Gl.glPopMatrix();
      }

      public void drawDiagram()
      {
      }

      public void initGraph()
      {
         // Only graphID 1 is set up; for any other ID the labels and graph.NUM stay as they were
         // and drawGraph draws nothing.
         if (DataExchange.graphID == 1)
         {
            DataExchange.graphMainLabel.Text = "Graph\nVelocity vs Wavelength ";
            DataExchange.graphXLabel.Text = "Velocity";
            DataExchange.graphYLabel.Text = "Wavelength";
            this.graphID = DataExchange.graphID;
            // drawGraph fills this many points, so the graph's data arrays must hold at least 500
            // entries.
            this.graph.NUM = 500;
         }
      }

      public void drawGraph()
      {
         double x = 1.0;
         if (DataExchange.graphID == 1)
         {
            // Samples velocities 1.0, 1.2, and so on up to 100.8 for 500 points, each mapped to a
            // wavelength by the same formula calculate uses.
            for (int i = 0; i < this.graph.NUM; i++)
            {
               this.graph.xData[i] = x;
               this.graph.yData[i] = (Constant.h / (this.mass * x));
               x += 0.2;
            }
            // The current velocity is passed to drawRealTimeGraph; the two arrows follow at fixed
            // positions.
            this.graph.drawRealTimeGraph(this.velocity);
            Arrow.filledRight(-1.8, -1.06, 0.05);
            Arrow.filledUp(-3.1, 1.1, 0.05);
         }
      }

      public void close()
      {
         // Initialize the ComboBox
         this.iter = lst[Ctrl.COMBOBOX].GetEnumerator();
         this.iter.MoveNext();
         cb = (ComboBox)iter.Current;
         cb.Items.Clear();
         // Replaces the two entries set by initSim with five.
         cb.Items.AddRange(new object[] {
                "Draw Graph 1",
                "Draw Graph 2",
                "Draw Graph 3",
                "Draw Graph 4",
                "Close Graph" });

         // Garbage Collector called here
         GC.Collect(0);
         // Hides the two title labels initSim made visible; the group boxes, labels and track bars
         // it showed are left as they are.
         DataExchange.titleLabel1.Visible = false;
         DataExchange.titleLabel2.Visible = false;
      }

      // Does the calculation of the De-Broglie wavelength
      public void calculate()
      {
         // Double division never throws, so a zero mass or velocity yields infinity or NaN instead
         // of an exception.
         this.wavelength = Constant.h / (this.mass * this.velocity);
      }

      // Renders the scene
      public void renderScene()
      {
         // simulateAnimate clears the buffers, so it must come first; the graph and borders are
         // then drawn over it in the same frame.
         this.simulateAnimate();
         this.calculate();
         this.drawGraph();
         this.drawBorders();
      }

      // Dislpays the borders on the GLControl
      public void drawBorders()
      {
         WindowWorld.drawBorders();
      }

      // Displays the calculated values
      public void showValues()
      {
         // Recalculating first keeps the shown wavelength in step with the current mass and
         // velocity.
         this.calculate();
         // A FormOutput window instance
         FormOutput output = new FormOutput();
         // Set the main label of the widow
         output.mainLabel.Text = "Wave Matter";
         output.labelValueName1.Text = "Mass of Particle";
         // E9 prints scientific notation with nine decimals, such as 3.000000000E-031, while .000
         // prints a velocity of 1.0 as 1.000.
         output.labelValue1.Text = this.mass.ToString("E9");
         output.labelUnit1.Text = "kg";

         output.labelValueName2.Text = "Velocity of Particle";
         output.labelValue2.Text = this.velocity.ToString(".000");
         output.labelUnit2.Text = "m/s";

         output.labelValueName3.Text = "Wavelength of Particle";
         output.labelValue3.Text = this.wavelength.ToString("E9");
         output.labelUnit3.Text = "meters";

         // Only three values to be displayed so the excess ones are just disposed off
         for (int i = 3; i < 10; i++)
         {
            // Indexes 3 to 9 are disposed, so each of these arrays must hold at least ten
            // controls.
            output.labelValueNames[i].Dispose();
            output.labelValues[i].Dispose();
            output.labelUnits[i].Dispose();
         }
         // ShowDialog blocks until the window closes; only then is the form disposed.
         output.ShowDialog();
         output.Dispose();
      }

      // Reads the custom set values
      public void readValues()
      {
         // A FormInput window instance
         FormInput input = new FormInput();
         // Set the main label of the widow
         input.mainLabel.Text = "Wave Matter";

         input.labelParam1.Text = "Velocity of Particle";
         input.labelParam2.Text = "Mass of Particle";

         input.labelParamUnit1.Text = "m/s";
         input.labelParamUnit2.Text = "x1.0e-31 kg";

         // Only two params required so the excess ones are disposed off
         for (int i = 2; i < 8; i++)
         {
            // Indexes 2 to 7 are disposed, so the input form must have at least eight of each
            // control.
            input.textBoxParams[i].Dispose();
            input.labelParams[i].Dispose();
            input.labelParamUnits[i].Dispose();
         }

         input.ShowDialog();
         // Values change only when input.done is true; otherwise mass and velocity keep their old
         // values.
         if (input.done)
         {
            this.velocity = input.param1;
            // Mass is typed in units of 1.0e-31 kg, so an entry of 3 gives 3.0e-31 kg.
            this.mass = input.param2 * 1.0e-31;
            // The new values are also published through DataExchange.tb1Value and tb2Value.
            DataExchange.tb1Value = this.velocity;
            DataExchange.tb2Value = this.mass;
            input.done = false;
         }
         input.Dispose();
      }

      public string getFileName()
      {
         return this.fileName;
      }

      public void resetValues()
      {
         // Needs lst from initSim; both track bars go back to 0.
         this.iter = lst[Ctrl.TRACKBAR].GetEnumerator();
         this.iter.MoveNext();
         tb = (TrackBar)iter.Current;
         tb.Value = 0;
         this.iter.MoveNext();
         tb = (TrackBar)iter.Current;
         tb.Value = 0;

         this.iter = lst[Ctrl.LABEL].GetEnumerator();
         // Three MoveNext calls land on the third label, the velocity value, as ordered in
         // initSim; three more reach the sixth, the mass value.
         this.iter.MoveNext();
         this.iter.MoveNext();
         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "1.0";

         this.iter.MoveNext();
         this.iter.MoveNext();
         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "3.0e-31";

         // The wavelength field is left alone here; the calculate call at the start of the next
         // frame refreshes it.
         this.mass = 3.0e-31;
         this.velocity = 1.0;

      }
   }
}
