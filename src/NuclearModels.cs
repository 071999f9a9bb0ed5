/*
 * Computes points on a surface around the origin and draws one lit green triangle from them.
 * renderScene rebuilds a 20 by 41 grid of points on every call. It uses the same a = 1.5 on all
 * three axes, so the points lie on a sphere of radius 1.5. It then draws the triangle from the top
 * pole to the first two points of ring 0, under a 30° rotation. simulateAnimate only clears the
 * buffers; the stored glWorld lets renderScene adjust the view.
 */
namespace ModernPhysics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    
    using System.Windows.Forms;
    using Tao.OpenGl;
    public class NuclearModels :ISim
    {
        GLWorld glWorld;
        private string fileName = "nuclearmodel.rtf";

        public NuclearModels(GLWorld glWorld)
        {
            glWorld.setView(WindowWorld.screenWidth, WindowWorld.screenHeight);
            glWorld.initGl();
            this.glWorld = glWorld;
        }

        public void initSim(List<ArrayList> lst)
        {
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
            
        }
        public void close()
        {
            GC.Collect(0);
        }
        public void drawDiagram()
        {
        }

        public void initGraph()
        {

        }

        public void drawGraph()
        {
        }
        public void calculate()
        {
        }
        public void renderScene()
        {
            glWorld.setView(0, 0);
            Point3D[,] pt = new Point3D[20, 41];
            Point3D[] poly = new Point3D[2];
            int r = 0, c = 0;
            double a = 1.5;
            double theta = 0.0, phi = 0.0;
            
            // points for  the left and right vertex of the ellipse
            poly[0] = new Point3D(0, 0, a);
            poly[1] = new Point3D(0, 0, -a);
            // point of the ellipsoid in spherical coordinates
            for (theta = 0.1570796; theta < Math.PI; theta += 0.1570796)
            {
                // Forty-one points per ring, 0 to 2π in π/20 steps.
                c = 0;
                // For the same reason, the 41st value, 6.283184, is still below 2π, so column 40
                // gets a point that nearly repeats column 0.
                for (phi = 0.0; phi < 2.0 * Math.PI; phi += 0.1570796)
                {
                    // a is the longest dimension
                    double ringRadius = a * Math.Sin(theta);
                    pt[r, c] = new Point3D(ringRadius * Math.Cos(phi), ringRadius * Math.Sin(phi), a * Math.Cos(theta));
                    c++;
                }
                r++;
            }
            // The loops leave r at 20 and c at 41; stepping back puts them on the last filled
            // indices, 19 and 40.
            r--;
            c--;


            // put lights on
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glColor3d(0.125, 0.532, 0.224);
            Gl.glPushMatrix();
            Gl.glRotated(30, 1, 1, 0.0);
            Gl.glBegin(Gl.GL_TRIANGLES);
            // The normal points along +z, toward the apex at the top pole; the triangle is the
            // first slice of a fan from that pole across ring 0.
            Gl.glNormal3d(0.0, 0.0, a/Math.Sqrt(a));
            Gl.glVertex3d(0.0, 0.0, a);
            Gl.glVertex3d(pt[0, 0].x, pt[0, 0].y, pt[0, 0].z);
            Gl.glVertex3d(pt[0, 1].x, pt[0, 1].y, pt[0, 1].z);
            Gl.glEnd();
            Gl.glPopMatrix();
        }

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
            return fileName;
        }

        public void resetValues()
        {
        }
    }
}
