/*
 * Draws an axis-aligned wire box centred on the origin, using one line loop and four vertical
 * edges. The five-argument Draw takes half-extents and shifts only the top face, by incupx in x
 * and incdownx in z, which gives a slanted box; the no-argument Draw uses field a to draw a cube.
 * Both turn lighting off while drawing and back on afterwards. Scale changes the current matrix,
 * and Update does nothing.
 */
using Tao.OpenGl;


namespace ModernPhysics
{
    /// <summary>
    /// 轴线与坐标轴平行的立方体的线框图。
    /// </summary>
    public class WireCube : IDrawable
    {
        /// <summary>
        /// Half side for Draw(): 1.0 gives a cube from −1 to 1 on each axis.
        /// </summary>
        public double a = 1.0;
	    public double initPhase = 0;
	
        public WireCube()
        {
        }
        /// <summary>
        /// 画线框图矩体。
        /// </summary>
        /// <param name="a">矩体的长度参数</param>
        /// <param name="b">矩体的宽度参数</param>
        /// <param name="c">矩体的高度参数</param>
        public void Draw(double a, double b, double c, double incupx, double incdownx)
        {
	        // a, b and c are half-extents, so a = 2, b = 1, c = 0.5 spans 4 × 2 × 1. With incupx =
	        // 0.5, the top face runs from x −1.5 to 2.5 while the bottom face stays at −2 to 2.
	        double x_min, x_max, y_min, y_max, z_min, z_max;
	        x_min=-a; x_max=a; y_min=-b; y_max=b; z_min=-c; z_max=c;

            Gl.glDisable(Gl.GL_LIGHTING);

	        /*send all the vertices in only one loop*/	

	        Gl.glBegin(Gl.GL_LINE_LOOP);
	        // The loop traces the top face back to its start, drops to the bottom face, traces it
	        // and closes back to the first vertex, so the edge at x_min, z_min is drawn again by
	        // the lines below.
	        Gl.glVertex3d(x_min+incupx,y_max,z_min+incdownx);
	        Gl.glVertex3d(x_max+incupx,y_max,z_min+incdownx);
	        Gl.glVertex3d(x_max+incupx,y_max,z_max+incdownx);
	        Gl.glVertex3d(x_min+incupx,y_max,z_max+incdownx);
	        Gl.glVertex3d(x_min+incupx,y_max,z_min+incdownx);
	        Gl.glVertex3d(x_min,y_min,z_min);
	        Gl.glVertex3d(x_max,y_min,z_min);
	        Gl.glVertex3d(x_max,y_min,z_max);
	        Gl.glVertex3d(x_min,y_min,z_max);
	        Gl.glVertex3d(x_min,y_min,z_min);
	        Gl.glEnd();
	
	        // The four pairs draw the vertical edges, joining each shifted top corner to its
	        // bottom corner.
	        Gl.glBegin(Gl.GL_LINES);
	        Gl.glVertex3d(x_min+incupx,y_max,z_min+incdownx);
	        Gl.glVertex3d(x_min,y_min,z_min);
	        Gl.glVertex3d(x_min,y_min,z_max);
	        Gl.glVertex3d(x_min+incupx,y_max,z_max+incdownx);
	        Gl.glVertex3d(x_max+incupx,y_max,z_min+incdownx);
	        Gl.glVertex3d(x_max,y_min,z_min);
	        Gl.glVertex3d(x_max,y_min,z_max);
	        Gl.glVertex3d(x_max+incupx,y_max,z_max+incdownx);
	        Gl.glEnd();

            Gl.glEnable(Gl.GL_LIGHTING);
        }
        public void Draw()
        {
            double x_min, x_max, y_min, y_max, z_min, z_max;
            x_min = -a; x_max = a; y_min = -a; y_max = a; z_min = -a; z_max = a;

            Gl.glDisable(Gl.GL_LIGHTING);

            /*send all the vertices in only one loop*/

            Gl.glBegin(Gl.GL_LINE_LOOP);
            Gl.glVertex3d(x_min, y_max, z_min);
            Gl.glVertex3d(x_max, y_max, z_min);
            Gl.glVertex3d(x_max, y_max, z_max);
            Gl.glVertex3d(x_min, y_max, z_max);
            Gl.glVertex3d(x_min, y_max, z_min);
            Gl.glVertex3d(x_min, y_min, z_min);
            Gl.glVertex3d(x_max, y_min, z_min);
            Gl.glVertex3d(x_max, y_min, z_max);
            Gl.glVertex3d(x_min, y_min, z_max);
            Gl.glVertex3d(x_min, y_min, z_min);
            Gl.glEnd();

            Gl.glBegin(Gl.GL_LINES);
            Gl.glVertex3d(x_min, y_max, z_min);
            Gl.glVertex3d(x_min, y_min, z_min);
            Gl.glVertex3d(x_min, y_min, z_max);
            Gl.glVertex3d(x_min, y_max, z_max);
            Gl.glVertex3d(x_max, y_max, z_min);
            Gl.glVertex3d(x_max, y_min, z_min);
            Gl.glVertex3d(x_max, y_min, z_max);
            Gl.glVertex3d(x_max, y_max, z_max);
            Gl.glEnd();

            Gl.glEnable(Gl.GL_LIGHTING);
        }

        /// <summary>
        /// 缩放线框立方体。
        /// </summary>
        /// <param name="factor">缩放因子</param>
        public void Scale(double factor)
        {
            // Scales the current matrix, so what is drawn after it is enlarged.
            Gl.glScaled(factor, factor, factor);
        }

        /// <summary>
        /// 改变立方线架的大小。
        /// </summary>
        /// <param name="diff">z方向位移增量，视景体中远处为负，近处为正</param>
        public void Update(double diff)
        {
        }
    }
}
