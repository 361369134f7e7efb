// Stand-in for the parameter, point, occurrence and geometry proxy classes of Autodesk Inventor's API (the CAD host).
// Plain settable properties holding what the host would report.
namespace Inventor
{
    /// <summary>
    /// A model parameter.
    /// </summary>
    public class Parameter
    {
        /// <summary>
        /// Gets or sets the parameter's expression, such as "10 mm".
        /// </summary>
        public string Expression { get; set; }
    }

    /// <summary>
    /// A point in model space.
    /// </summary>
    public class Point
    {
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

    /// <summary>
    /// An occurrence of a component in an assembly.
    /// </summary>
    public class ComponentOccurrence
    {
        /// <summary>
        /// Gets or sets the occurrence's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the occurrence this one is placed in, or null at the top level.
        /// </summary>
        public ComponentOccurrence ParentOccurrence { get; set; }
    }

    /// <summary>
    /// Geometry of a component as seen through one of its occurrences.
    /// </summary>
    public abstract class GeometryProxy
    {
        /// <summary>
        /// Gets or sets the occurrence holding the geometry.
        /// </summary>
        public ComponentOccurrence ContainingOccurrence { get; set; }
    }

    /// <summary>
    /// A face seen through an occurrence.
    /// </summary>
    public class FaceProxy : GeometryProxy
    {
    }

    /// <summary>
    /// An edge seen through an occurrence.
    /// </summary>
    public class EdgeProxy : GeometryProxy
    {
    }

    /// <summary>
    /// A sketch line seen through an occurrence.
    /// </summary>
    public class SketchLineProxy : GeometryProxy
    {
    }

    /// <summary>
    /// A sketch circle seen through an occurrence.
    /// </summary>
    public class SketchCircleProxy : GeometryProxy
    {
    }

    /// <summary>
    /// A sketch arc seen through an occurrence.
    /// </summary>
    public class SketchArcProxy : GeometryProxy
    {
    }

    /// <summary>
    /// A sketch ellipse seen through an occurrence.
    /// </summary>
    public class SketchEllipseProxy : GeometryProxy
    {
    }

    /// <summary>
    /// A sketch elliptical arc seen through an occurrence.
    /// </summary>
    public class SketchEllipticalArcProxy : GeometryProxy
    {
    }

    /// <summary>
    /// A sketch spline seen through an occurrence.
    /// </summary>
    public class SketchSplineProxy : GeometryProxy
    {
    }
}
