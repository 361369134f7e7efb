using System.Xml.Linq;

namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// A pipe connector.
    /// </summary>
    public class BIMPipeConnector : BIMConnector
    {
        /// <summary>
        /// Creates a pipe connector with the given name.
        /// </summary>
        /// <param name="name">Connector name.</param>
        public BIMPipeConnector(string name) : base(name)
        {
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public BIMPipeConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the system type.
        /// </summary>
        public BIMPipeSystemTypeEnum SystemType { get; set; }

        /// <summary>
        /// Gets or sets whether the slope may be adjusted.
        /// </summary>
        public bool AllowSlopeAdjustment { get; set; }

        /// <summary>
        /// Gets or sets the flow configuration.
        /// </summary>
        public BIMPipeFlowConfigurationEnum FlowConfiguration { get; set; }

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
        public BIMPipeLossMethodEnum LossMethod { get; set; }

        /// <summary>
        /// Gets or sets the loss.
        /// </summary>
        public double LossValue { get; set; }

        /// <summary>
        /// Gets or sets the diameter expression.
        /// </summary>
        public string Diameter { get; set; }

        /// <summary>
        /// Gets or sets the nominal diameter expression.
        /// </summary>
        public string NominalDiameter { get; set; }

        /// <inheritdoc/>
        protected override void AddProperties(XElement element)
        {
            element.Add(
                new XElement("Description", Description),
                new XElement("ConnectionType", ConnectionType),
                new XElement("SystemType", SystemType),
                new XElement("AllowSlopeAdjustment", AllowSlopeAdjustment),
                new XElement("FlowConfiguration", FlowConfiguration),
                new XElement("FlowDirection", FlowDirection),
                new XElement("FlowValue", FlowValue),
                new XElement("LossMethod", LossMethod),
                new XElement("LossValue", LossValue),
                new XElement("Diameter", Diameter),
                new XElement("NominalDiameter", NominalDiameter));
        }
    }
}
