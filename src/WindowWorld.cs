/*
 * Holds the shared static layout of the OpenGL window: the screen size, the half-extents of the
 * view volume for each viewport shape, the top-left corners and sizes of the graph, sim and
 * circuit panels, and routines that outline them. The three corner points are mutable statics
 * shared by every caller; drawBorders reads them and ResetWindowPositions restores their starting
 * values. screen2World and world2Screen convert through whatever viewport and matrices are current
 * in GL, so they must run after the view they refer to is set.
 */
using System.Windows.Forms;
using Tao.OpenGl;

namespace ModernPhysics
{
    /// <summary>
    /// 世界坐标系视景窗口集合。
    /// </summary>
    public class WindowWorld
    {
        /// <summary>
        /// Top-left corners of the panels; each rectangle extends right by its width and down by
        /// its height from here.
        /// </summary>
        public static Point3D graphPos = new Point3D(-5.706373937677054,2.4242492917847023,0);
        public static Point3D simPos = new Point3D(0.08, 2.4242492917847023, 0);
        public static Point3D circuitPos = new Point3D(0.08, -0.8078753541076491, 0);

        public const int screenWidth = 1016;
        public const int screenHeight = 706;

        public const int titleHeight = 46;
        public const int controlHeight = 90;
        /// <summary>
        /// Equals titleHeight plus controlHeight, 46 + 90; 706 − 136 gives the 570 of
        /// screenFinalHeight.
        /// </summary>
        public const int excludedHeight = 136;

        /// <summary>
        /// x 方向视角范围的一半
        /// </summary>
        public const double xExt0 = 4;

        /// <summary>
        /// y 方向视角范围的一半
        /// </summary>
        public const double yExt0 = 4;

        /// <summary>
        /// z 方向视角范围的一半，该方向取平行投影，为保持核视景体大小不变所设定的大数值
        /// </summary>
        public const double zExt = 8;

        /// <summary>
        /// 视角宽高比
        /// </summary>
        public const double aspRatio = 1.4390934844192635; //1016 / 706.0;

        /// <summary>
        /// 视景体区域x方向范围的一半
        /// </summary>
        public const double xExt = 5.756373937677054;

        /// <summary>
        /// 视口窗体的高度
        /// </summary>
        public const int screenFinalHeight = 570;

        /// <summary>
        /// 视口窗体的高度的一半
        /// </summary>
        public const int screenHalfHeight = 285;

        /// <summary>
        /// 视口窗体的宽度的一半
        /// </summary>
        public const int screenHalfWidth = 508;

        /// <summary>
        /// 仿真子窗体宽度与视口窗体宽度之比
        /// </summary>
        public const double simWidthRatio = 0.5;

        /// <summary>
        /// 仿真子窗体高度与视口窗体高度之比
        /// </summary>
        public const double simHeightRatio = 0.5;

        /// <summary>
        /// 图子窗体高度或宽度与视口窗体高度或宽度之比
        /// </summary>
        public const double graphRatio = 0.5;

        public const double TBaspectRatio = 3.5649122807017544; //508 / 142.5;

        /// <summary>
        /// Equals screenFinalHeight over screenHalfWidth, 570 / 508.
        /// </summary>
        public const double LRaspectRatio = 1.1220472440944882;

        public const double LRTBaspectRatio = 1.7824561403508772; //508 / 285;

        /// <summary>
        /// Four times TBaspectRatio: 4 × 3.5649 ≈ 14.26.
        /// </summary>
        public const double xExt0TB = 14.259649122807017;

        public const double yExt0LR = 4.488188976377953; //4 * LRaspectRatio;

        public const double xExt0LRTB = 7.129824561403509; //4 * LRTBaspectRatio;

        /// <summary>
        /// With graphPos, these put the graph panel between x −5.706 and 0.040 and between y 2.424
        /// and −3.980.
        /// </summary>
        public const double graphHeight = 6.404249291784703;

        public const double graphWidth = 5.746373937677054;

        /// <summary>
        /// With simPos and circuitPos, the sim panel spans y 2.424 to −0.768 and the circuit panel
        /// spans −0.808 to −3.980, both from x 0.08 to 5.736. This leaves a gap of 0.04 between the
        /// two panels and beside the graph panel.
        /// </summary>
        public const double simHeight = 3.1921246458923513;

        public const double simWidth = 5.6563739376770545;

        public const double circuitHeight = 3.1721246458923513;

        public const double circuitWidth = 5.6563739376770545;

        /// <summary>
        /// The width w and height h of a panel.
        /// </summary>
        public struct Extent
        {
            public double w, h;
            public Extent(double w, double h) { this.w = w; this.h = h; }
        }

        /// <summary>
        /// Extent is a struct, so reading graph or sim gives a copy, and readonly stops its fields
        /// from being assigned through these statics.
        /// </summary>
        public static readonly Extent graph = new Extent(graphWidth, graphHeight);
        public static readonly Extent sim = new Extent(simWidth, simHeight);

        /// <summary>
        /// Half-extents used by the viewport border routines, 0.03 inside the 4 of xExt0 and yExt0.
        /// </summary>
        public const double xExt00 = 3.97;

        public const double yExt00 = 3.97;

        public static void screen2World(int x, int y, int z, ref double xx, ref double yy, ref double zz)
        {
            int[] viewport = new int[4];
            double[] mvmatrix = new double[16];
            double[] projmatrix = new double[16];

            Gl.glGetIntegerv(Gl.GL_VIEWPORT, viewport);
            Gl.glGetDoublev(Gl.GL_MODELVIEW_MATRIX, mvmatrix);
            Gl.glGetDoublev(Gl.GL_PROJECTION_MATRIX, projmatrix);
            // Window y grows downward while GL viewport y grows upward, so y is flipped against
            // the viewport height: with a height of 706, y = 0 becomes 706. Because z is an int,
            // only window depths 0 (near plane) and 1 (far plane) can be passed under the default
            // depth range.
            int winY = -y + viewport[3];
            Glu.gluUnProject(x, winY, z, mvmatrix, projmatrix, viewport, out xx, out yy, out zz);
        }
        /// <summary>
        /// Projects a world point to window coordinates, with y = 0 at the bottom as gluProject
        /// gives it.
        /// </summary>
        public static void world2Screen(double x, double y, double z, ref double xw, ref double yw, ref double zw)
        {
            int[] viewport = new int[4];
            double[] mvmatrix = new double[16];
            double[] projmatrix = new double[16];

            Gl.glGetIntegerv(Gl.GL_VIEWPORT, viewport);
            Gl.glGetDoublev(Gl.GL_MODELVIEW_MATRIX, mvmatrix);
            Gl.glGetDoublev(Gl.GL_PROJECTION_MATRIX, projmatrix);
            // Uses the viewport and matrices current at the time of the call, so the result
            // depends on whichever view was set last.
            Glu.gluProject(x, y, z, mvmatrix, projmatrix, viewport, out xw, out yw, out zw);
        }
        /// <summary>
        /// 清空视镜
        /// </summary>
        public static void Clear()
        {
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
        }

        /// <summary>
        /// 恢复视景体的起始参考点的坐标值
        /// </summary>
        public static void ResetWindowPositions()
        {
            // Writes the same values as the field initialisers; changes made to these shared
            // points persist across simulations until this runs.
            graphPos.x = -5.706373937677054;
            graphPos.y = 2.4242492917847023;
            graphPos.z = 0;
            simPos.x = 0.08;
            simPos.y = 2.4242492917847023;
            simPos.z = 0;
            circuitPos.x = 0.08;
            circuitPos.y = -0.8078753541076491;
            circuitPos.z = 0;
        }

        /// <summary>
        /// 用一个长方形框在图表子窗体的外围矩形。
        /// </summary>
        public static void drawBorders()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.8, 0.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(graphPos.x, graphPos.y, 0.01); Gl.glVertex3d(graphPos.x + graphWidth, graphPos.y, 0.01);
            Gl.glVertex3d(graphPos.x + graphWidth, graphPos.y - graphHeight, 0.01); Gl.glVertex3d(graphPos.x, graphPos.y - graphHeight, 0.01);
            Gl.glVertex3d(graphPos.x, graphPos.y, 0.01);
            Gl.glEnd();
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(simPos.x, simPos.y, 0.01); Gl.glVertex3d(simPos.x + simWidth, simPos.y, 0.01);
            Gl.glVertex3d(simPos.x + simWidth, simPos.y - simHeight, 0.01); Gl.glVertex3d(simPos.x, simPos.y - simHeight, 0.01);
            Gl.glVertex3d(simPos.x, simPos.y, 0.01);
            Gl.glEnd();
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(circuitPos.x, circuitPos.y, 0.01); Gl.glVertex3d(circuitPos.x + circuitWidth, circuitPos.y, 0.01);
            Gl.glVertex3d(circuitPos.x + circuitWidth, circuitPos.y - circuitHeight, 0.01); Gl.glVertex3d(circuitPos.x, circuitPos.y - circuitHeight, 0.01);
            Gl.glVertex3d(circuitPos.x, circuitPos.y, 0.01);
            Gl.glEnd();
            // Flushes the queued commands before lighting is turned back on.
            Gl.glFlush();
            Gl.glEnable(Gl.GL_LIGHTING);
        }

        public static void drawLRViewportBorders()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.8, 0.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // The rectangle spans x ±3.97 and y ±(4.488 − 0.03) ≈ ±4.458; lighting is left
            // disabled on return.
            Gl.glVertex3d(-xExt00, yExt0LR - (yExt0 - yExt00), 0.01); Gl.glVertex3d(-xExt00, -(yExt0LR - (yExt0 - yExt00)), 0.01);
            Gl.glVertex3d(xExt00, -(yExt0LR - (yExt0 - yExt00)), 0.01); Gl.glVertex3d(xExt00, yExt0LR - (yExt0 - yExt00), 0.01);
            Gl.glVertex3d(-xExt00, yExt0LR - (yExt0 - yExt00), 0.01);
            Gl.glEnd();
        }

        public static void drawTBViewportBorders()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.8, 0.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            // Spans x ±(14.26 − 0.03) ≈ ±14.23 and y ±3.97; lighting is left disabled on return.
            Gl.glVertex3d(-xExt0TB + 0.03, yExt00, 0.01); Gl.glVertex3d(-xExt0TB + 0.03, -yExt00, 0.01);
            Gl.glVertex3d(xExt0TB - 0.03, -yExt00, 0.01); Gl.glVertex3d(xExt0TB - 0.03, yExt00, 0.01);
            Gl.glVertex3d(-xExt0TB + 0.03, yExt00, 0.01);
            Gl.glEnd();
        }

        public static void drawLRTBViewportBorders()
        {
            Gl.glDisable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.9, 0.8, 0.0);
            Gl.glBegin(Gl.GL_LINE_STRIP);
            Gl.glVertex3d(-xExt0LRTB + 0.03, yExt00, 0.01); Gl.glVertex3d(-xExt0LRTB + 0.03, -yExt00, 0.01);
            // The right side is inset by 0.35 rather than 0.03, so the box runs from x ≈ −7.10 to
            // ≈ 6.78 and y ±3.97; lighting is left disabled on return.
            Gl.glVertex3d(xExt0LRTB - 0.35, -yExt00, 0.01); Gl.glVertex3d(xExt0LRTB - 0.35, yExt00, 0.01);
            Gl.glVertex3d(-xExt0LRTB + 0.03, yExt00, 0.01);
            Gl.glEnd();
        }
    }
}
