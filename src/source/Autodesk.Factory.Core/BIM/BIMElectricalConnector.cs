using System.Xml;
using System.Xml.Linq;

namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// An electrical connector.
    /// </summary>
    public class BIMElectricalConnector : BIMConnector
    {
        /// <summary>
        /// Creates an electrical connector with the given name.
        /// </summary>
        /// <param name="name">Connector name.</param>
        public BIMElectricalConnector(string name) : base(name)
        {
        }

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

        /// <inheritdoc/>
        protected override void AddProperties(XElement element)
        {
            element.Add(
                new XElement("Description", Description),
                new XElement("SystemType", SystemType),
                new XElement("ApparentLoad", ApparentLoad),
                new XElement("ApparentLoadPhase1", ApparentLoadPhase1),
                new XElement("ApparentLoadPhase2", ApparentLoadPhase2),
                new XElement("ApparentLoadPhase3", ApparentLoadPhase3),
                new XElement("HasMotor", HasMotor),
                new XElement("LoadClassification", LoadClassification),
                new XElement("NumberOfPoles", XmlConvert.ToString(NumberOfPoles)),
                new XElement("PowerFactor", PowerFactor),
                new XElement("PowerFactorState", PowerFactorState),
                new XElement("Voltage", Voltage));
        }
    }
}
