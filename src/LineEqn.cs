using System;

namespace ModernPhysics
{
    public class LineEqn
    {
        /// <summary>
        /// m = 0 with c = 0 also marks a vertical line; see the two-point constructor.
        /// </summary>
        public double m; //slope
        public double c; //intercept
       
        
        /// <summary>
        /// Tolerance below which two coordinates count as equal.
        /// </summary>
        public double limit = .001;
        /// <summary>
        /// Default constructor
        /// </summary>
        public LineEqn()
        {
            m = 1;
            c = 0;
        }
        /// <summary>
        /// Constructor, takes in two points
        /// </summary>
        /// <param name="x1">X of the first point</param>
        /// <param name="y1">Y of the first point</param>
        /// <param name="x2">X of the second point</param>
        /// <param name="y2">Y of the second point</param>
        public LineEqn(double x1, double y1, double x2, double y2)
        {
            // For near-vertical input the slope would be infinite, so this stores m = 0 and c = 0.
            // That is the same as the line y = 0, so callers cannot tell it apart from a
            // horizontal line through the origin.
            if (Math.Abs(x2 - x1) < limit)
            {
                m = 0;
                c = 0;
                return;
            }
            if (Math.Abs(y2 - y1) < limit)
            {
                // Snaps nearly equal y values together so the slope becomes exactly 0, with no
                // tiny residue.
                y2 = y1;
            }
            m = (y2 - y1) / (x2 - x1);
            c = y1 - x1 * m;
        }

        /// <summary>
        ///  Constructor sets slope (m) and intercept (c)
        /// </summary>
        /// <param name="m1">Slope</param>
        /// <param name="c1">Y-Intercept</param>
        public LineEqn(double m1, double c1)
        {
            m = m1;
            c = c1;
        }
        /// <summary>
        ///  Set slope and intercept named from line through two points
        /// </summary>
        /// <param name="x1">X-coordinate of point one</param>
        /// <param name="y1">Y-coordinate of point one</param>
        /// <param name="x2">X-coordinate of point two</param>
        /// <param name="y2">Y-coordinate of point two</param>
        public void setLine(double x1, double y1, double x2, double y2)
        {
            // Same vertical and horizontal handling as the two-point constructor.
            if (Math.Abs(x2 - x1) < limit)
            {
                m = 0;
                c = 0;
                return;
            }
            if (Math.Abs(y2 - y1) < limit)
            {
                y2 = y1;
            }
            m = (y2 - y1) / (x2 - x1);
            c = y1 - x1 * m;
        }
        
        /// <summary>
        /// Sets slope and intercept
        /// </summary>
        /// <param name="m1">Slope</param>
        /// <param name="c1">Intercept</param>
        public void setLine(double m1, double c1)
        {
            m = m1;
            c = c1;
        }
       /// <summary>
       /// Point of intersection of two lines
       /// </summary>
       /// <param name="m1">Slope of line 1</param>
       /// <param name="c1">Intercept of line 1</param>
       /// <param name="m2">Slope of line 2</param>
       /// <param name="c2">Intercept of line 2</param>
       /// <returns>Point3d</returns>
        public Point3D intersectionPoint(double m1, double c1, double m2, double c2)
        {
            Point3D p = new Point3D();
            p.x = (c2 - c1) / (m1 - m2);
            p.y = m1 * p.x + c1;
            return p;
        }

    }
   
}
