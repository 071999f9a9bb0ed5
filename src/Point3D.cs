namespace ModernPhysics
{
    /// <summary>
    /// A point in the virtual 3D world. It is a class, so a field that holds it shares it:
    /// Graph.graphPos is the same object as WindowWorld.graphPos.
    /// </summary>
    public class Point3D
    {
        public double x, y, z;

        public Point3D()
        {
        }

        public Point3D(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        public Point3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Moves this point to the midpoint of a and b.
        /// </summary>
        public void midPosition(Point3D a, Point3D b)
        {
            x = (a.x + b.x) / 2;
            y = (a.y + b.y) / 2;
            z = (a.z + b.z) / 2;
        }
    }
}
