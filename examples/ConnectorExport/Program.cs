/*
 * Builds a small Inventor assembly in memory, places five BIM connectors of different kinds on its
 * occurrences, and passes each connector to BIMConnectorUtilities. For every connector it prints
 * the XML text the library builds, then the name of the occurrence the library returns for it,
 * then a blank line. The two calls share only the connector object. The occurrences reach the
 * library through the one proxy held in each definition's Geometry array.
 */
using System;
using Autodesk.Factory.Core.Utilities;
using Inventor;

namespace ConnectorExport
{
    /// <summary>
    /// Does the host's part: hands Inventor BIM connectors to the library and prints each one's XML and top-level occurrence.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Builds a few connectors of different kinds and exports them.
        /// </summary>
        public static void Main()
        {
            // The occurrences form two shapes of hierarchy. The pump sits two levels below the
            // packaging line, with the pump skid between them. The line, the fan and the cabinet
            // have no ParentOccurrence set.
            ComponentOccurrence line = new ComponentOccurrence { Name = "Packaging Line:1" };
            // ParentOccurrence links run upward from child to parent, so the pump's chain is
            // Pump:1, then Pump Skid:1, then Packaging Line:1. The skid has no variable of its own
            // and can be reached only through the pump.
            ComponentOccurrence pump = new ComponentOccurrence
            {
                Name = "Pump:1",
                ParentOccurrence = new ComponentOccurrence { Name = "Pump Skid:1", ParentOccurrence = line }
            };
            // The fan carries a single connector, the exhaust duct outlet, whose proxy is a sketch
            // line rather than a face.
            ComponentOccurrence fan = new ComponentOccurrence { Name = "Exhaust Fan:1" };
            // The cabinet carries two connectors, the electrical supply and the cable tray entry,
            // each through its own proxy, so two connectors reference the same occurrence object.
            ComponentOccurrence cabinet = new ComponentOccurrence { Name = "Control Cabinet:1" };

            // Each entry pairs a DefinitionType value with a Definition object of the matching
            // class: pipe, duct, electrical, cable tray and conduit, in that order. Every
            // definition puts exactly one proxy in Geometry, and that proxy's ContainingOccurrence
            // ties the connector to an occurrence.
            BIMConnector[] connectors =
            {
                new BIMConnector
                {
                    // Sizes are given as Parameter objects holding expression text with units,
                    // such as "50 mm" for Diameter and "DN50" for NominalDiameter. Origin and
                    // FlowValue are given as plain numbers.
                    Name = "Pump Inlet",
                    DefinitionType = BIMConnectorDefinitionTypeEnum.kBIMPipeConnectorDefType,
                    Definition = new BIMPipeConnectorDefinition
                    {
                        Description = "Cold water in",
                        ConnectionType = BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeInlet,
                        ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRound,
                        Origin = new Point { X = 120, Y = 35.5, Z = 40 },
                        SystemType = BIMPipeSystemTypeEnum.kBIMPipeSystemTypeDomesticColdWater,
                        FlowDirection = BIMFlowDirectionEnum.kBIMFlowDirectionTypeIn,
                        FlowValue = 2.5,
                        Diameter = new Parameter { Expression = "50 mm" },
                        NominalDiameter = new Parameter { Expression = "DN50" },
                        Geometry = new object[] { new FaceProxy { ContainingOccurrence = pump } }
                    }
                },
                new BIMConnector
                {
                    Name = "Fan Outlet",
                    DefinitionType = BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType,
                    Definition = new BIMDuctConnectorDefinition
                    {
                        Description = "Exhaust",
                        ConnectionType = BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeOutlet,
                        ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRectangular,
                        Origin = new Point { X = 0, Y = 0, Z = 250 },
                        SystemType = BIMDuctSystemTypeEnum.kBIMDuctSystemTypeExhaust,
                        FlowDirection = BIMFlowDirectionEnum.kBIMFlowDirectionTypeOut,
                        FlowValue = 0.8,
                        Height = new Parameter { Expression = "300 mm" },
                        Width = new Parameter { Expression = "500 mm" },
                        Geometry = new object[] { new SketchLineProxy { ContainingOccurrence = fan } }
                    }
                },
                new BIMConnector
                {
                    Name = "Cabinet Supply",
                    DefinitionType = BIMConnectorDefinitionTypeEnum.kBIMElectricalConnectorDefType,
                    Definition = new BIMElectricalConnectorDefinition
                    {
                        Description = "400 V feed",
                        SystemType = BIMElectricalSystemTypeEnum.kBIMElecSysTypeThreePhaseLine5,
                        ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRound,
                        Origin = new Point { X = 10, Y = 20, Z = 180 },
                        ApparentLoad = 6000,
                        HasMotor = true,
                        LoadClassification = "Power",
                        NumberOfPoles = 3,
                        PowerFactor = 0.92,
                        Voltage = 400,
                        Geometry = new object[] { new EdgeProxy { ContainingOccurrence = cabinet } }
                    }
                },
                new BIMConnector
                {
                    Name = "Cabinet Cable Entry",
                    DefinitionType = BIMConnectorDefinitionTypeEnum.kBIMCableTrayConnectorDefType,
                    Definition = new BIMCableTrayConnectorDefinition
                    {
                        ConnectionType = BIMCableTrayConnectionTypeEnum.kBIMCableTrayConnectionTypeSlot,
                        ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRectangular,
                        Origin = new Point { X = 10, Y = 60, Z = 200 },
                        Height = new Parameter { Expression = "60 mm" },
                        Width = new Parameter { Expression = "200 mm" },
                        Geometry = new object[] { new FaceProxy { ContainingOccurrence = cabinet } }
                    }
                },
                new BIMConnector
                {
                    Name = "Sensor Conduit",
                    DefinitionType = BIMConnectorDefinitionTypeEnum.kBIMConduitConnectorDefType,
                    Definition = new BIMConduitConnectorDefinition
                    {
                        ConnectionType = BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeJunctionBox,
                        ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRound,
                        Origin = new Point { X = 115, Y = 30, Z = 60 },
                        Diameter = new Parameter { Expression = "20 mm" },
                        Geometry = new object[] { new SketchCircleProxy { ContainingOccurrence = pump } }
                    }
                }
            };

            // Connectors are handled one at a time in array order, so the output appears as pipe,
            // duct, electrical, cable tray, then conduit.
            foreach (BIMConnector connector in connectors)
            {
                // The XML is built and printed before the occurrence lookup, and neither call's
                // result feeds the other.
                Console.WriteLine(BIMConnectorUtilities.CreateConnectorXMLString(connector));
                // The sensor conduit's proxy holds the same pump object as the pump inlet's, so
                // both lookups start from the same three-level chain.
                ComponentOccurrence occurrence = BIMConnectorUtilities.GetComponentOccurrenceFromBIMConnector(connector);
                // The Name of the returned occurrence is read directly.
                Console.WriteLine("Top-level occurrence: " + occurrence.Name);
                // The blank line separates one connector's output block from the next.
                Console.WriteLine();
            }
        }
    }
}
