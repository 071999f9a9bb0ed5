// Stand-in for the Tao.OpenGl library, which is not to be had here: the static classes Gl and
// Glu with exactly the members that src calls, as P/Invoke into Mesa's libGL.so.1 and
// libGLU.so.1, so what the simulations draw is really drawn.
using System;
using System.Runtime.InteropServices;

namespace Tao.OpenGl
{
    public static class Gl
    {
        /// <summary>
        /// The library name is fixed to libGL.so.1, so these calls load only where that file
        /// resolves, unlike Tao.OpenGl, which names opengl32.dll and relies on a DLL map to reach
        /// the GL library on other systems.
        /// </summary>
        const string GL = "libGL.so.1";

        public const int GL_FALSE = 0, GL_TRUE = 1;
        public const int GL_POINTS = 0x0000, GL_LINES = 0x0001, GL_LINE_LOOP = 0x0002, GL_LINE_STRIP = 0x0003,
            GL_TRIANGLES = 0x0004, GL_TRIANGLE_STRIP = 0x0005, GL_QUADS = 0x0007, GL_QUAD_STRIP = 0x0008, GL_POLYGON = 0x0009;
        public const int GL_DEPTH_BUFFER_BIT = 0x0100, GL_COLOR_BUFFER_BIT = 0x4000;
        public const int GL_SRC_ALPHA = 0x0302, GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        public const int GL_FRONT = 0x0404, GL_FRONT_AND_BACK = 0x0408;
        public const int GL_LIGHTING = 0x0B50, GL_LIGHT_MODEL_AMBIENT = 0x0B53, GL_COLOR_MATERIAL = 0x0B57,
            GL_DEPTH_TEST = 0x0B71, GL_VIEWPORT = 0x0BA2, GL_MODELVIEW_MATRIX = 0x0BA6, GL_PROJECTION_MATRIX = 0x0BA7,
            GL_BLEND = 0x0BE2;
        public const int GL_AMBIENT = 0x1200, GL_DIFFUSE = 0x1201, GL_SPECULAR = 0x1202, GL_POSITION = 0x1203;
        public const int GL_EMISSION = 0x1600, GL_SHININESS = 0x1601, GL_AMBIENT_AND_DIFFUSE = 0x1602;
        public const int GL_MODELVIEW = 0x1700, GL_PROJECTION = 0x1701;
        public const int GL_SMOOTH = 0x1D01;
        public const int GL_LIGHT0 = 0x4000;

        [DllImport(GL)] public static extern void glBegin(int mode);
        [DllImport(GL)] public static extern void glEnd();
        [DllImport(GL)] public static extern void glBlendFunc(int sfactor, int dfactor);
        [DllImport(GL)] public static extern void glCallList(int list);
        [DllImport(GL)] public static extern int glGenLists(int range);
        [DllImport(GL)] public static extern void glNewList(int list, int mode);
        [DllImport(GL)] public static extern void glEndList();
        [DllImport(GL)] public static extern void glClear(int mask);
        [DllImport(GL)] public static extern void glClearColor(float red, float green, float blue, float alpha);
        [DllImport(GL)] public static extern void glColor3d(double red, double green, double blue);
        [DllImport(GL)] public static extern void glColor4d(double red, double green, double blue, double alpha);
        [DllImport(GL)] public static extern void glColor4f(float red, float green, float blue, float alpha);
        [DllImport(GL)] public static extern void glColorMaterial(int face, int mode);
        [DllImport(GL)] public static extern void glDepthMask(int flag);
        [DllImport(GL)] public static extern void glDisable(int cap);
        [DllImport(GL)] public static extern void glEnable(int cap);
        [DllImport(GL)] public static extern void glFlush();
        [DllImport(GL)] public static extern void glGetDoublev(int pname, double[] parameters);
        [DllImport(GL)] public static extern void glGetIntegerv(int pname, int[] parameters);
        [DllImport(GL)] public static extern void glLightModelfv(int pname, float[] parameters);
        [DllImport(GL)] public static extern void glLightfv(int light, int pname, float[] parameters);
        [DllImport(GL)] public static extern void glLineWidth(float width);
        [DllImport(GL)] public static extern void glPointSize(float size);
        [DllImport(GL)] public static extern void glLoadIdentity();
        [DllImport(GL)] public static extern void glMaterialfv(int face, int pname, float[] parameters);
        [DllImport(GL)] public static extern void glMatrixMode(int mode);
        [DllImport(GL)] public static extern void glNormal3d(double nx, double ny, double nz);
        [DllImport(GL)] public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
        [DllImport(GL)] public static extern void glPushMatrix();
        [DllImport(GL)] public static extern void glPopMatrix();
        [DllImport(GL)] public static extern void glRotated(double angle, double x, double y, double z);
        [DllImport(GL)] public static extern void glScaled(double x, double y, double z);
        [DllImport(GL)] public static extern void glTranslated(double x, double y, double z);
        [DllImport(GL)] public static extern void glShadeModel(int mode);
        [DllImport(GL)] public static extern void glVertex2d(double x, double y);
        [DllImport(GL)] public static extern void glVertex3d(double x, double y, double z);
        [DllImport(GL)] public static extern void glViewport(int x, int y, int width, int height);
    }

    public static class Glu
    {
        /// <summary>
        /// Likewise fixed to libGLU.so.1, where Tao.OpenGl names glu32.dll and maps it per
        /// platform.
        /// </summary>
        const string GLU = "libGLU.so.1";

        public const int GLU_SMOOTH = 100000, GLU_FILL = 100012, GLU_SILHOUETTE = 100013;

        /// <summary>The handle that gluNewQuadric gives.</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct GLUquadric
        {
            public IntPtr Data;
        }

        [DllImport(GLU)] public static extern GLUquadric gluNewQuadric();
        [DllImport(GLU)] public static extern void gluDeleteQuadric(GLUquadric quad);
        [DllImport(GLU)] public static extern void gluQuadricDrawStyle(GLUquadric quad, int draw);
        [DllImport(GLU)] public static extern void gluQuadricNormals(GLUquadric quad, int normal);
        [DllImport(GLU)] public static extern void gluSphere(GLUquadric quad, double radius, int slices, int stacks);
        [DllImport(GLU)] public static extern void gluCylinder(GLUquadric quad, double baseRadius, double topRadius, double height, int slices, int stacks);
        [DllImport(GLU)] public static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);
        [DllImport(GLU)] public static extern void gluPerspective(double fovy, double aspect, double zNear, double zFar);
        [DllImport(GLU)] public static extern int gluProject(double objX, double objY, double objZ, double[] model, double[] proj, int[] view, out double winX, out double winY, out double winZ);
        [DllImport(GLU)] public static extern int gluUnProject(double winX, double winY, double winZ, double[] model, double[] proj, int[] view, out double objX, out double objY, out double objZ);
    }
}
