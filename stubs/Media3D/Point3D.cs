// Stand-in for WPF's System.Windows.Media.Media3D.Point3D, which does not run on Linux.
namespace System.Windows.Media.Media3D
{
    /// <summary>
    /// A point in 3-D space.
    /// </summary>
    public struct Point3D
    {
        /// <summary>
        /// Creates a point from its coordinates.
        /// </summary>
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Gets or sets the X coordinate.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the Y coordinate.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate.
        /// </summary>
        public double Z { get; set; }
    }
}
