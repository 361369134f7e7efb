// Stand-in for the BIM connector classes of Autodesk Inventor's API (the CAD host), which hands the connectors in.
// Plain settable properties holding what the host would report.
using System.Collections;

namespace Inventor
{
    /// <summary>
    /// A BIM connector of a part or assembly.
    /// </summary>
    public class BIMConnector
    {
        /// <summary>
        /// Gets or sets the connector's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the kind of the connector's definition.
        /// </summary>
        public BIMConnectorDefinitionTypeEnum DefinitionType { get; set; }

        /// <summary>
        /// Gets or sets the connector's definition.
        /// </summary>
        public BIMConnectorDefinition Definition { get; set; }
    }

    /// <summary>
    /// What every kind of BIM connector definition holds.
    /// </summary>
    public class BIMConnectorDefinition
    {
        /// <summary>
        /// Gets or sets the geometry the connector is placed on: faces, edges and sketch entities.
        /// </summary>
        public IEnumerable Geometry { get; set; }

        /// <summary>
        /// Gets or sets the connector's shape.
        /// </summary>
        public BIMConnectorShapeEnum ConnectorShape { get; set; }

        /// <summary>
        /// Gets or sets the connector's origin.
        /// </summary>
        public Point Origin { get; set; }
    }

    /// <summary>
    /// The definition of a cable tray connector.
    /// </summary>
    public class BIMCableTrayConnectorDefinition : BIMConnectorDefinition
    {
        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public BIMCableTrayConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the height <see cref="Parameter"/>.
        /// </summary>
        public object Height { get; set; }

        /// <summary>
        /// Gets or sets the width <see cref="Parameter"/>.
        /// </summary>
        public object Width { get; set; }
    }

    /// <summary>
    /// The definition of a conduit connector.
    /// </summary>
    public class BIMConduitConnectorDefinition : BIMConnectorDefinition
    {
        /// <summary>
        /// Gets or sets the connection type.
        /// </summary>
        public BIMConduitConnectionTypeEnum ConnectionType { get; set; }

        /// <summary>
        /// Gets or sets the diameter <see cref="Parameter"/>.
        /// </summary>
        public object Diameter { get; set; }
    }

    /// <summary>
    /// The definition of a duct connector.
    /// </summary>
    public class BIMDuctConnectorDefinition : BIMConnectorDefinition
    {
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
        /// Gets or sets the diameter <see cref="Parameter"/>.
        /// </summary>
        public object Diameter { get; set; }

        /// <summary>
        /// Gets or sets the height <see cref="Parameter"/>.
        /// </summary>
        public object Height { get; set; }

        /// <summary>
        /// Gets or sets the width <see cref="Parameter"/>.
        /// </summary>
        public object Width { get; set; }
    }

    /// <summary>
    /// The definition of an electrical connector.
    /// </summary>
    public class BIMElectricalConnectorDefinition : BIMConnectorDefinition
    {
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the system type.
        /// </summary>
        public BIMElectricalSystemTypeEnum SystemType { get; set; }

        /// <summary>
        /// Gets or sets the apparent load.
        /// </summary>
        public double ApparentLoad { get; set; }

        /// <summary>
        /// Gets or sets the apparent load of phase 1.
        /// </summary>
        public double ApparentLoadPhase1 { get; set; }

        /// <summary>
        /// Gets or sets the apparent load of phase 2.
        /// </summary>
        public double ApparentLoadPhase2 { get; set; }

        /// <summary>
        /// Gets or sets the apparent load of phase 3.
        /// </summary>
        public double ApparentLoadPhase3 { get; set; }

        /// <summary>
        /// Gets or sets whether the load has a motor.
        /// </summary>
        public bool HasMotor { get; set; }

        /// <summary>
        /// Gets or sets the load classification.
        /// </summary>
        public string LoadClassification { get; set; }

        /// <summary>
        /// Gets or sets the number of poles.
        /// </summary>
        public int NumberOfPoles { get; set; }

        /// <summary>
        /// Gets or sets the power factor.
        /// </summary>
        public double PowerFactor { get; set; }

        /// <summary>
        /// Gets or sets the power factor state.
        /// </summary>
        public BIMElectricalPowerFactorStateEnum PowerFactorState { get; set; }

        /// <summary>
        /// Gets or sets the voltage.
        /// </summary>
        public double Voltage { get; set; }
    }

    /// <summary>
    /// The definition of a pipe connector.
    /// </summary>
    public class BIMPipeConnectorDefinition : BIMConnectorDefinition
    {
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
        /// Gets or sets the diameter <see cref="Parameter"/>.
        /// </summary>
        public object Diameter { get; set; }

        /// <summary>
        /// Gets or sets the nominal diameter <see cref="Parameter"/>.
        /// </summary>
        public object NominalDiameter { get; set; }
    }
}
