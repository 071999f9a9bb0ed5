/*
 * Draws a wire sphere with a GLU quadric at a stored centre. The Draw overloads that take
 * arguments overwrite the stored radius, centre and line count before drawing, so those values
 * stay for later calls to Draw(). Update only adds to initPhase, which Draw does not read.
 */
using Tao.OpenGl;


namespace ModernPhysics
{
    /// <summary>
    /// 线框球
    /// </summary>
    public class WireSphere : IDrawable
    {
        private double radius;
        private int numberoflines = 20;
        private Point3D center = new Point3D();
        public double initPhase = 0;

        public WireSphere(double r, double x, double y, double z, int n)
        {
            radius = r; center.x = x; center.y = y; center.z = z; numberoflines = n;
        }

        public WireSphere()
        {
                // The radius is half of aspRatio, about 0.72, and the line count keeps its initial
                // 20.
                radius = WindowWorld.aspRatio / 2; center.x = 0; center.y = 0; center.z = 0;
        }


        /// <summary>
        /// 绘制线框球
        /// </summary>
        /// <param name="r">半径</param>
        /// <param name="x">球心坐标x 坐标</param>
        /// <param name="y">球心坐标y 坐标</param>
        /// <param name="z">球心坐标z 坐标</param>
        /// <param name="n">线框数量。线框数量越大用来模拟球的三角形数量越大，显得圆滑</param>
        public void Draw(double r, double x, double y, double z, int n)
        {
            radius = r; center.x = x; center.y = y; center.z = z; numberoflines = n;
            Draw();
        }

        public void Draw(double rad)
        {
            radius = rad;
            Draw();
        }

        public void Draw()
        {
            // The push and pop keep the translation to the centre from carrying over into later
            // drawing.
            Gl.glPushMatrix();
            Gl.glTranslated(center.x, center.y, center.z);
            /*构造一个对象用来接收，通过其他函数对其的操作。*/
            /*没有自己写，而采用库的主要原因是它已经构造出一种优化了的球体*/
            Glu.GLUquadric quadric = Glu.gluNewQuadric();

            // The finally block deletes the quadric created on each call, even if drawing throws;
            // numberoflines serves as both the slice and the stack count.
            try
            {
                Glu.gluQuadricDrawStyle(quadric, Glu.GLU_SILHOUETTE);
                Glu.gluQuadricNormals(quadric, Glu.GLU_SMOOTH);
                Glu.gluSphere(quadric, radius, numberoflines, numberoflines);
            }
            finally
            {
                Glu.gluDeleteQuadric(quadric);
            }
            Gl.glPopMatrix();
        }

        /// <summary>
        /// 缩放球。
        /// </summary>
        /// <param name="factor">缩放因子</param>
        public void Scale(double factor)
        {
            // Multiplies the current matrix, so it scales everything drawn after it, not only this
            // sphere.
            Gl.glScaled(factor, factor, factor);
        }

        /// <summary>
        /// 改变球的相位。
        /// </summary>
        /// <param name="diff">相位增量</param>
        public void Update(double diff)
        {
            initPhase += diff;
        }
    }
}
