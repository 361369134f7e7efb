using System.Xml.Linq;

namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// A conduit connector.
    /// </summary>
    public class BIMConduitConnector : BIMConnector
    {
        /// <summary>
        /// Creates a conduit connector with the given name.
        /// </summary>
        /// <param name="name">Connector name.</param>
        public BIMConduitConnector(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public BIMConduitConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the diameter expression.
        /// </summary>
        public string Diameter { get; set; }

        /// <inheritdoc/>
        protected override void AddProperties(XElement element)
        {
            element.Add(
                new XElement("ConnectionType", ConnectionType),
                new XElement("Diameter", Diameter));
        }
    }
}
