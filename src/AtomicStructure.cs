/*
 * Simulates the levels of a single-electron atom in three OpenGL viewports and in its input and
 * output dialogs. initSim must run first: it takes its controls from the shared control lists,
 * sets the shared title labels and loads the constants through initData, and resetValues relies on
 * what it stores. simulateAnimate and calculate both read the level n from DataExchange.upDown0,
 * so a level that readValues writes there shows on the next frame. calculate turns n into an
 * energy E0/n² and a radius r0·n², which showValues prints in eV and Angstrom.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using Tao.OpenGl;

namespace ModernPhysics
{
    public class AtomicStructure : ISim
    {
        private GroupBox gb;
        private Label lbl;
	    public NumericUpDown nud;
        private TrackBar tb;
        private IEnumerator iter;
        private List<ArrayList> lst;
        private GLWorld glWorld;

        // 这些变量需要重设
        public int n = 1;
        /// <summary>
        /// Set by calculate to E0 divided by n squared, in joules.
        /// </summary>
        public double energy;
        /// <summary>
        /// Set by calculate to r0 times n squared, in metres; the initial 0.5E-10 stays until
        /// calculate runs.
        /// </summary>
        public double radius = 0.5E-10;
        /// <summary>
        /// drawGraph divides this by 5 to get the radius of its inner ring and uses it as the wave
        /// factor of the outer ring; nothing in this class changes it.
        /// </summary>
        public double radiusA = 0.5;
        private double E0;      //基态能级
        private double r0;      //第一玻尔周期的轨道半径
        private double E0eV;    //基态能级（eV）
        private double r0Angstrom;  //第一玻尔周期的轨道半径（埃）

        public int electrons;  // 核外电子数

        string fileName = "atom.rtf";


        /// <summary>
        /// Points the given world at the full screen size and initialises GL before keeping it, so
        /// the later viewport calls in this class work on a prepared world.
        /// </summary>
        public AtomicStructure(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
            this.glWorld = glWorld;
        }


        /// <summary>
        /// 初始化该子类的参数。
        /// </summary>
        /// <param name="lst"></param>
        public void initSim(List<ArrayList> lst)
        {
            this.lst = lst;

            // 初始化光子数GroupBox
            iter = lst[Ctrl.GROUPBOX].GetEnumerator();
            // The first GroupBox of the list is only made visible.
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.Visible = true;

            // 初始化能级组合框GroupBox
            iter.MoveNext();
            // Together with the call above, this skips the second GroupBox, so gb ends on the
            // third, which is then moved and shown.
            iter.MoveNext();
            gb = (GroupBox)iter.Current;
            gb.SetBounds(680, -2, 80, 44);
            gb.Visible = true;

            // 初始化能级组合框中的数值控制
            iter = lst[Ctrl.NUMERICUPDOWN].GetEnumerator();
            iter.MoveNext();
            // The first NumericUpDown of the list is kept in nud so that resetValues can set it.
            nud = (NumericUpDown)iter.Current;
            nud.Visible = true;
            nud.BringToFront();

            // 初始化各标签
            iter = lst[Ctrl.LABEL].GetEnumerator();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Atomic structure";
            lbl.Visible = true;
            lbl.BringToFront();
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Radius";
            lbl.Visible = true;
            iter.MoveNext();
            // The third label holds the shown radius value; resetValues steps to this same
            // position to restore its text.
            lbl = (Label)iter.Current;
            lbl.Text = "0.5";
            lbl.Visible = true;
            iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "Angstrom";
            lbl.Visible = true;

            // 初始化设置激发态可见度响应条
            iter = lst[Ctrl.TRACKBAR].GetEnumerator();
            iter.MoveNext();
            // The first TrackBar is kept in tb and starts at 0.
            tb = (TrackBar)iter.Current;
            tb.Value = 0;
            tb.Visible = true;

            DataExchange.titleLabel1.Text = "Atomic Radius";
            DataExchange.titleLabel1.SetBounds(520, 140, 90, 22);
            DataExchange.titleLabel1.Visible = true;
            DataExchange.titleLabel2.Text = "Energy Levels";
            DataExchange.titleLabel2.SetBounds(520, 430, 90, 22);
            DataExchange.titleLabel2.Visible = true;
            DataExchange.titleLabel3.Text = "Stationary Allowed Orbit";
            DataExchange.titleLabel3.SetBounds(20, 170, 90, 22);
            DataExchange.titleLabel3.Visible = true;

            // Rewinds the TrackBar enumerator; iter is reassigned before resetValues uses it
            // again.
            iter.Reset();
            initData();

            DataExchange.graphColor[0] = DataExchange.defaultGraphColor[0];
            DataExchange.graphColor[1] = DataExchange.defaultGraphColor[1];
            DataExchange.graphColor[2] = DataExchange.defaultGraphColor[2];
            DataExchange.gridColor[0] = DataExchange.defaultGridColor[0];
            DataExchange.gridColor[1] = DataExchange.defaultGridColor[1];
            DataExchange.gridColor[2] = DataExchange.defaultGridColor[2];
        }

        /// <summary>
        /// 初始化计算系数。
        /// </summary>
        public void initData()
        {
            // Ground-state energy in joules and first orbit radius in metres, as the field
            // comments and the showValues labels name them; the converted copies are set next.
            E0 = -2.179871901638277E-18;
            r0 = 0.529177208570310E-10;
            E0eV = ConvertUnit.J2e(E0);
            r0Angstrom = ConvertUnit.m2Angstrom(r0);
        }

        /// <summary>
        /// 初始化glWorld
        /// </summary>
        /// <param name="glWorld"></param>
        public void initGLWorld(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
        }

        /// <summary>
        /// 模拟动画一帧。
        /// </summary>
        public void simulateAnimate()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            glWorld.setViewTopRight();
            WindowWorld.drawLRTBViewportBorders();

            // The level is read again on every frame, so a change made through the up-down control
            // or readValues appears without any other call.
            n = (int)DataExchange.upDown0.Value;
            for (int i = 1; i <= n; i++)
            {
                Gl.glBegin(Gl.GL_LINE_STRIP);
                Gl.glColor3d(1.0, 1.0, 1.0);
                // The radius grows with the square of the level, as in calculate: levels 1, 2 and
                // 3 give 0.1, 0.4 and 0.9.
                double r = i * i * 0.1;
                // Steps of 0.04 give 158 points per circle, at angles from 0 to about 6.28.
                for (double angle = 0; angle < 2.0 * System.Math.PI; angle += 0.04)
                {
                    Gl.glVertex3d(r * System.Math.Cos(angle), r * System.Math.Sin(angle), 0);
                }
                Gl.glEnd();
            }
            glWorld.setViewBottomRight();
            WindowWorld.drawLRTBViewportBorders();

            double y = 0;
            for (int i = 1; i <= n; i++)
            {
                // Lines sit at −13.6/n²/1.95 shifted up by 3.5: n = 1 gives about −6.97 + 3.5 =
                // −3.47, n = 2 gives about −1.74 + 3.5 = 1.76, and higher levels crowd toward 3.5.
                y = -13.6 / i / i/1.95;
                Gl.glBegin(Gl.GL_LINES);
                Gl.glColor3d(1.0, 0.0, 0.8);
                Gl.glVertex3d(-2.0, y + 3.5, 0);
                Gl.glVertex3d(2.0, y + 3.5, 0);
                Gl.glEnd();
            }
        }

        public void close()
        {
            // Requests a generation-0 collection, then hides the three shared title labels that
            // initSim set up.
            GC.Collect(0);
            DataExchange.titleLabel1.Visible = false;
            DataExchange.titleLabel2.Visible = false;
            DataExchange.titleLabel3.Visible = false;
        }

        /// <summary>
        /// 在图表子窗体上绘出图形矩形框。
        /// </summary>
        public void drawDiagram()
        {
        }

        /// <summary>
        /// 初始化该子类的参数，如果不初始化，将只绘出背景。
        /// </summary>
        public void initGraph()
        {
        }

        /// <summary>
        /// 绘图曲线。
        /// </summary>
        public void drawGraph()
        {
            // Draws into the left viewport; lighting is turned off next so the glColor3d values
            // show directly, and this method does not turn it back on.
            glWorld.setViewLeft();
            WindowWorld.drawLRViewportBorders();

            Gl.glDisable(Gl.GL_LIGHTING);
            double B = radiusA / 5;
            double lambda = 1;
            Gl.glPushMatrix();
            // The wave is lifted by 4.15, and the push and pop keep this shift off the points
            // drawn after it.
            Gl.glTranslated(0, 4.15, 0);
            // glLineWidth is not allowed between glBegin and glEnd, so it comes before the strip.
            Gl.glLineWidth(2.0f);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glColor3d(0.367, 0.687, 0.956);
            // With lambda at 1, the sine runs one full period while x goes from −2 to about 1.77
            // (−2 + 0.6 × 2π), with amplitude 0.25; a step of 0.001 gives about 6284 points.
            for (double angle = 0; angle < 2 * Math.PI; angle += 0.001)
            {
                Gl.glVertex3d(-2 + 0.6*angle, 0.25 * Math.Sin(angle / lambda), 0);
            }
            Gl.glEnd();
            Gl.glLineWidth(1.0f);
            Gl.glBegin(Gl.GL_LINES);
            Gl.glColor3d(0.967, 0.387, 0.856);
            Gl.glVertex3d(-4, 0, 0);
            Gl.glVertex3d(4, 0, 0);
            Gl.glEnd();
            Gl.glPopMatrix();
            Gl.glBegin(Gl.GL_POINTS);
            
            // angle2 sweeps to 2π + 0.2 in steps of 0.005, about 1297 steps, so the start of each
            // ring is drawn over. angle3 grows by 0.00157 per step to about 2.04, and with radiusA
            // at 0.5 the outer ring's radius rises from 0.1 to about 0.1 + 0.35 × sin(1.02) ≈
            // 0.40, while the inner ring stays at B = 0.1.
            double angle2 = 0;
            double angle3 = 0;
            while(angle2<(2*Math.PI+0.2))
            {
            Gl.glColor3d(0.367, 0.687, 0.956);
            Gl.glVertex3d((B + 0.35*Math.Sin(radiusA*angle3 / lambda)) * Math.Cos(angle2), (B + 0.35 * Math.Sin(radiusA*angle3 / lambda)) * Math.Sin(angle2), 0);
            Gl.glColor3d(0.967, 0.387, 0.856);
            Gl.glVertex3d(B * Math.Cos(angle2), B * Math.Sin(angle2),  0);
            angle2 += 0.005;
            angle3 += 0.00157;
        }
            Gl.glEnd();
        }

        /// <summary>
        /// 计算仿真数据。
        /// </summary>
        public void calculate()
        {
            // For n = 2 the energy is E0/4 and the radius is 4·r0. Because n*n is an int divided
            // into a double, a level of 0 would give negative infinity rather than throw.
            n = (int)DataExchange.upDown0.Value;
            energy = E0 / (n*n);
            radius = r0*n*n;
        }

        /// <summary>
        /// 绘出仿真动画窗体。
        /// </summary>
        public void renderScene()
        {
            drawGraph();
            drawBorders();
        }

        public void drawBorders()
        {
        }
        /// <summary>
        /// 将设置参数显示到参数输出对话框。
        /// </summary>
        public void showValues()
        {
            // calculate runs first so that the printed values match the level currently in
            // upDown0.
            calculate();
            FormOutput fo = new FormOutput();
            fo.mainLabel.Text = "Hydrogen Atom";
            fo.labelValueName1.Text = "Level";
            fo.labelValue1.Text = n.ToString("");
            fo.labelUnit1.Text = "";
            fo.labelValueName2.Text = "Energy";
            fo.labelValue2.Text = ConvertUnit.J2e(energy).ToString("0.000000");
            fo.labelUnit2.Text = "eV";
            fo.labelValueName3.Text = "Radius";
            fo.labelValue3.Text = ConvertUnit.m2Angstrom(radius).ToString("0.0000");
            fo.labelUnit3.Text = "Angstrom";
            fo.labelValueName4.Text = "Bohr Radius";
            fo.labelValue4.Text = ConvertUnit.m2Angstrom(r0).ToString("0.0000");
            fo.labelUnit4.Text = "Angstrom";
            fo.labelValueName5.Text = "Ground State Energy";
            fo.labelValue5.Text = ConvertUnit.J2e(E0).ToString("0.000000");
            fo.labelUnit5.Text = "eV";
            // Disposes entries 5 to 9 of each row array, so those rows are gone before the dialog
            // opens; each array must hold at least ten entries.
            for (int i = 5; i < 10; i++)
            {
                fo.labelValueNames[i].Dispose();
                fo.labelValues[i].Dispose();
                fo.labelUnits[i].Dispose();
            }
            fo.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the modal call returns.
            fo.Dispose();
        }

        /// <summary>
        /// 从参数设置对话框读取各参数值到该子类的相应变量。
        /// </summary>
        public void readValues()
        {
            FormInput fi = new FormInput();
            fi.mainLabel.Text = "Hydrogen Atom";
            fi.labelParam1.Text = "Energy Level";
            fi.labelParamUnit1.Text = "";

            // Disposes entries 1 to 7 of each array, leaving entry 0 for the one parameter.
            for (int i = 1; i < 8; i++)
            {
                fi.textBoxParams[i].Dispose();
                fi.labelParams[i].Dispose();
                fi.labelParamUnits[i].Dispose();
            }
            fi.ShowDialog();
            // The value is applied only when done is set, and done is cleared after use.
            if (fi.done)
            {
                // Truncates to int, and keeps the level within the control's Minimum and Maximum
                // as its own arrows do.
                DataExchange.upDown0.Value = Math.Max(DataExchange.upDown0.Minimum, Math.Min(DataExchange.upDown0.Maximum, (int)fi.param1));
                fi.done = false;
            }
            fi.Dispose();
        }

        public string getFileName()
        {
            return fileName;
        }

        /// <summary>
        /// Needs initSim to have run, since it uses lst, nud and tb. It puts the level back to 1 in
        /// the field and the control, sets the TrackBar to 1, restores the radius label and reloads
        /// the constants.
        /// </summary>
        public void resetValues()
        {
            n = 1;
	        nud.Value=1;
	        tb.Value=1;
	        iter = lst[Ctrl.LABEL].GetEnumerator();
            // Three steps reach the third label, the same one that initSim set to "0.5".
            iter.MoveNext();iter.MoveNext();iter.MoveNext();
            lbl = (Label)iter.Current;
            lbl.Text = "0.5";
            initData();
        }
    }
}
