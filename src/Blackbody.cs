/*
 * Simulates blackbody radiation by drawing a cavity outline in the simulation panel and plotting
 * spectral radiance against wavelength from Planck's law at the current temperature. The
 * constructor fixes the cavity geometry and the constants. initSim must run next, because it takes
 * the shared form controls that close, resetValues and the graph code later use. Each frame,
 * simulateAnimate draws the cavity and renderScene redraws the graph and borders. drawGraph
 * recomputes every sample through calculate, which reads the wavelength and temperature fields and
 * writes radiance. The input dialog changes the temperature that the next redraw uses.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using Tao.OpenGl;

namespace ModernPhysics
{
  public class Blackbody : ISim
  {
    /// <summary>
    /// Number of wavelength samples. At 0.6 nm spacing from 0.1 nm, the last sample (i = 9999) lies
    /// at 5999.5 nm.
    /// </summary>
    private const int NUM = 10000;
    
    private Graph graph;
    public static Point3D point1 = new Point3D(5.0, 1.0);
    public static Point3D point2 = new Point3D(4.5, 0.0);
    public Label lbl;
    public IEnumerator iter;
    public TrackBar tb;
    public GroupBox gb;
    public ComboBox cb;
    public Button btn1;

    public double radiance;
    public double maxRadiance;
    public double wavelength;
    public double lambdaMax;
    public double frequency;
    public double temperature;
    public double hc;
    public double hcDivk;
    public double radLawConst;
    private double xfact;
    private double yfact;
    /// <summary>
    /// Six vertices of the cavity outline, offset from WindowWorld.simPos and drawn in order as one
    /// open line strip.
    /// </summary>
    private Point3D[] cavity;

    /// <summary>
    /// Four segments, each a start and end pair, forming the edges of the rectangle x 0.5 to 4.5, y
    /// -2 to 2: index 0 is the right edge, 1 the left, 2 the bottom and 3 the top.
    /// </summary>
    private Point3D[,] sides;

    /// <summary>
    /// Values are distinct powers of two, so sides can be combined in one bit mask.
    /// </summary>
    public enum side { SIDE0 = 1, SIDE1 = 2, SIDE2 = 4, SIDE3 = 8 };
    public double t;
    private int mask;
    public Point3D point3;
    public Point3D reflectedPoint;
    public bool lineDrawn;
    private LineEqn currentLine; 
    public int currentSide;
    
    public List<ArrayList> lst;
    public PictureBox picBox1;

    private String fileName;

    public Blackbody(GLWorld glWorld)
    {
      graph = new Graph(NUM);
      frequency = 5.0E+15;
      temperature = 1000.0;
      cavity = new Point3D[6];

      cavity[0] = new Point3D(WindowWorld.simPos.x + 4.1, WindowWorld.simPos.y - 0.3, 0.0);
      cavity[1] = new Point3D(WindowWorld.simPos.x + 4.1, WindowWorld.simPos.y - 0.3 - 3.6, 0.0);
      cavity[2] = new Point3D(WindowWorld.simPos.x + 0.5, WindowWorld.simPos.y - 0.3 - 3.6, 0.0);
      cavity[3] = new Point3D(WindowWorld.simPos.x + 0.5, WindowWorld.simPos.y - 0.3 - 0.6, 0.0);
      cavity[4] = new Point3D(WindowWorld.simPos.x + 4.1, WindowWorld.simPos.y - 0.3 - 0.6, 0.0);
      cavity[5] = new Point3D(WindowWorld.simPos.x + 4.1, WindowWorld.simPos.y - 0.3, 0.0);

      sides = new Point3D[4, 2];

      sides[0, 0] = new Point3D(4.5, -2.0);
      sides[0, 1] = new Point3D(4.5, 2.0);
      sides[1, 0] = new Point3D(0.5, -2.0);
      sides[1, 1] = new Point3D(0.5, 2.0);
      sides[2, 0] = new Point3D(0.5, -2.0);
      sides[2, 1] = new Point3D(4.5, -2.0);
      sides[3, 0] = new Point3D(0.5, 2.0);
      sides[3, 1] = new Point3D(4.5, 2.0);

      // 15 is 1 + 2 + 4 + 8, so all four side flags start set.
      mask = 15;   

      point3 = new Point3D();
      reflectedPoint = new Point3D();

      currentLine = new LineEqn(point1.x, point1.y, point2.x, point2.y);
      currentSide = 1;

      fileName = "blackbody.rtf";

      glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
      glWorld.initGl();

      // hc is Planck's constant times the speed of light in J·m. radLawConst multiplies it by 2π
      // and Constant.c to give the numerator of the radiance formula in calculate.
      hc = 1.98644544043741185e-25;
      hcDivk = hc /Constant.k;
      radLawConst = 2.0*Math.PI*hc*Constant.c;
    }

    public void initSim(List<ArrayList> lst)
    {
      this.lst = lst;

      // Controls are taken by position in each list. The first two group boxes, the first combo
      // box, the first four labels, the first track bar and the first two buttons are used in that
      // order.
      iter = lst[Ctrl.GROUPBOX].GetEnumerator();
      iter.MoveNext();
      gb = (GroupBox)iter.Current;
      gb.Visible = true;
      gb.BringToFront();
      iter.MoveNext();
      gb = (GroupBox)iter.Current;
      gb.Visible = true;
      gb.BringToFront();

      iter = lst[Ctrl.COMBOBOX].GetEnumerator();
      iter.MoveNext();
      cb = (ComboBox)iter.Current;
      cb.Items.Clear();
      cb.Items.AddRange(new object[] { " Draw Graph", " Close Graph"});

      // Label order is title, caption, temperature value, unit. resetValues depends on the
      // temperature text being the third label.
      iter = lst[Ctrl.LABEL].GetEnumerator();
      iter.MoveNext();
      lbl = (Label)iter.Current;
      lbl.Text = "Blackbody Radiation";
      lbl.Visible = true;
      lbl.BringToFront();

      iter.MoveNext();
      lbl = (Label)iter.Current;
      lbl.Text = "Temperature";
      lbl.Visible = true;

      iter.MoveNext();
      lbl = (Label)iter.Current;
      lbl.Text = "1000";
      lbl.Visible = true;

      iter.MoveNext();
      lbl = (Label)iter.Current;
      lbl.Text = "K";
      lbl.Visible = true;


      iter = lst[Ctrl.TRACKBAR].GetEnumerator();
      iter.MoveNext();
      tb = (TrackBar)iter.Current;
      tb.Value = 0;
      tb.Visible = true;

      iter = lst[Ctrl.BUTTON].GetEnumerator();
      iter.MoveNext();
      btn1 = (Button)iter.Current;
      btn1.Text = "Reset Graph";
      btn1.SetBounds(395, 166, 105, 26);
      btn1.Visible = true;

      iter.MoveNext();
      btn1 = (Button)iter.Current;
      btn1.Text = "Set Graph";
      btn1.SetBounds(395, 138, 105, 26);
      btn1.Visible = true;

      DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
      DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
      DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];

      DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
      DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
      DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];

      DataExchange.circuitLabel1.Text = "B l a c k b o d y";
      DataExchange.circuitLabel1.SetBounds(670, 545, 100, 25);
      DataExchange.circuitLabel1.Show();
    }

    public void initGLWorld(GLWorld glWorld)
    {
      glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
      glWorld.initGl();
    }

    public void picture(PictureBox picBox)
    {
      picBox.Hide();
    }

    public void simulateAnimate()
    {
      // Lighting is disabled so that glColor3d sets the line colour directly.
      Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
      Gl.glDisable(Gl.GL_LIGHTING);
      Gl.glColor3d(0.85, 0.23, 0.54);
      drawCavity();
    }

    public void drawCavity()
    {
      // The strip runs down the right side, across the bottom, up the left side to y - 0.9, then
      // right and up to the start height, leaving the outline open.
      Gl.glLineWidth(2.5f);
      Gl.glBegin(Gl.GL_LINE_STRIP);
      Gl.glVertex2d(cavity[0].x, cavity[0].y);
      Gl.glVertex2d(cavity[1].x, cavity[1].y);
      Gl.glVertex2d(cavity[2].x, cavity[2].y);
      Gl.glVertex2d(cavity[3].x, cavity[3].y);
      Gl.glVertex2d(cavity[4].x, cavity[4].y);
      Gl.glVertex2d(cavity[5].x, cavity[5].y);
      Gl.glEnd();
      Gl.glLineWidth(1.0f);
    }

    public void close()
    {
      // close puts the combo box items and both buttons back to a generic setup, then hides the
      // buttons before another simulation takes over.
      iter = lst[Ctrl.COMBOBOX].GetEnumerator();
      iter.MoveNext();
      cb = (ComboBox)iter.Current;
      cb.Items.Clear();
      cb.Items.AddRange(new object[] { "Draw Graph 1", "Draw Graph 2", "Draw Graph 3", "Draw Graph 4", "Close Graph" });

      iter = lst[Ctrl.BUTTON].GetEnumerator();
      iter.MoveNext();
      btn1 = (Button)iter.Current;
      btn1.Text = "Button1";
      btn1.SetBounds(555, 228, 139, 26);
      btn1.Visible = false;
      iter.MoveNext();
      btn1 = (Button)iter.Current;
      btn1.Text = "Button2";
      btn1.SetBounds(555, 271, 139, 26);
      btn1.Visible = false;

      iter.Reset();

      DataExchange.circuitLabel1.SetBounds(688, 429, 100, 25);
      DataExchange.circuitLabel1.Hide();
      GC.Collect(0);
    }

    public void drawDiagram()
    {
      
    }

    public void initGraph()
    {
      // maxCount stays 0 if no sample is positive, for example at temperature 0, so lambdaMax then
      // falls back to the first sample.
      int maxCount = 0;
      maxRadiance =0.0;

      if(DataExchange.graphID == 1)
      {
        DataExchange.graphMainLabel.Text = "Graph\nWavelength vs Radiance";
        DataExchange.graphXLabel.Text = "   Wavelength";
        DataExchange.graphYLabel.Text = " Radiance";
      }

      double temp = 0.6;
      for (int i = 0; i < NUM; i++)
      {
        // Wavelengths are in metres. i = 0 gives 0.1 nm = 1.0e-10 m, and i = 1 gives 0.7 nm.
        graph.xData[i] = (0.1 + i * temp) * 1.0e-9;
      }
      for (int i = 0; i < NUM; i++)
      {
        wavelength = graph.xData[i];
        calculate();
        graph.yData[i] = radiance;

        if (radiance > maxRadiance)
        {
          maxRadiance = radiance;
          maxCount = i;
        }
      }
      lambdaMax = graph.xData[maxCount];

      // yy is filled only here, so it keeps the curve for the temperature at the time of this
      // call, while drawGraph refreshes yData on every frame.
      for (int i = 0; i < graph.NUM; i++)
      {
        wavelength = graph.xData[i];
        calculate();
        graph.yy[i] = radiance;
      }
      
      graph.nGraphs = 1;
    }

    public void drawGraph()
    {
      if (DataExchange.graphID == 1)
      {
        // buttonFlag acts as a one-shot request. A value of 2 rebuilds the graph at the current
        // temperature, and 1 first resets the temperature to 6000 K. Setting the flag to -1 stops
        // the rebuild from repeating on the next frame.
        if (DataExchange.buttonFlag == 2)
        {
          initGraph();
          DataExchange.buttonFlag = -1;
        }
        else if (DataExchange.buttonFlag == 1)
        {
          temperature = 6000.0;
          initGraph();
          DataExchange.buttonFlag = -1;
        }

        int maxCount = 0;
        maxRadiance = 0.0;
        // The curve and its peak are recomputed on every frame, so a temperature change shows at
        // once. Because the comparison is strict, the first of several equal maxima is the one
        // kept.
        for (int i = 0; i < graph.NUM; i++)
        {
          wavelength = graph.xData[i];
          calculate();
          graph.yData[i] = radiance;
          
          if (radiance > maxRadiance)
          {
            maxRadiance = radiance;
            maxCount = i;
          }
        }
        lambdaMax = graph.xData[maxCount];

        graph.drawParametricGraph();

        Arrow.filledRight(-1.8, -3.43, 0.0);
        Arrow.filledUp(-5.0, 1.44, 0.0);

        Gl.glDisable(Gl.GL_LIGHTING);
        // The white marker line sits at lambdaMax scaled by the graph's x factor, doubled and
        // shifted by -5.61. It runs from 0.73 of the scaled peak height down to -3.93.
        graph.getGraphScaleFactors(ref xfact, ref yfact);
        Gl.glLineWidth(2.0f);
        Gl.glBegin(Gl.GL_LINES);
        Gl.glColor3d(1.0,1.0, 1.0);
        Gl.glVertex3d(lambdaMax * 2 * xfact - 5.61, maxRadiance * 0.73 * yfact, 0.0);
        Gl.glVertex3d(lambdaMax * 2 * xfact - 5.61, -3.93, 0.0);
        Gl.glEnd();
        Gl.glLineWidth(1.0f);
      }
    }

    public void calculate()
    {
      // λ⁵ is built as (λ²)²·λ. If Math.Exp overflows to infinity, radiance comes out as 0 rather
      // than throwing. A temperature of 0 makes the exponent infinite, so every sample becomes 0.
      double lambda5 = wavelength*wavelength;
      lambda5 = lambda5 * lambda5 * wavelength;
      radiance = radLawConst/(lambda5*(Math.Exp(hcDivk/(wavelength*temperature))-1.0));
    }

    public void renderScene()
    {
      drawGraph();
      drawDiagram();
      drawBorders();
    }

    /// <summary>
    /// Draws the graph-panel rectangle and the simulation-panel outline slightly in front, at z
    /// 0.01. Lighting is re-enabled at the end because the earlier drawing turned it off.
    /// </summary>
    public void drawBorders()
    {
      Gl.glDisable(Gl.GL_LIGHTING);
      Gl.glColor3d(0.9, 0.8, 0.0);
      Gl.glBegin(Gl.GL_LINE_STRIP);
      Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y, 0.01);
      Gl.glVertex3d(WindowWorld.graphPos.x + 5.74637393767705354, WindowWorld.graphPos.y, 0.01);
      Gl.glVertex3d(WindowWorld.graphPos.x + 5.74637393767705354, WindowWorld.graphPos.y - 6.40424929178470275, 0.01);
      Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y - 6.40424929178470275, 0.01);
      Gl.glVertex3d(WindowWorld.graphPos.x, WindowWorld.graphPos.y, 0.01);
      Gl.glEnd();
      Gl.glBegin(Gl.GL_LINE_STRIP);
      Gl.glVertex3d(WindowWorld.simPos.x, WindowWorld.simPos.y, 0.01);
      Gl.glVertex3d(WindowWorld.simPos.x + 5.656373937677054500, WindowWorld.simPos.y, 0.01);
      Gl.glVertex3d(WindowWorld.circuitPos.x + 5.656373937677054500, WindowWorld.simPos.y - 6.384249291784703 - 0.02, 0.01);
      Gl.glVertex3d(WindowWorld.circuitPos.x, WindowWorld.circuitPos.y - 3.1721246458923513, 0.01);
      Gl.glVertex3d(WindowWorld.simPos.x, WindowWorld.simPos.y, 0.01);
      Gl.glEnd();
      Gl.glFlush();
      Gl.glEnable(Gl.GL_LIGHTING);
    }

    public void showValues()
    {
      // The maximum radiance and its wavelength come from the last graph pass. This call only
      // refreshes radiance for whichever wavelength was last set.
      calculate();
      FormOutput dlgOutput = new FormOutput();

      dlgOutput.mainLabel.Text = "Blackbody Radiation";
      dlgOutput.labelValueName1.Text = "Temperature of Blackbody";
      dlgOutput.labelValue1.Text = temperature.ToString(".00");
      dlgOutput.labelUnit1.Text = "K";

      dlgOutput.labelValueName2.Text = "Maximum Radiance";
      dlgOutput.labelValue2.Text = maxRadiance.ToString("E7");
      dlgOutput.labelUnit2.Text = "watts/m*m*m";

      dlgOutput.labelValueName3.Text = "Wavelength at Maximum Radiance";
      // lambdaMax stays in metres; only the shown value is in nanometres.
      Double lambdaMaxnm = lambdaMax * 1.0E+9;
      dlgOutput.labelValue3.Text = lambdaMaxnm.ToString("0.000");
      dlgOutput.labelUnit3.Text = "nm";

      dlgOutput.labelValueName4.Text = "Calculated Wavelength at Max.";
      // Wien's displacement law with b = 0.0029 m·K gives 2900 nm at 1000 K and 483.333 nm at 6000
      // K, for comparison with the sampled peak.
      Double lambda = (0.0029 / temperature) * 1.0E+9;
      dlgOutput.labelValue4.Text = lambda.ToString("0.000");
      dlgOutput.labelUnit4.Text = "nm";

      dlgOutput.labelValueName5.Text = "Frequency at Maximum Radiance";
      Double freq = ConvertUnit.lambda2nu(lambdaMax);
      dlgOutput.labelValue5.Text = freq.ToString("E7");
      dlgOutput.labelUnit5.Text = "Hz";

      // Disposing rows 5 to 9 leaves exactly the five filled rows visible.
      for (int i = 5; i < 10; i++)
      {
        dlgOutput.labelValueNames[i].Dispose();
        dlgOutput.labelValues[i].Dispose();
        dlgOutput.labelUnits[i].Dispose();
      }

      dlgOutput.ShowDialog();
      dlgOutput.Dispose();
    }

    public void readValues()
    {
      FormInput dlgInput = new FormInput();

      dlgInput.mainLabel.Text = "Blackbody Radiation";
      dlgInput.labelParam1.Text = "Temperature";
      dlgInput.labelParamUnit1.Text = "K";

      // Disposing rows 1 to 7 leaves only the temperature field.
      for (int i = 1; i < 8; i++)
      {
        dlgInput.textBoxParams[i].Dispose();
        dlgInput.labelParams[i].Dispose();
        dlgInput.labelParamUnits[i].Dispose();
      }

      dlgInput.ShowDialog();
      
      // The temperature changes only if the dialog reports completion, and the flag is cleared for
      // the next use.
      if (dlgInput.done)
      {
        temperature= dlgInput.param1;
        dlgInput.done = false;
      }
      dlgInput.Dispose();
    }

    public String getFileName()
    {
      return fileName;
    }

    public void resetValues()
    {
      // Restores the 1000 K starting state and its displayed text, then redraws at once.
      tb.Value = 1;
      temperature = 1000.0;
      frequency = 5.0E+15;

      iter = lst[Ctrl.LABEL].GetEnumerator();
      // Three steps land on the third label, which holds the temperature value.
      iter.MoveNext();
      iter.MoveNext();
      iter.MoveNext();

      lbl = (Label)iter.Current;
      lbl.Text = "1000";
      drawGraph();
    }
  }
}
