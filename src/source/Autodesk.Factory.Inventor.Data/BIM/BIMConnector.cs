/*
 * Turns Inventor BIM connectors into Factory Core BIM connector objects, serializes them to XML,
 * and finds the top-level assembly occurrence that owns a connector's geometry. CreateConnector
 * reads the connector's definition type and hands it to one of five per-kind builders. Each
 * builder creates the Factory connector from the Inventor name, casts the definition to its
 * specific class and, when the cast succeeds, copies shape, position, enum-mapped properties and
 * plain values, then reads dimension parameters as expression strings. The enum helpers translate
 * each Inventor member to its Factory counterpart; some fall back to a fixed value for unlisted
 * inputs, others leave the property as it was. Everything is static and there is no shared state,
 * so calls can come in any order.
 */
using Autodesk.Factory.Core.BIM;
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Inventor;
using Point3D = System.Windows.Media.Media3D.Point3D;
using BIMConnectorShapeEnum = Inventor.BIMConnectorShapeEnum;
using BIMCableTrayConnectionTypeEnum = Inventor.BIMCableTrayConnectionTypeEnum;
using BIMConduitConnectionTypeEnum = Inventor.BIMConduitConnectionTypeEnum;
using BIMDuctConnectionTypeEnum = Inventor.BIMDuctConnectionTypeEnum;
using BIMDuctSystemTypeEnum = Inventor.BIMDuctSystemTypeEnum;
using BIMDuctFlowConfigurationEnum = Inventor.BIMDuctFlowConfigurationEnum;
using BIMFlowDirectionEnum = Inventor.BIMFlowDirectionEnum;
using BIMDuctLossMethodEnum = Inventor.BIMDuctLossMethodEnum;
using BIMElectricalSystemTypeEnum = Inventor.BIMElectricalSystemTypeEnum;
using BIMElectricalPowerFactorStateEnum = Inventor.BIMElectricalPowerFactorStateEnum;
using BIMPipeConnectionTypeEnum = Inventor.BIMPipeConnectionTypeEnum;
using BIMPipeSystemTypeEnum = Inventor.BIMPipeSystemTypeEnum;
using BIMPipeFlowConfigurationEnum = Inventor.BIMPipeFlowConfigurationEnum;
using BIMPipeLossMethodEnum = Inventor.BIMPipeLossMethodEnum;

namespace Autodesk.Factory.Core.Utilities
{
    /// <summary>
    /// A class that provides Inventor BIM Connector utility functions.
    /// </summary>
    public static class BIMConnectorUtilities
    {
        /// <summary>
        /// Creates Factory Core BIM Connector from Inventor BIM Connector.
        /// </summary>
        /// <param name="connector">Inventor BIM Connector.</param>
        /// <returns>Factory Core BIM Connector.</returns>
        public static Autodesk.Factory.Core.BIM.BIMConnector CreateConnector(Inventor.BIMConnector connector)
        {
            // A null connector gives null rather than an exception, so callers must check the
            // result; GetComponentOccurrenceFromBIMConnector below throws on null instead.
            if (connector == null)
            {
                return null;
            }

            // Dispatch is on DefinitionType only; each builder then casts Definition to the
            // matching definition class and copies nothing beyond the name if that cast fails.
            switch (connector.DefinitionType)
            {
                case BIMConnectorDefinitionTypeEnum.kBIMCableTrayConnectorDefType:
                    return CreateCableTrayConnector(connector);
                case BIMConnectorDefinitionTypeEnum.kBIMConduitConnectorDefType:
                    return CreateConduitConnector(connector);
                case BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType:
                    return CreateDuctConnector(connector);
                case BIMConnectorDefinitionTypeEnum.kBIMElectricalConnectorDefType:
                    return CreateElectricalConnector(connector);
                case BIMConnectorDefinitionTypeEnum.kBIMPipeConnectorDefType:
                    return CreatePipeConnector(connector);
                // Any definition type outside these five gives null, the same result as a null
                // input, so callers cannot tell an unsupported kind from a missing connector.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Creates a Factory Core BIM Connector XML string from an Inventor BIM Connector.
        /// </summary>
        /// <param name="invConnector">Inventor BIM Connector.</param>
        /// <returns>Factory Core BIM Connector XML string.</returns>
        public static string CreateConnectorXMLString(Inventor.BIMConnector invConnector)
        {
            // Null here covers both a null input and an unsupported definition type, since
            // CreateConnector returns null in both cases.
            Autodesk.Factory.Core.BIM.BIMConnector connector = CreateConnector(invConnector);
            if (connector == null)
            {
                // Callers get an empty string rather than null when nothing could be built, so the
                // result can be used as a string without a null check.
                return string.Empty;
            }

            // The XML layout comes entirely from the Factory Core connector's own serializer; this
            // method adds nothing to it.
            return connector.ToXMLString();
        }

        /// <summary>
        /// Gets the Inventor BIM Connector Component Occurrence.
        /// </summary>
        /// <param name="invBimConnector">Inventor BIM Connector.</param>
        /// <returns>Inventor Component Occurrence.</returns>
        public static ComponentOccurrence GetComponentOccurrenceFromBIMConnector(Inventor.BIMConnector invBimConnector)
        {
            // Unlike CreateConnector, a null connector here is treated as a caller error and
            // throws rather than returning null.
            if (invBimConnector == null)
            {
                throw new ArgumentNullException(nameof(invBimConnector));
            }

            // Stays null if no geometry item is one of the proxy types checked below, or if every
            // matching proxy reports a null ContainingOccurrence; in that case the method returns
            // null.
            ComponentOccurrence result = null;

            // Walks the definition's geometry items in enumeration order; the first item that
            // yields an occurrence decides the result, and later items are never looked at.
            IEnumerator iter = invBimConnector.Definition.Geometry.GetEnumerator();
            while (iter.MoveNext())
            {
                object obj = iter.Current;

                // Only these eight proxy types are checked for a ContainingOccurrence; any other
                // object, including geometry that is not a proxy, matches no branch and the loop
                // moves on to the next item.
                if (obj is FaceProxy facProxy)
                {
                    result = facProxy.ContainingOccurrence;
                }
                else if (obj is EdgeProxy edgeProxy)
                {
                    result = edgeProxy.ContainingOccurrence;
                }
                else if (obj is SketchLineProxy sktLineProxy)
                {
                    result = sktLineProxy.ContainingOccurrence;
                }
                else if (obj is SketchCircleProxy sktCircleProxy)
                {
                    result = sktCircleProxy.ContainingOccurrence;
                }
                else if (obj is SketchArcProxy sktArcProxy)
                {
                    result = sktArcProxy.ContainingOccurrence;
                }
                else if (obj is SketchEllipseProxy sktEllipseProxy)
                {
                    result = sktEllipseProxy.ContainingOccurrence;
                }
                else if (obj is SketchEllipticalArcProxy sktEllipticalArcProxy)
                {
                    result = sktEllipticalArcProxy.ContainingOccurrence;
                }
                else if (obj is SketchSplineProxy sktSplineProxy)
                {
                    result = sktSplineProxy.ContainingOccurrence;
                }

                // Because the loop breaks as soon as result is non-null, result is always null at
                // the start of each iteration, so a proxy with a null ContainingOccurrence simply
                // lets the search continue.
                if (result != null)
                {
                    // ensure top level component occurrence is used
                    while (result.ParentOccurrence != null)
                    {
                        // Climbs to the outermost occurrence. Example: geometry in occurrence C,
                        // nested in B, nested in top-level A, gives C then B then A; A's
                        // ParentOccurrence is null, so A is returned.
                        result = result.ParentOccurrence;
                    }

                    // Stops at the first geometry item that resolved to an occurrence, even if
                    // later items belong to other occurrences.
                    break;
                }
            }

            // Either the top-level occurrence found for the first matching proxy, or null when
            // none matched.
            return result;
        }

        #region Common Helper Methods

        /// <summary>
        /// Maps the Inventor shape onto the Factory shape. It always assigns ConnectorShape: the
        /// four known shapes map one to one, and any other value becomes round.
        /// </summary>
        internal static void SetConnectorShape(Autodesk.Factory.Core.BIM.BIMConnector connector,
            BIMConnectorShapeEnum type)
        {
            switch (type)
            {
                case BIMConnectorShapeEnum.kBIMConnectorShapeHexagonal:
                    connector.ConnectorShape = Factory.Core.BIM.BIMConnectorShapeEnum.ecBimConnShapeHexagonal;
                    break;
                case BIMConnectorShapeEnum.kBIMConnectorShapeOctagonal:
                    connector.ConnectorShape = Factory.Core.BIM.BIMConnectorShapeEnum.ecBimConnShapeOctagonal;
                    break;
                case BIMConnectorShapeEnum.kBIMConnectorShapeRectangular:
                    connector.ConnectorShape = Factory.Core.BIM.BIMConnectorShapeEnum.ecBimConnShapeRectangular;
                    break;
                case BIMConnectorShapeEnum.kBIMConnectorShapeRound:
                    connector.ConnectorShape = Factory.Core.BIM.BIMConnectorShapeEnum.ecBimConnShapeRound;
                    break;
                // Unlisted shape values are stored as round, so a connector never leaves this
                // method with its shape unset.
                default:
                    connector.ConnectorShape = Factory.Core.BIM.BIMConnectorShapeEnum.ecBimConnShapeRound;
                    break;
            }
        }

        /// <summary>
        /// Copies the origin's X, Y and Z unchanged into a WPF Point3D; no unit conversion or
        /// transform is applied, so the coordinates stay in whatever frame and units the Inventor
        /// Point uses.
        /// </summary>
        internal static void SetConnectorPosition(Autodesk.Factory.Core.BIM.BIMConnector connector,
            Point position)
        {
            connector.ConnectorPosition = new Point3D(position.X, position.Y, position.Z);
        }

        /// <summary>
        /// Returns the Expression text of an Inventor Parameter, or an empty string when the object
        /// is null or is not a Parameter, so dimension fields end up as empty strings rather than
        /// null.
        /// </summary>
        internal static string GetExpressionFromParameter(object obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            // Uses an "as" cast so a value that is not a Parameter gives an empty string instead
            // of an InvalidCastException.
            Parameter p = obj as Parameter;
            if (p == null)
            {
                return string.Empty;
            }

            return p.Expression;
        }

        #endregion Common Helper Methods

        #region Cable Tray Connector Helper Methods

        /// <summary>
        /// Builds a cable tray connector. The name is always copied; if the definition is not a
        /// cable tray definition the connector is returned with only its name set. The caller must
        /// pass a non-null connector, which CreateConnector guarantees.
        /// </summary>
        internal static BIMCableTrayConnector CreateCableTrayConnector(Inventor.BIMConnector invConnector)
        {
            BIMCableTrayConnector cTrayConn = new BIMCableTrayConnector(invConnector.Name);

            // The cast can fail when DefinitionType and the actual definition class disagree; the
            // null check below then skips every property copy.
            BIMCableTrayConnectorDefinition definition = invConnector.Definition as BIMCableTrayConnectorDefinition;
            if (definition != null)
            {
                SetCableTrayConnectionType(cTrayConn, definition.ConnectionType);
                SetConnectorShape(cTrayConn, definition.ConnectorShape);
                SetConnectorPosition(cTrayConn, definition.Origin);
                // Dimension strings are read last; any COMException they raise is swallowed inside
                // SetCableTrayParameters, so the properties set before it are kept.
                SetCableTrayParameters(cTrayConn, definition);
            }

            return cTrayConn;
        }

        /// <summary>
        /// Maps the cable tray connection type; only the two listed members are recognized, and
        /// every other value, including unknown ones, is stored as slot.
        /// </summary>
        internal static void SetCableTrayConnectionType(BIMCableTrayConnector connector,
            BIMCableTrayConnectionTypeEnum type)
        {
            switch (type)
            {
                case BIMCableTrayConnectionTypeEnum.kBIMCableTrayConnectionTypeEnum:
                    connector.ConnectionType = Factory.Core.BIM.BIMCableTrayConnectionTypeEnum.ecBimCableTrayConnect;
                    break;
                case BIMCableTrayConnectionTypeEnum.kBIMCableTrayConnectionTypeSlot:
                    connector.ConnectionType = Factory.Core.BIM.BIMCableTrayConnectionTypeEnum.ecBimCableTraySlot;
                    break;
                // Unlisted values fall back to slot, the same as the explicit slot case, so
                // ConnectionType is always assigned here.
                default:
                    connector.ConnectionType = Factory.Core.BIM.BIMCableTrayConnectionTypeEnum.ecBimCableTraySlot;
                    break;
            }
        }

        /// <summary>
        /// Fills Height and Width from the definition's parameters, as expression strings.
        /// </summary>
        internal static void SetCableTrayParameters(BIMCableTrayConnector connector, BIMCableTrayConnectorDefinition definition)
        {
            // Both fields are blanked first so that a COMException on either read leaves empty
            // strings rather than values left over from elsewhere.
            connector.Height = string.Empty;
            connector.Width = string.Empty;

            // Reads happen in order: if reading Height succeeds and reading Width throws, Height
            // keeps its expression and Width stays empty. Only COMException is caught; any other
            // exception still propagates.
            try
            {
                connector.Height = GetExpressionFromParameter(definition.Height);
                connector.Width = GetExpressionFromParameter(definition.Width);
            }
            catch (COMException)
            {
                // nop
            }
        }

        #endregion Cable Tray Connector Helper Methods

        #region Conduit Connector Helper Methods

        /// <summary>
        /// Builds a conduit connector in the same way as the cable tray builder: name always, and
        /// the remaining properties only when the definition casts to a conduit definition.
        /// </summary>
        internal static BIMConduitConnector CreateConduitConnector(Inventor.BIMConnector invConnector)
        {
            BIMConduitConnector conduitConn = new BIMConduitConnector(invConnector.Name);

            BIMConduitConnectorDefinition definition = invConnector.Definition as BIMConduitConnectorDefinition;
            if (definition != null)
            {
                SetConduitConnectionType(conduitConn, definition.ConnectionType);
                SetConnectorShape(conduitConn, definition.ConnectorShape);
                SetConnectorPosition(conduitConn, definition.Origin);
                // Diameter is read last, inside a helper that swallows COMException, so a failed
                // read cannot undo the type, shape and position already set.
                SetConduitParameters(conduitConn, definition);
            }

            return conduitConn;
        }

        /// <summary>
        /// Sets Diameter from the definition's diameter parameter; it is blanked first, so a
        /// COMException during the read leaves an empty string.
        /// </summary>
        internal static void SetConduitParameters(BIMConduitConnector connector, BIMConduitConnectorDefinition definition)
        {
            connector.Diameter = string.Empty;

            try
            {
                connector.Diameter = GetExpressionFromParameter(definition.Diameter);
            }
            catch (COMException)
            {
                // nop
            }
        }

        /// <summary>
        /// Maps the five listed conduit connection types. Any other value assigns nothing, so
        /// ConnectionType keeps whatever value the connector already held.
        /// </summary>
        internal static void SetConduitConnectionType(BIMConduitConnector connector, BIMConduitConnectionTypeEnum type)
        {
            switch (type)
            {
                case BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeFitting:
                    connector.ConnectionType = Factory.Core.BIM.BIMConduitConnectionTypeEnum.ecBimConduitConnectionTypeFitting;
                    break;
                case BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeFixture:
                    connector.ConnectionType = Factory.Core.BIM.BIMConduitConnectionTypeEnum.ecBimConduitConnectionTypeFixture;
                    break;
                case BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeOutlet:
                    connector.ConnectionType = Factory.Core.BIM.BIMConduitConnectionTypeEnum.ecBimConduitConnectionTypeOutlet;
                    break;
                case BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeJunctionBox:
                    connector.ConnectionType = Factory.Core.BIM.BIMConduitConnectionTypeEnum.ecBimConduitConnectionTypeJunctionBox;
                    break;
                case BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeOther:
                    connector.ConnectionType = Factory.Core.BIM.BIMConduitConnectionTypeEnum.ecBimConduitConnectionTypeOther;
                    break;
                // No fallback here, unlike the shape and cable tray mappings, which always assign
                // a value.
                default:
                    break;
            }
        }

        #endregion Conduit Connector Helper Methods

        #region Duct Connector Helper Methods

        /// <summary>
        /// Builds a duct connector. With a duct definition it copies description, connection type,
        /// shape, position, system type, flow and loss settings and values, and the dimension
        /// strings.
        /// </summary>
        internal static BIMDuctConnector CreateDuctConnector(Inventor.BIMConnector invConnector)
        {
            BIMDuctConnector ductConn = new BIMDuctConnector(invConnector.Name);

            BIMDuctConnectorDefinition definition = invConnector.Definition as BIMDuctConnectorDefinition;
            if (definition != null)
            {
                ductConn.Description = definition.Description;
                SetDuctConnectionType(ductConn, definition.ConnectionType);
                SetConnectorShape(ductConn, definition.ConnectorShape);
                SetConnectorPosition(ductConn, definition.Origin);
                SetDuctSystemType(ductConn, definition.SystemType);
                SetDuctFlowConfiguration(ductConn, definition.FlowConfiguration);
                SetDuctFlowDirection(ductConn, definition.FlowDirection);
                // FlowValue is copied as given; no unit conversion or range check happens here.
                ductConn.FlowValue = definition.FlowValue;
                SetDuctLossMethod(ductConn, definition.LossMethod);
                // LossValue is likewise copied unchanged; how it is read depends on the loss
                // method mapped just above.
                ductConn.LossValue = definition.LossValue;
                // Dimension reading decides which fields to fill from the definition's own shape,
                // not from the mapped connector shape, so its place in this sequence does not
                // affect the outcome.
                SetDuctParameters(ductConn, definition);
            }

            return ductConn;
        }

        /// <summary>
        /// Chooses dimensions by shape: round or hexagonal fill Diameter, rectangular or octagonal
        /// fill Height and Width. Example: a rectangular duct gets Height and Width expressions
        /// while Diameter stays empty; a shape value outside these four leaves all three empty.
        /// </summary>
        internal static void SetDuctParameters(BIMDuctConnector connector, BIMDuctConnectorDefinition definition)
        {
            // All three fields are blanked first so that the fields the shape does not use, and
            // any field whose read throws, end up as empty strings.
            connector.Diameter = string.Empty;
            connector.Height = string.Empty;
            connector.Width = string.Empty;

            try
            {
                // The shape is read from the definition again inside the try, so a COMException
                // from that read is swallowed too and leaves all three dimensions empty.
                if (definition.ConnectorShape == BIMConnectorShapeEnum.kBIMConnectorShapeRound
                    || definition.ConnectorShape == BIMConnectorShapeEnum.kBIMConnectorShapeHexagonal)
                {
                    connector.Diameter = GetExpressionFromParameter(definition.Diameter);
                }
                else if (definition.ConnectorShape == BIMConnectorShapeEnum.kBIMConnectorShapeRectangular
                    || definition.ConnectorShape == BIMConnectorShapeEnum.kBIMConnectorShapeOctagonal)
                {
                    connector.Height = GetExpressionFromParameter(definition.Height);
                    connector.Width = GetExpressionFromParameter(definition.Width);
                }
            }
            catch (COMException)
            {
                // nop
            }
        }

        /// <summary>
        /// Maps the ten listed duct connection types one to one; any other value falls back to
        /// share, so ConnectionType is always assigned.
        /// </summary>
        internal static void SetDuctConnectionType(BIMDuctConnector connector, BIMDuctConnectionTypeEnum type)
        {
            switch (type)
            {
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeEnd:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeEnd;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeFitting:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeFitting;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeFixture:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeFixture;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeOther:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeOther;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeOutlet:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeOutlet;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeReceptacle:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeReceptacle;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeSlot:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeSlot;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeRun:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeRun;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeShare:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeShare;
                    break;
                case BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeTransition:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeTransition;
                    break;
                // The fallback for unlisted values is share, the same as the explicit share case.
                default:
                    connector.ConnectionType = Factory.Core.BIM.BIMDuctConnectionTypeEnum.ecBimTypeShare;
                    break;
            }
        }

        /// <summary>
        /// Maps the five listed duct system types; unlisted values fall back to other, so
        /// SystemType is always assigned.
        /// </summary>
        internal static void SetDuctSystemType(BIMDuctConnector connector,
            BIMDuctSystemTypeEnum type)
        {
            switch (type)
            {
                case BIMDuctSystemTypeEnum.kBIMDuctSystemTypeSupply:
                    connector.SystemType = Factory.Core.BIM.BIMDuctSystemTypeEnum.ecBimDuctSupply;
                    break;
                case BIMDuctSystemTypeEnum.kBIMDuctSystemTypeReturn:
                    connector.SystemType = Factory.Core.BIM.BIMDuctSystemTypeEnum.ecBimDuctReturn;
                    break;
                case BIMDuctSystemTypeEnum.kBIMDuctSystemTypeExhaust:
                    connector.SystemType = Factory.Core.BIM.BIMDuctSystemTypeEnum.ecBimDuctExhaust;
                    break;
                case BIMDuctSystemTypeEnum.kBIMDuctSystemTypeRace:
                    connector.SystemType = Factory.Core.BIM.BIMDuctSystemTypeEnum.ecBimDuctRace;
                    break;
                case BIMDuctSystemTypeEnum.kBIMDuctSystemTypeOther:
                    connector.SystemType = Factory.Core.BIM.BIMDuctSystemTypeEnum.ecBimDuctOther;
                    break;
                default:
                    connector.SystemType = Factory.Core.BIM.BIMDuctSystemTypeEnum.ecBimDuctOther;
                    break;
            }
        }

        /// <summary>
        /// Maps the three listed duct flow configurations; unlisted values, including the
        /// system-preset member handled on the pipe side, fall back to disconnected.
        /// </summary>
        internal static void SetDuctFlowConfiguration(BIMDuctConnector connector, 
            BIMDuctFlowConfigurationEnum type)
        {
            switch (type)
            {
                case BIMDuctFlowConfigurationEnum.kBIMDuctFlowConfigurationPreset:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMDuctFlowConfigurationEnum.ecBimDuctPreset;
                    break;
                case BIMDuctFlowConfigurationEnum.kBIMDuctFlowConfigurationCalculated:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMDuctFlowConfigurationEnum.ecBimDuctCalculated;
                    break;
                case BIMDuctFlowConfigurationEnum.kBIMDuctFlowConfigurationDisconnected:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMDuctFlowConfigurationEnum.ecBimDuctDisconnected;
                    break;
                default:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMDuctFlowConfigurationEnum.ecBimDuctDisconnected;
                    break;
            }
        }

        /// <summary>
        /// Maps the three flow direction values; unlisted values are stored as not defined, so
        /// FlowDirection is always set. The pipe version of this mapping leaves the property
        /// unchanged instead.
        /// </summary>
        internal static void SetDuctFlowDirection(BIMDuctConnector connector,
            BIMFlowDirectionEnum type)
        {
            switch (type)
            {
                case BIMFlowDirectionEnum.kBIMFlowDirectionTypeNotDefined:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeNotDefined;
                    break;
                case BIMFlowDirectionEnum.kBIMFlowDirectionTypeIn:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeIn;
                    break;
                case BIMFlowDirectionEnum.kBIMFlowDirectionTypeOut:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeOut;
                    break;
                default:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeNotDefined;
                    break;
            }
        }

        /// <summary>
        /// Maps the three loss methods; unlisted values fall back to static pressure. The pipe loss
        /// mapping has no such fallback.
        /// </summary>
        internal static void SetDuctLossMethod(BIMDuctConnector connector, BIMDuctLossMethodEnum type)
        {
            switch (type)
            {
                case BIMDuctLossMethodEnum.kBIMDuctLossMethodTotalPressure:
                    connector.LossMethod = Factory.Core.BIM.BIMDuctLossMethodEnum.ecBimDuctLossMethodTotalPressure;
                    break;
                case BIMDuctLossMethodEnum.kBIMDuctLossMethodStaticPressure:
                    connector.LossMethod = Factory.Core.BIM.BIMDuctLossMethodEnum.ecBimDuctLossMethodStaticPressure;
                    break;
                case BIMDuctLossMethodEnum.kBIMDuctLossMethodLoss:
                    connector.LossMethod = Factory.Core.BIM.BIMDuctLossMethodEnum.ecBimDuctLossMethodLoss;
                    break;
                default:
                    connector.LossMethod = Factory.Core.BIM.BIMDuctLossMethodEnum.ecBimDuctLossMethodStaticPressure;
                    break;
            }
        }

        #endregion Duct Connector Helper Methods

        #region Electrical Connector Helper Methods

        /// <summary>
        /// Builds an electrical connector. There is no connection type here; with an electrical
        /// definition it copies description, system type, shape, position, the load values, motor
        /// flag, classification, pole count, voltage and power-factor data. No dimension strings
        /// are read.
        /// </summary>
        internal static BIMElectricalConnector CreateElectricalConnector(Inventor.BIMConnector invConnector)
        {
            BIMElectricalConnector electricalConn = new BIMElectricalConnector(invConnector.Name);

            BIMElectricalConnectorDefinition definition = invConnector.Definition as BIMElectricalConnectorDefinition;
            if (definition != null)
            {
                electricalConn.Description = definition.Description;
                SetElectricalSystemType(electricalConn, definition.SystemType);
                SetConnectorShape(electricalConn, definition.ConnectorShape);
                SetConnectorPosition(electricalConn, definition.Origin);
                // The total and per-phase apparent loads, like the other plain values below, are
                // copied as given with no conversion or consistency check.
                electricalConn.ApparentLoad = definition.ApparentLoad;
                electricalConn.ApparentLoadPhase1 = definition.ApparentLoadPhase1;
                electricalConn.ApparentLoadPhase2 = definition.ApparentLoadPhase2;
                electricalConn.ApparentLoadPhase3 = definition.ApparentLoadPhase3;
                electricalConn.HasMotor = definition.HasMotor;
                electricalConn.LoadClassification = definition.LoadClassification;
                electricalConn.NumberOfPoles = definition.NumberOfPoles;
                electricalConn.PowerFactor = definition.PowerFactor;
                // The power-factor state goes through its own mapping because the Inventor and
                // Factory enums are distinct types; the numeric PowerFactor above is copied
                // directly.
                SetElectricalPowerFactorState(electricalConn, definition.PowerFactorState);
                electricalConn.Voltage = definition.Voltage;
            }

            return electricalConn;
        }

        /// <summary>
        /// Maps the nine listed electrical system types. Any other value assigns nothing, so
        /// SystemType keeps whatever value the connector already held.
        /// </summary>
        internal static void SetElectricalSystemType(BIMElectricalConnector connector, BIMElectricalSystemTypeEnum type)
        {
            switch (type)
            {
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeLineToGround:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysLineToGround;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeLineToLine:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysLineToLine;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeDeltaSystem:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysDeltaSystem;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeSingleWyeSystemLine3:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysSingleWyeSystemLine3;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeWyeSystem:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysWyeSystem;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeTwoPhase:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysTwoPhase;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeThreePhaseLine4:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysThreePhaseLine4;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeThreePhaseLine5:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysThreePhaseLine5;
                    break;
                case BIMElectricalSystemTypeEnum.kBIMElecSysTypeSingleSystem:
                    connector.SystemType = Factory.Core.BIM.BIMElectricalSystemTypeEnum.ecBimElecSysSingleSystem;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps leading and lagging only; any other value leaves PowerFactorState as it was.
        /// </summary>
        internal static void SetElectricalPowerFactorState(BIMElectricalConnector connector,
            BIMElectricalPowerFactorStateEnum type)
        {
            switch (type)
            {
                case BIMElectricalPowerFactorStateEnum.kBIMElecPFTypeLeading:
                    connector.PowerFactorState = Factory.Core.BIM.BIMElectricalPowerFactorStateEnum.ecBimElecPFLeading;
                    break;
                case BIMElectricalPowerFactorStateEnum.kBIMElecPFTypeLagging:
                    connector.PowerFactorState = Factory.Core.BIM.BIMElectricalPowerFactorStateEnum.ecBimElecPFLagging;
                    break;
                default:
                    break;
            }
        }

        #endregion Electrical Connector Helper Methods

        #region Pipe Connector Helper Methods

        /// <summary>
        /// Builds a pipe connector. Compared with the duct builder it also copies
        /// AllowSlopeAdjustment, and its dimension step reads diameter and nominal diameter
        /// whatever the shape.
        /// </summary>
        internal static BIMPipeConnector CreatePipeConnector(Inventor.BIMConnector invConnector)
        {
            BIMPipeConnector pipeConn = new BIMPipeConnector(invConnector.Name);

            BIMPipeConnectorDefinition definition = invConnector.Definition as BIMPipeConnectorDefinition;
            if (definition != null)
            {
                pipeConn.Description = definition.Description;
                SetPipeConnectionType(pipeConn, definition.ConnectionType);
                SetConnectorShape(pipeConn, definition.ConnectorShape);
                SetConnectorPosition(pipeConn, definition.Origin);
                SetPipeSystemType(pipeConn, definition.SystemType);
                // AllowSlopeAdjustment is copied directly; there is no equivalent on the duct
                // connector.
                pipeConn.AllowSlopeAdjustment = definition.AllowSlopeAdjustment;
                SetPipeFlowConfiguration(pipeConn, definition.FlowConfiguration);
                SetPipeFlowDirection(pipeConn, definition.FlowDirection);
                pipeConn.FlowValue = definition.FlowValue;
                SetPipeLossMethod(pipeConn, definition.LossMethod);
                pipeConn.LossValue = definition.LossValue;
                // Dimensions are read last, inside a helper that swallows COMException, so a
                // failed parameter read keeps every property already set.
                SetPipeParameters(pipeConn, definition);
            }

            return pipeConn;
        }

        /// <summary>
        /// Fills Diameter and NominalDiameter regardless of connector shape, unlike the duct
        /// version, which chooses fields by shape.
        /// </summary>
        internal static void SetPipeParameters(BIMPipeConnector connector, BIMPipeConnectorDefinition definition)
        {
            // Both fields are blanked first. Reads happen in order, so if Diameter throws,
            // NominalDiameter is never read and both stay empty.
            connector.Diameter = string.Empty;
            connector.NominalDiameter = string.Empty;

            try
            {
                connector.Diameter = GetExpressionFromParameter(definition.Diameter);
                connector.NominalDiameter = GetExpressionFromParameter(definition.NominalDiameter);
            }
            catch (COMException)
            {
                // nop
            }
        }

        /// <summary>
        /// Maps the fifteen listed pipe connection types one to one. Any other value assigns
        /// nothing, so ConnectionType keeps whatever value the connector already held; the duct
        /// mapping falls back to share instead.
        /// </summary>
        internal static void SetPipeConnectionType(BIMPipeConnector connector,
            BIMPipeConnectionTypeEnum type)
        {
            switch (type)
            {
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeEnd:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeEnd;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeFitting:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeFitting;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeFixture:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeFixture;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeOutlet:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeOutlet;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeReceptacle:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeReceptacle;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeInlet:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeInlet;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeJunction:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeJunction;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeSlot:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeSlot;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeRun:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeRun;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeShare:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeShare;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeValve:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeValve;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeTemporaryClosePort:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeTemporaryClosePort;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeTransition:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeTransition;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeCap:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeCap;
                    break;
                case BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeOther:
                    connector.ConnectionType = Factory.Core.BIM.BIMPipeConnectionTypeEnum.ecBimPipeTypeOther;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the eleven listed pipe system types; unlisted values leave SystemType as it was,
        /// while the duct version falls back to other.
        /// </summary>
        internal static void SetPipeSystemType(BIMPipeConnector connector,
            BIMPipeSystemTypeEnum type)
        {
            switch (type)
            {
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeSupply:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeSupply;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeReturn:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeReturn;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeReturnAndSupply:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeReturnAndSupply;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeDomesticHotWater:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeDomesticHotWater;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeDomesticColdWater:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeDomesticColdWater;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeFireProtection:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeFireProtection;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeVent:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeVent;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeWaste:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeWaste;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeStormWater:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeStormWater;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeSanitaryWaste:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeSanitaryWaste;
                    break;
                case BIMPipeSystemTypeEnum.kBIMPipeSystemTypeOther:
                    connector.SystemType = Factory.Core.BIM.BIMPipeSystemTypeEnum.ecBimPipeOther;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps four flow configurations, including system preset, which the duct mapping does not
        /// list; unlisted values leave FlowConfiguration unchanged.
        /// </summary>
        internal static void SetPipeFlowConfiguration(BIMPipeConnector connector,
            BIMPipeFlowConfigurationEnum type)
        {
            switch (type)
            {
                case BIMPipeFlowConfigurationEnum.kBIMPipeFlowConfigurationCalculated:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMPipeFlowConfigurationEnum.ecBimPipeCalculated;
                    break;
                case BIMPipeFlowConfigurationEnum.kBIMPipeFlowConfigurationDisconnected:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMPipeFlowConfigurationEnum.ecBimPipeDisconnected;
                    break;
                case BIMPipeFlowConfigurationEnum.kBIMPipeFlowConfigurationPreset:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMPipeFlowConfigurationEnum.ecBimPipePreset;
                    break;
                case BIMPipeFlowConfigurationEnum.kBIMPipeFlowConfigurationSystemPreset:
                    connector.FlowConfiguration = Factory.Core.BIM.BIMPipeFlowConfigurationEnum.ecBimPipeSystemPreset;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same three direction cases as the duct version, but an unlisted value leaves
        /// FlowDirection untouched rather than setting not defined.
        /// </summary>
        internal static void SetPipeFlowDirection(BIMPipeConnector connector,
            BIMFlowDirectionEnum type)
        {
            switch (type)
            {
                case BIMFlowDirectionEnum.kBIMFlowDirectionTypeNotDefined:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeNotDefined;
                    break;
                case BIMFlowDirectionEnum.kBIMFlowDirectionTypeIn:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeIn;
                    break;
                case BIMFlowDirectionEnum.kBIMFlowDirectionTypeOut:
                    connector.FlowDirection = Factory.Core.BIM.BIMFlowDirectionEnum.ecBimDirectionTypeOut;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the three loss methods; unlisted values leave LossMethod as it was, whereas the
        /// duct version falls back to static pressure.
        /// </summary>
        internal static void SetPipeLossMethod(BIMPipeConnector connector, BIMPipeLossMethodEnum type)
        {
            switch (type)
            {
                case BIMPipeLossMethodEnum.kBIMPipeLossMethodTotalPressure:
                    connector.LossMethod = Factory.Core.BIM.BIMPipeLossMethodEnum.ecBimPipeLossMethodTotalPressure;
                    break;
                case BIMPipeLossMethodEnum.kBIMPipeLossMethodStaticPressure:
                    connector.LossMethod = Factory.Core.BIM.BIMPipeLossMethodEnum.ecBimPipeLossMethodStaticPressure;
                    break;
                case BIMPipeLossMethodEnum.kBIMPipeLossMethodLoss:
                    connector.LossMethod = Factory.Core.BIM.BIMPipeLossMethodEnum.ecBimPipeLossMethodLoss;
                    break;
                default:
                    break;
            }
        }
        #endregion Pipe Connector Helper Methods
    }
}
