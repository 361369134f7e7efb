using System.Xml.Linq;

namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// A duct connector.
    /// </summary>
    public class BIMDuctConnector : BIMConnector
    {
        /// <summary>
        /// Creates a duct connector with the given name.
        /// </summary>
        /// <param name="name">Connector name.</param>
        public BIMDuctConnector(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public BIMDuctConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the system type.
        /// </summary>
        public BIMDuctSystemTypeEnum SystemType { get; set; }

        /// <summary>
        /// Gets or sets the flow configuration.
        /// </summary>
        public BIMDuctFlowConfigurationEnum FlowConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the flow direction.
        /// </summary>
        public BIMFlowDirectionEnum FlowDirection { get; set; }

        /// <summary>
        /// Gets or sets the flow.
        /// </summary>
        public double FlowValue { get; set; }

        /// <summary>
        /// Gets or sets the loss method.
        /// </summary>
        public BIMDuctLossMethodEnum LossMethod { get; set; }

        /// <summary>
        /// Gets or sets the loss.
        /// </summary>
        public double LossValue { get; set; }

        /// <summary>
        /// Gets or sets the diameter expression.
        /// </summary>
        public string Diameter { get; set; }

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
                new XElement("Description", Description),
                new XElement("ConnectionType", ConnectionType),
                new XElement("SystemType", SystemType),
                new XElement("FlowConfiguration", FlowConfiguration),
                new XElement("FlowDirection", FlowDirection),
                new XElement("FlowValue", FlowValue),
                new XElement("LossMethod", LossMethod),
                new XElement("LossValue", LossValue),
                new XElement("Diameter", Diameter),
                new XElement("Height", Height),
                new XElement("Width", Width));
        }
    }
}
