/*
 * Draws spheres with GLU quadrics, creating a quadric per call and deleting it in a finally block
 * so it is freed even if drawing throws. The radius field holds the size in use: overloads that
 * take a radius overwrite it, so a later parameterless Draw reuses the last one. Overloads that
 * take a position translate inside a push/pop pair, while Draw and Draw1 draw at the current
 * origin. The static initPhase, shared by all spheres, is advanced by Update and moves the sphere
 * in Drawmoveup; the DrawNucleus methods pack nucleon spheres into a ball on a cubic grid.
 */
using System;
using Tao.OpenGl;
using Microsoft.VisualBasic;

namespace ModernPhysics
{
    public class Sphere : IDrawable
    {
        double radius;
        double nuclearRadius;
        /// <summary>
        /// Position read only by Draw2; the other draws take a position or use the current origin.
        /// </summary>
        Point3D center = new Point3D();
        public static double inc = 0.0;
        /// <summary>
        /// Height reached during the rise in Drawmoveup; kept between calls so the forward position
        /// starts from it.
        /// </summary>
        public double ylimit = 0.0;
        public double ylimit1 = 0.0;
        public static double incre = 0.1;
        public static double initPhase = 0.0;
        public Sphere(double r, double x, double y, double z)
        {
           
             
            radius = r;
            center.x = x;
            center.y = y;
            center.z = z;
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public Sphere()
        {
            radius = 0.7195467422096318;
            center.x = 0.0;
            center.y = 0.0;
            center.z = 0.0; 
        }
        /// <summary>
        /// Draw a sphere of radius r at point (x,y,z)
        /// </summary>
        public void Draw(double r,double x,double y,double z)
        { 
            radius = r;
            Gl.glPushMatrix();
            Gl.glTranslated(x, y, z);
            Draw();
            Gl.glPopMatrix();
        }
        ///<summary>
        ///Draws a sphere
        /// </summary>
        public void Draw(double r, double x, double y, double z,int n)
        {
            radius = r;
            Gl.glPushMatrix();
            Gl.glTranslated(x, y, z);
            Glu.GLUquadric q = Glu.gluNewQuadric();
            try
            {
                
                Glu.gluQuadricDrawStyle(q, Glu.GLU_FILL);
                Glu.gluQuadricNormals(q, Glu.GLU_SMOOTH);
                // n gives both slices and stacks; Draw uses 20, Draw2 10 and Draw1 50, more giving
                // a smoother surface.
                Glu.gluSphere(q, radius, n, n);

            }
            finally
            {
                Glu.gluDeleteQuadric(q);
            }
            Gl.glPopMatrix();
        }

       
        /// <summary>
        /// Draws a sphere with specified radius
        /// </summary>
        public void Draw(double rad)
        {
            radius = rad;
               Draw();
        }
        /// <summary>
        /// Draw at the current position
        /// </summary>
        public void Draw()
        {
            Glu.GLUquadric q = Glu.gluNewQuadric();
            try
            {
                Glu.gluQuadricDrawStyle(q, Glu.GLU_FILL);
                Glu.gluQuadricNormals(q, Glu.GLU_SMOOTH);
                Glu.gluSphere(q, radius, 20, 20);
            }
            finally
            {
                Glu.gluDeleteQuadric(q);
            }
        }
        /// <summary>
        /// Draws two spheres, one which goes up and one the goes forwards
        /// </summary>
        public void Drawmoveup(double r, double x, double y, double z, double limit, double n)
        {
            Gl.glPushMatrix();
            // Rising phase: with y = 0 and initPhase 1.5 below limit 2, the sphere is drawn at (x,
            // 1.5, 0) with the current radius field.
            if (initPhase < limit)
            {
                ylimit = y + initPhase;
                Gl.glTranslated(x, ylimit, 0);
                Draw();

            }
            // incre is set to 0.1 before use on each call, so past the limit the sphere sits n *
            // 0.1 ahead of x and about 0.0083 above ylimit.
            incre = 0.1;
            // When initPhase equals limit exactly, neither branch draws.
            if (initPhase > limit)
            {
                Gl.glTranslated(x + n * incre, ylimit + incre / 12, 0);
                Draw();
            }
            incre = incre + 0.1;
            Gl.glPopMatrix();
        }
        /// <summary>
        /// Draws the sphere at its center point
        /// </summary>
        public void Draw2()
        {
            Gl.glPushMatrix();
            Gl.glTranslated(center.x, center.y, center.z);
                Glu.GLUquadric q = Glu.gluNewQuadric();
            try
            {
                Glu.gluQuadricDrawStyle(q, Glu.GLU_FILL);
                Glu.gluQuadricNormals(q, Glu.GLU_SMOOTH);
                
                Glu.gluSphere(q, radius, 10, 10);
            }
            finally
            {
                Glu.gluDeleteQuadric(q);
            }
            Gl.glPopMatrix();
        }
        public void Draw1()
        {

            Glu.GLUquadric q = Glu.gluNewQuadric();
            try
            {
                Glu.gluQuadricDrawStyle(q, Glu.GLU_FILL);
                Glu.gluQuadricNormals(q, Glu.GLU_SMOOTH);
                Glu.gluSphere(q, radius, 50,50);
            }
            finally
            {
                Glu.gluDeleteQuadric(q);
            }

        }
        /// <summary>
        /// Draws a small fixed cluster of nucleons of the given radius
        /// </summary>
        public void DrawNucleus(double radius)
        {
            Gl.glPushMatrix();
            // Tilts the whole cluster 45 degrees about the (1,1,0) axis.
            Gl.glRotated(45, 1, 1, 0.0);
            double r = 0.15;
            double x= 0.0;
            double y = 0.0;
            double z = 0.0;
            double n, c;
            int b = 0;
            // Grid steps of 0.2 from -0.4; a point is kept when its squared distance from the
            // origin is below 0.15, so (0.2, 0.2, 0.2) gives 0.12 and is kept while (-0.4, 0, 0)
            // gives 0.16 and is not.
            for (z =  - .4; z < 0.4; z += .2)
            {
                n = z * z;
                for (x =  -0.4; x < .4; x+= .2)
                {
                    c = x * x;
                    for (y = - .4 ; y < 0.4; y+= .2)
                    {
                        if (n + c + (y*y) < r)
                        {
                            b++;
                            // Colours alternate by the running count of kept nucleons, not by grid
                            // position.
                            if (b % 2 == 0)
                            {
                            Gl.glColor3d(0.5, 0.3, 0.3);
                            }
                            else
                            {
                                Gl.glColor3d(0.6, 0.5, 0.1);
                            }
                            // A new Sphere per nucleon, placed with the grid axes swapped (z to x,
                            // x to y, y to z) and shifted 3.6 along x, then drawn at its center
                            // with Draw2.
                            Sphere s = new Sphere(radius, z - 3.6, x + 0.0, y);
                            s.Draw2();
                        }
                    }
                }
            }
             Gl.glPopMatrix();
        }
        /// <summary>
        /// Preferred method of drawing nuclei, spheres of radius nucleonRadius are drawn in a cube around the nucleus wherever n &lt; r^2, where n is the sum of the squares of x,y,z values, and r is the radius of the nucleus
        /// </summary>
        public void DrawNucleus(double nucleonRadius, int nucleons)
        {

            Gl.glPushMatrix();
            Gl.glRotated(30, 0.8, 1.0, 0.2);
            // Nuclear radius grows with the cube root of the nucleon count: nucleonRadius 0.1 and
            // 27 nucleons give 1.2 * 0.1 * 3 = 0.36.
            nuclearRadius = 1.2 * nucleonRadius * Math.Pow(nucleons, 0.333333333);
            double r = nuclearRadius * nuclearRadius;
            double x = 0.0;
            double y = 0.0;
            double z = 0.0;
            double n, c;
            int b = 0;
            // Spacing is a little more than one diameter, so neighbours do not overlap; in that
            // example spacing 0.205 gives 4 points per axis (-0.36, -0.155, 0.05, 0.255) and 64
            // candidates, of which only those within 0.36 of the origin are drawn, so the count
            // drawn need not equal nucleons.
            double distance = nucleonRadius * 2.05;
            for (z = -nuclearRadius; z < nuclearRadius; z += distance)
            {
                n = z * z;
                for (x = -nuclearRadius; x < nuclearRadius; x += distance)
                {
                    c = x * x;
                    for (y = -nuclearRadius; y < nuclearRadius; y += distance)
                    {
                        if (n + c + (y * y) < r)
                        {
                            b++;
                            if (b % 2 == 0)
                            {

                                Gl.glColor3d(0.8, 0.05, 0.05);
                            }
                            else
                            {
                                Gl.glColor3d(0.9, 0.75, 0.05);
                            }
                            // Passes z, x, y as x, y, z, and overwrites the radius field with
                            // nucleonRadius.
                            Draw(nucleonRadius, z, x, y, 10);
                        }
                    }
                }
            }
            Gl.glPopMatrix();
        }
        /// <summary>
        /// Passes a value to phase which is used to govern motion in the simulation
        /// </summary>
        public void Update(double diff)
        {
            initPhase += diff;
            // A zero step resets the shared phase instead of leaving it unchanged.
            if (diff == 0)
                initPhase = 0;

        }
        /// <summary>
        /// Sets phase to zero
        /// </summary>
        public void reset()
        {
            initPhase = 0;

        }
    }
}
