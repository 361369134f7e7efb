using System.Windows.Media.Media3D;
using System.Xml.Linq;

namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// A Factory BIM connector: the point where a pipe, duct, conduit, cable tray or cable joins an asset.
    /// </summary>
    public abstract class BIMConnector
    {
        /// <summary>
        /// Creates a connector with the given name.
        /// </summary>
        /// <param name="name">Connector name.</param>
        protected BIMConnector(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Gets or sets the connector name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the connector shape.
        /// </summary>
        public BIMConnectorShapeEnum ConnectorShape { get; set; }

        /// <summary>
        /// Gets or sets the connector position.
        /// </summary>
        public Point3D ConnectorPosition { get; set; }

        /// <summary>
        /// Writes the connector as XML text: one element named for its kind holding each of its values.
        /// </summary>
        /// <returns>Connector XML string.</returns>
        public string ToXMLString()
        {
            XElement element = new XElement(GetType().Name,
                new XElement("Name", Name),
                new XElement("ConnectorShape", ConnectorShape),
                new XElement("ConnectorPosition",
                    new XAttribute("X", ConnectorPosition.X),
                    new XAttribute("Y", ConnectorPosition.Y),
                    new XAttribute("Z", ConnectorPosition.Z)));
            AddProperties(element);
            return element.ToString();
        }

        /// <summary>
        /// Adds the values of the connector's kind to its XML element.
        /// </summary>
        /// <param name="element">Connector XML element.</param>
        protected abstract void AddProperties(XElement element);
    }
}
