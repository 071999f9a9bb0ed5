/*
 * Draws a fixed line diagram of the experiment, with its filament, target and battery wiring, then
 * animates a photon followed by a moving electron, using the static count field as the frame clock
 * for that cycle. initSim shows one group box, four labels, one track bar and the diagram title
 * label, which close hides again. renderScene clears and redraws the diagram each frame, while the
 * graph, calculation, value and reset methods do nothing. Because count is static, all XRays
 * instances share one animation position.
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
   public class XRays : ISim
   {
      private GroupBox gb;
      private Label lbl;
      private TrackBar tb;
      private IEnumerator iter;
      private List<ArrayList> lst;

      private string fileName = "xrays.rtf";
      /// <summary>
      /// Its default matches the "1000.0" label text set in initSim.
      /// </summary>
      public double voltage = 1000.0;
      /// <summary>
      /// Advances by 0.05 per frame: below 2.4 the photon moves, from 2.4 up to 3.0 the electron
      /// moves, then the value wraps to 0.
      /// </summary>
      public static double count;
      private Photon ph = new Photon();
      /// <summary>
      /// Created once and redrawn on each frame of the electron phase.
      /// </summary>
      private Sphere Elec = new Sphere(0.05, 0.0, 0.0, 0.0);

      public XRays(GLWorld glWorld)
      {
         // The world is prepared but not stored; initGLWorld repeats these two calls.
         glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
         glWorld.initGl();
      }

      // Init the simulatoion specific labels
      public void initSim(List<ArrayList> lst)
      {
         this.lst = lst;
         // Controls are read by position, so at least one group box, four labels and one track bar
         // must be present, or Current throws InvalidOperationException.
         this.iter = lst[Ctrl.GROUPBOX].GetEnumerator();
         this.iter.MoveNext();
         gb = (GroupBox)iter.Current;
         gb.Visible = true;

         this.iter = lst[Ctrl.LABEL].GetEnumerator();
         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "X-Rays";
         lbl.Visible = true;
         lbl.BringToFront();

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "Voltage";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "1000.0";
         lbl.Visible = true;

         this.iter.MoveNext();
         lbl = (Label)iter.Current;
         lbl.Text = "volt";
         lbl.Visible = true;

         this.iter = lst[Ctrl.TRACKBAR].GetEnumerator();
         this.iter.MoveNext();
         tb = (TrackBar)iter.Current;
         tb.Value = 0;
         tb.Visible = true;

         this.iter.Reset();
         DataExchange.circuitLabel1.Text = "Experiment Diagram";
         DataExchange.circuitLabel1.Visible = true;
         // Restores the default graph and grid colors, one component at a time.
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
      /// Only clears the buffers; renderScene does not call it, since drawDiagram clears on its
      /// own.
      /// </summary>
      public void simulateAnimate()
      {
         // Clear The Screen
         Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
      }

      public void close()
      {
         DataExchange.circuitLabel1.Visible = false;
         GC.Collect(0);
      }

      // Draws the 2D experiment diagram
      public void drawDiagram()
      {
         // Clear The Screen
         Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);

         Gl.glPushMatrix();
         Gl.glScaled(0.8, 0.8, 0.8);
         // With the translate after the scale, each point (x, y) lands at (0.8 * (x + 7.0), 0.8 *
         // (y - 2.8)); for example the arc centre (-3.4, 0) ends at (2.88, -2.24).
         Gl.glTranslated(7.0, -2.8, 0);

         // Lighting is off so the lines keep a flat color; it is turned back on before the photon
         // is drawn.
         Gl.glDisable(Gl.GL_LIGHTING);
         // These arcs are drawn before the glColor3d call below, so they take whatever color is
         // current at that point.
         Gl.glBegin(Gl.GL_LINE_STRIP);
         double R = 0.6;
         // Upper half circle around (-3.4, 0); the extra half step in the bound lets the last
         // vertex land near 3.16, so the arc reaches its left end.
         for (double t = 0.0; t < Math.PI + 0.04 / 2; t += 0.04)
         {
            Gl.glVertex3d(((R) * Math.Cos(t)) - 3.4, ((R) * Math.Sin(t)), 0.0);
         }
         Gl.glEnd();

         Gl.glBegin(Gl.GL_LINE_STRIP);
         double V = 0.6;
         // Lower half circle around (-3.4, -0.4). Both arcs end at x -2.8 and -4.0, which is -3.4
         // plus or minus 0.6 and where the straight lines below start, so R, V and those endpoints
         // must change together.
         for (double t = -1.0 * Math.PI; t < 0; t += 0.04)
         {
            Gl.glVertex3d(((V) * Math.Cos(t)) - 3.4, ((V) * Math.Sin(t)) - 0.4, 0.0);
         }
         Gl.glEnd();

         Gl.glBegin(Gl.GL_LINE_STRIP);
         double r = 0.2;
         // Right cap of radius 0.2 around (-1.6, -0.2), spanning y -0.4 to 0 to close the two
         // lines that end at x -1.6.
         for (double t = -0.5 * Math.PI; t < 0.5 * Math.PI; t += 0.04)
         {
            Gl.glVertex3d(((r) * Math.Cos(t)) - 1.6, ((r) * Math.Sin(t)) - 0.2, 0.0);
         }
         Gl.glEnd();

         Gl.glBegin(Gl.GL_LINE_STRIP);
         double v = 0.2;
         // Left cap from about π/2 to 3π/2 around (-5.2, -0.2), closing the lines that end at x
         // -5.2.
         for (double t = 1.571; t < 1.5 * Math.PI; t += 0.04)
         {
            Gl.glVertex3d(((v) * Math.Cos(t)) - 5.2, ((v) * Math.Sin(t)) - 0.2, 0.0);
         }
         Gl.glEnd();

         // GL_LINES takes vertices in pairs, so each pair on a line is one separate segment.
         Gl.glBegin(Gl.GL_LINES);
         Gl.glColor3d(0.8, 0.8, 0.4);
         Gl.glVertex3d(-2.8, -0.4, 0.2); Gl.glVertex3d(-1.6, -0.4, 0.2);
         Gl.glVertex3d(-2.8, 0, 0.2); Gl.glVertex3d(-1.6, 0, 0.2);
         //Electron Beam
         Gl.glVertex3d(-4.0, -0.001, 0.2); Gl.glVertex3d(-5.2, -0.001, 0.2);
         Gl.glVertex3d(-4.0, -0.4, 0.2); Gl.glVertex3d(-5.2, -0.4, 0.2);
         //Draw Filament Wire
         Gl.glVertex3d(-3.0, -0.2, 0.2); Gl.glVertex3d(-1.2, -0.2, 0.2);
         //Draw Target Wire
         Gl.glVertex3d(-3.0, -0.1, 0.2); Gl.glVertex3d(-0.6, -0.1, 0.2);
         Gl.glVertex3d(-0.6, -0.1, 0.2); Gl.glVertex3d(-0.6, -0.8, 0.2);
         Gl.glVertex3d(-0.6, -0.8, 0.2); Gl.glVertex3d(-0.8, -0.8, 0.2);
         // Tall strokes (y -0.6 to -1.0) alternate with short ones (y -0.7 to -0.9).
         Gl.glVertex3d(-0.8, -0.6, 0.2); Gl.glVertex3d(-0.8, -1.0, 0.2);
         Gl.glVertex3d(-0.85, -0.7, 0.2); Gl.glVertex3d(-0.85, -0.9, 0.2);
         Gl.glVertex3d(-0.87, -0.7, 0.2); Gl.glVertex3d(-0.87, -0.9, 0.2);
         Gl.glVertex3d(-0.9, -0.6, 0.2); Gl.glVertex3d(-0.9, -1.0, 0.2);
         Gl.glVertex3d(-0.95, -0.7, 0.2); Gl.glVertex3d(-0.95, -0.9, 0.2);
         Gl.glVertex3d(-0.96, -0.7, 0.2); Gl.glVertex3d(-0.96, -0.9, 0.2);
         Gl.glVertex3d(-0.96, -0.8, 0.2); Gl.glVertex3d(-1.2, -0.8, 0.2);
         // Filament Battery
         Gl.glVertex3d(-3.01, -1.4, 0.2); Gl.glVertex3d(-3.01, -1.8, 0.2);
         Gl.glVertex3d(-3.06, -1.5, 0.2); Gl.glVertex3d(-3.06, -1.7, 0.2);
         Gl.glVertex3d(-3.08, -1.5, 0.2); Gl.glVertex3d(-3.08, -1.7, 0.2);
         Gl.glVertex3d(-3.12, -1.4, 0.2); Gl.glVertex3d(-3.12, -1.8, 0.2);
         Gl.glVertex3d(-3.17, -1.5, 0.2); Gl.glVertex3d(-3.17, -1.7, 0.2);
         Gl.glVertex3d(-3.18, -1.5, 0.2); Gl.glVertex3d(-3.18, -1.7, 0.2);
         Gl.glVertex3d(-3.23, -1.4, 0.2); Gl.glVertex3d(-3.23, -1.8, 0.2);
         Gl.glVertex3d(-3.28, -1.5, 0.2); Gl.glVertex3d(-3.28, -1.7, 0.2);
         Gl.glVertex3d(-3.29, -1.5, 0.2); Gl.glVertex3d(-3.29, -1.7, 0.2);
         Gl.glVertex3d(-3.34, -1.4, 0.2); Gl.glVertex3d(-3.34, -1.8, 0.2);
         Gl.glVertex3d(-3.40, -1.5, 0.2); Gl.glVertex3d(-3.40, -1.7, 0.2);
         Gl.glVertex3d(-3.42, -1.5, 0.2); Gl.glVertex3d(-3.42, -1.7, 0.2);
         Gl.glVertex3d(-3.47, -1.4, 0.2); Gl.glVertex3d(-3.47, -1.8, 0.2);
         Gl.glVertex3d(-5.4, -0.2, 0.2); Gl.glVertex3d(-5.6, -0.2, 0.2);
         Gl.glVertex3d(-5.6, -0.2, 0.2); Gl.glVertex3d(-5.6, -1.6, 0.2);
         // The bottom wire stops at x -3.47 and resumes at -3.0, leaving a gap where the strokes
         // from -3.01 to -3.47 sit.
         Gl.glVertex3d(-5.6, -1.6, 0.2); Gl.glVertex3d(-3.47, -1.6, 0.2);
         Gl.glVertex3d(-3.0, -1.6, 0.2); Gl.glVertex3d(-1.2, -1.6, 0.2);
         Gl.glVertex3d(-1.2, -1.6, 0.2); Gl.glVertex3d(-1.2, -0.2, 0.2);
         // These segments trace a bent outline between x -3.60 and -5.4, just below y -0.2.
         Gl.glVertex3d(-4.0, -0.22, 0.2); Gl.glVertex3d(-5.4, -0.22, 0.2);
         Gl.glVertex3d(-4.0, -0.21, 0.2); Gl.glVertex3d(-3.95, -0.16, 0.2);
         Gl.glVertex3d(-3.95, -0.16, 0.2); Gl.glVertex3d(-3.75, -0.16, 0.2);
         Gl.glVertex3d(-3.75, -0.16, 0.2); Gl.glVertex3d(-3.60, -0.32, 0.2);
         Gl.glVertex3d(-3.60, -0.32, 0.2); Gl.glVertex3d(-3.94, -0.32, 0.2);
         Gl.glVertex3d(-3.94, -0.32, 0.2); Gl.glVertex3d(-3.98, -0.28, 0.2);
         Gl.glVertex3d(-3.98, -0.28, 0.2); Gl.glVertex3d(-5.38, -0.28, 0.2);
         Gl.glVertex3d(-0.85, -0.7, 0.2); Gl.glVertex3d(-0.85, -0.9, 0.2);
         Gl.glEnd();
         Gl.glPopMatrix();

         Gl.glEnable(Gl.GL_LIGHTING);
         // The Photon
         Gl.glPushMatrix();
         // The photon is drawn in a frame moved to (2.6, -2.35) and turned 40 degrees about z.
         Gl.glTranslated(2.6, -2.35, 0);
         Gl.glRotated(40.0, 0, 0, 1);
         // Photon phase: count rises by 0.05 per frame from 0, so this branch runs for about 48
         // frames and ph advances by 0.03 on each of them.
         if (count < 2.4)
         {
            this.ph.Draw();
            this.ph.Update(0.03);
            count += 0.05;
         }
         Gl.glPopMatrix();
         // The Electron
         if (count < 3.1 && count >= 2.4)
         {
            // Electron phase: the electron sits at x = 5.7 - count and moves left from about 3.3
            // toward 2.7, with Photon.initPhase set to 0.0 on each frame. When the photon branch
            // has just lifted count to 2.4, this branch runs in that same frame too.
            Photon.initPhase = 0.0;
            Gl.glPushMatrix();
            Gl.glTranslated(5.7 - count, -2.38, 0);
            this.Elec.Draw();
            count += 0.05;
            Gl.glPopMatrix();
         }

         Gl.glFlush();
         if (count >= 3.0)
         {
            // The wrap at 3.0 comes before count can reach the electron branch's 3.1 limit, so the
            // next frame restarts the photon phase.
            count = 0.0;
         }
         Gl.glEnable(Gl.GL_LIGHTING);
         Gl.glFlush();
      }

      /// <summary>
      /// These empty bodies make the graph, calculation, value dialogs and reset do nothing for
      /// this simulation.
      /// </summary>
      public void initGraph()
      {
      }

      public void drawGraph()
      {
      }

      public void calculate()
      {
      }

      // Renders the scene
      public void renderScene()
      {
         // drawDiagram clears the buffers itself, so it must run before anything else is drawn in
         // the frame.
         this.drawDiagram();
         this.drawGraph();
         this.drawBorders();
      }

      // Dislpays the borders on the GLControl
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
         return this.fileName;
      }

      public void resetValues()
      {
      }
   }
}
