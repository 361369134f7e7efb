using System.Xml.Linq;

namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// A cable tray connector.
    /// </summary>
    public class BIMCableTrayConnector : BIMConnector
    {
        /// <summary>
        /// Creates a cable tray connector with the given name.
        /// </summary>
        /// <param name="name">Connector name.</param>
        public BIMCableTrayConnector(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public BIMCableTrayConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the height expression.
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// Gets or sets the width expression.
        /// </summary>
        public string Width { get; set; }

        /// <inheritdoc/>
        protected override void AddProperties(XElement element)
        {
            element.Add(
                new XElement("ConnectionType", ConnectionType),
                new XElement("Height", Height),
                new XElement("Width", Width));
        }
    }
}
