/*
 * Checks that BIMConnectorUtilities turns an Inventor BIMConnector into the matching core BIM
 * connector object or an XML string, and finds the component occurrence that owns the connector's
 * geometry. Each test builds a connector definition in memory, wraps it with the Connector helper,
 * calls one utility method, and then compares the output field by field. CreateConnector is tested
 * for duct, cable tray, conduit, electrical and pipe definitions, for values outside the mapped
 * enum members, and for null input. CreateConnectorXMLString is checked by parsing its output back
 * with LINQ to XML. GetComponentOccurrenceFromBIMConnector is checked with several kinds of
 * geometry proxy and with parent chains of occurrences.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using Autodesk.Factory.Core.Utilities;
using Inventor;
using Xunit;
using CoreBIM = Autodesk.Factory.Core.BIM;

namespace Autodesk.Factory.Inventor.Data.Tests
{
    /// <summary>
    /// Tests of the Inventor BIM connector utilities.
    /// </summary>
    public class BIMConnectorUtilitiesTests
    {
        /// <summary>
        /// Builds the connector every test passes in. It is always named "C1", which is how tests
        /// can assert that the name was copied. The type and the definition are set separately, so
        /// a test can pair a type with a definition of a different class.
        /// </summary>
        private static BIMConnector Connector(BIMConnectorDefinitionTypeEnum type, BIMConnectorDefinition definition)
        {
            return new BIMConnector { Name = "C1", DefinitionType = type, Definition = definition };
        }

        /// <summary>
        /// Wraps a size expression such as "200 mm" in a Parameter. The tests expect the Expression
        /// text to be copied unchanged into the string size fields of the result.
        /// </summary>
        private static Parameter Param(string expression)
        {
            return new Parameter { Expression = expression };
        }

        /// <summary>
        /// Sets every duct field to a value other than the default, so a field left unmapped or
        /// mapped to the wrong member fails its own assertion.
        /// </summary>
        [Fact]
        public void CreateConnector_MapsEveryDuctValue()
        {
            BIMDuctConnectorDefinition definition = new BIMDuctConnectorDefinition
            {
                Description = "Supply air",
                ConnectionType = BIMDuctConnectionTypeEnum.kBIMDuctConnectionTypeFitting,
                ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRectangular,
                Origin = new Point { X = 1, Y = 2, Z = 3 },
                SystemType = BIMDuctSystemTypeEnum.kBIMDuctSystemTypeExhaust,
                FlowConfiguration = BIMDuctFlowConfigurationEnum.kBIMDuctFlowConfigurationCalculated,
                FlowDirection = BIMFlowDirectionEnum.kBIMFlowDirectionTypeOut,
                FlowValue = 1.5,
                LossMethod = BIMDuctLossMethodEnum.kBIMDuctLossMethodLoss,
                LossValue = 0.25,
                Diameter = Param("200 mm"),
                Height = Param("300 mm"),
                Width = Param("400 mm")
            };

            // Assert.IsType passes only when the runtime type is exactly BIMDuctConnector, and it
            // returns the typed object for the assertions below.
            CoreBIM.BIMDuctConnector duct = Assert.IsType<CoreBIM.BIMDuctConnector>(BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType, definition)));

            Assert.Equal("C1", duct.Name);
            Assert.Equal("Supply air", duct.Description);
            Assert.Equal(CoreBIM.BIMDuctConnectionTypeEnum.ecBimTypeFitting, duct.ConnectionType);
            Assert.Equal(CoreBIM.BIMConnectorShapeEnum.ecBimConnShapeRectangular, duct.ConnectorShape);
            // Origin 1, 2, 3 must come back as ConnectorPosition 1.0, 2.0, 3.0. Comparing the
            // three values as one tuple reports them together when one is wrong.
            Assert.Equal((1.0, 2.0, 3.0), (duct.ConnectorPosition.X, duct.ConnectorPosition.Y, duct.ConnectorPosition.Z));
            Assert.Equal(CoreBIM.BIMDuctSystemTypeEnum.ecBimDuctExhaust, duct.SystemType);
            Assert.Equal(CoreBIM.BIMDuctFlowConfigurationEnum.ecBimDuctCalculated, duct.FlowConfiguration);
            Assert.Equal(CoreBIM.BIMFlowDirectionEnum.ecBimDirectionTypeOut, duct.FlowDirection);
            Assert.Equal(1.5, duct.FlowValue);
            Assert.Equal(CoreBIM.BIMDuctLossMethodEnum.ecBimDuctLossMethodLoss, duct.LossMethod);
            Assert.Equal(0.25, duct.LossValue);
            // All three sizes are set, but the shape is rectangular. Only Height and Width are
            // read, and Diameter comes back as an empty string.
            Assert.Equal((string.Empty, "300 mm", "400 mm"), (duct.Diameter, duct.Height, duct.Width));
        }

        /// <summary>
        /// Which duct sizes are read depends on the shape. Hexagonal and round give only the
        /// diameter, "200 mm". Octagonal gives only height and width, "300 mm" and "400 mm". A size
        /// that is not read comes back as an empty string, not null.
        /// </summary>
        [Theory]
        [InlineData(BIMConnectorShapeEnum.kBIMConnectorShapeHexagonal, "200 mm", "", "")]
        [InlineData(BIMConnectorShapeEnum.kBIMConnectorShapeOctagonal, "", "300 mm", "400 mm")]
        [InlineData(BIMConnectorShapeEnum.kBIMConnectorShapeRound, "200 mm", "", "")]
        public void CreateConnector_ReadsDuctSizesByShape(BIMConnectorShapeEnum shape, string diameter, string height, string width)
        {
            // The definition always sets all three size parameters. Any empty value in the result
            // therefore comes from the shape rule, not from a missing input.
            BIMDuctConnectorDefinition definition = new BIMDuctConnectorDefinition
            {
                ConnectorShape = shape,
                Origin = new Point(),
                Diameter = Param("200 mm"),
                Height = Param("300 mm"),
                Width = Param("400 mm")
            };

            CoreBIM.BIMDuctConnector duct = (CoreBIM.BIMDuctConnector)BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType, definition));

            // For example, the octagonal row expects ("", "300 mm", "400 mm"), and the Diameter
            // parameter is ignored.
            Assert.Equal((diameter, height, width), (duct.Diameter, duct.Height, duct.Width));
        }

        /// <summary>
        /// Width here is the plain double 100.0, not a Parameter, while Height is a Parameter.
        /// </summary>
        [Fact]
        public void CreateConnector_MapsCableTrayAndReadsOnlyParameters()
        {
            BIMCableTrayConnectorDefinition definition = new BIMCableTrayConnectorDefinition
            {
                ConnectionType = BIMCableTrayConnectionTypeEnum.kBIMCableTrayConnectionTypeEnum,
                ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeOctagonal,
                Origin = new Point { X = -4 },
                Height = Param("50 mm"),
                Width = 100.0
            };

            // Origin sets only X to -4. The assertion shows the sign carries through to
            // ConnectorPosition.
            CoreBIM.BIMCableTrayConnector tray = Assert.IsType<CoreBIM.BIMCableTrayConnector>(BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMCableTrayConnectorDefType, definition)));

            Assert.Equal(CoreBIM.BIMCableTrayConnectionTypeEnum.ecBimCableTrayConnect, tray.ConnectionType);
            Assert.Equal(CoreBIM.BIMConnectorShapeEnum.ecBimConnShapeOctagonal, tray.ConnectorShape);
            Assert.Equal(-4, tray.ConnectorPosition.X);
            Assert.Equal("50 mm", tray.Height);
            // Only the Parameter-typed Height is copied ("50 mm"). The numeric Width gives an
            // empty string.
            Assert.Equal(string.Empty, tray.Width);
        }

        /// <summary>
        /// A conduit connector takes its size from a single Diameter parameter, here "20 mm".
        /// </summary>
        [Fact]
        public void CreateConnector_MapsConduit()
        {
            BIMConduitConnectorDefinition definition = new BIMConduitConnectorDefinition
            {
                ConnectionType = BIMConduitConnectionTypeEnum.kBIMConduitConnectionTypeJunctionBox,
                ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeHexagonal,
                Origin = new Point(),
                Diameter = Param("20 mm")
            };

            CoreBIM.BIMConduitConnector conduit = Assert.IsType<CoreBIM.BIMConduitConnector>(BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMConduitConnectorDefType, definition)));

            Assert.Equal(CoreBIM.BIMConduitConnectionTypeEnum.ecBimConduitConnectionTypeJunctionBox, conduit.ConnectionType);
            Assert.Equal(CoreBIM.BIMConnectorShapeEnum.ecBimConnShapeHexagonal, conduit.ConnectorShape);
            Assert.Equal("20 mm", conduit.Diameter);
        }

        /// <summary>
        /// Fills every electrical field. The integer loads, poles and voltage are expected to
        /// arrive as the same numbers on the core connector.
        /// </summary>
        [Fact]
        public void CreateConnector_MapsEveryElectricalValue()
        {
            BIMElectricalConnectorDefinition definition = new BIMElectricalConnectorDefinition
            {
                Description = "Motor feed",
                SystemType = BIMElectricalSystemTypeEnum.kBIMElecSysTypeThreePhaseLine4,
                ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRound,
                Origin = new Point { Z = 7 },
                ApparentLoad = 900,
                ApparentLoadPhase1 = 300,
                ApparentLoadPhase2 = 310,
                ApparentLoadPhase3 = 290,
                HasMotor = true,
                LoadClassification = "Power",
                NumberOfPoles = 3,
                PowerFactor = 0.9,
                PowerFactorState = BIMElectricalPowerFactorStateEnum.kBIMElecPFTypeLeading,
                Voltage = 400
            };

            CoreBIM.BIMElectricalConnector electrical = Assert.IsType<CoreBIM.BIMElectricalConnector>(BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMElectricalConnectorDefType, definition)));

            Assert.Equal("Motor feed", electrical.Description);
            Assert.Equal(CoreBIM.BIMElectricalSystemTypeEnum.ecBimElecSysThreePhaseLine4, electrical.SystemType);
            Assert.Equal(7, electrical.ConnectorPosition.Z);
            // The loads 900, 300, 310 and 290 are compared as doubles, so each must be copied
            // without rounding.
            Assert.Equal((900.0, 300.0, 310.0, 290.0), (electrical.ApparentLoad, electrical.ApparentLoadPhase1,
                electrical.ApparentLoadPhase2, electrical.ApparentLoadPhase3));
            Assert.True(electrical.HasMotor);
            Assert.Equal("Power", electrical.LoadClassification);
            Assert.Equal(3, electrical.NumberOfPoles);
            Assert.Equal(0.9, electrical.PowerFactor);
            Assert.Equal(CoreBIM.BIMElectricalPowerFactorStateEnum.ecBimElecPFLeading, electrical.PowerFactorState);
            Assert.Equal(400, electrical.Voltage);
        }

        /// <summary>
        /// Each enum property receives the integer 99 by casting. The assertions expect each one to
        /// fall back to a fixed default core member instead of throwing.
        /// </summary>
        [Fact]
        public void CreateConnector_FallsBackToDefaultsForUnknownValues()
        {
            // Besides Origin, only the enum properties are set. The test covers just the fallback
            // in each enum mapping.
            BIMDuctConnectorDefinition ductDefinition = new BIMDuctConnectorDefinition
            {
                ConnectionType = (BIMDuctConnectionTypeEnum)99,
                ConnectorShape = (BIMConnectorShapeEnum)99,
                Origin = new Point(),
                SystemType = (BIMDuctSystemTypeEnum)99,
                FlowConfiguration = (BIMDuctFlowConfigurationEnum)99,
                FlowDirection = (BIMFlowDirectionEnum)99,
                LossMethod = (BIMDuctLossMethodEnum)99
            };
            // A cable tray definition is included because its connection-type mapping has its own
            // default, separate from the duct one.
            BIMCableTrayConnectorDefinition trayDefinition = new BIMCableTrayConnectorDefinition
            {
                ConnectionType = (BIMCableTrayConnectionTypeEnum)99,
                Origin = new Point()
            };

            CoreBIM.BIMDuctConnector duct = (CoreBIM.BIMDuctConnector)BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType, ductDefinition));
            CoreBIM.BIMCableTrayConnector tray = (CoreBIM.BIMCableTrayConnector)BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMCableTrayConnectorDefType, trayDefinition));

            // The fallbacks are share for connection type, round for shape, other for system type,
            // disconnected for flow configuration, not defined for direction, and static pressure
            // for loss method.
            Assert.Equal(CoreBIM.BIMDuctConnectionTypeEnum.ecBimTypeShare, duct.ConnectionType);
            Assert.Equal(CoreBIM.BIMConnectorShapeEnum.ecBimConnShapeRound, duct.ConnectorShape);
            Assert.Equal(CoreBIM.BIMDuctSystemTypeEnum.ecBimDuctOther, duct.SystemType);
            Assert.Equal(CoreBIM.BIMDuctFlowConfigurationEnum.ecBimDuctDisconnected, duct.FlowConfiguration);
            Assert.Equal(CoreBIM.BIMFlowDirectionEnum.ecBimDirectionTypeNotDefined, duct.FlowDirection);
            Assert.Equal(CoreBIM.BIMDuctLossMethodEnum.ecBimDuctLossMethodStaticPressure, duct.LossMethod);
            // An unmapped cable tray connection type falls back to slot.
            Assert.Equal(CoreBIM.BIMCableTrayConnectionTypeEnum.ecBimCableTraySlot, tray.ConnectionType);
        }

        /// <summary>
        /// CreateConnector does not throw on null input or an unknown type. It returns null, and
        /// callers must check for that.
        /// </summary>
        [Fact]
        public void CreateConnector_ReturnsNullForNullOrUnknownTypeAndOnlyTheNameForAnotherDefinition()
        {
            Assert.Null(BIMConnectorUtilities.CreateConnector(null));
            // An unknown definition type yields null even though a valid pipe definition is
            // attached.
            Assert.Null(BIMConnectorUtilities.CreateConnector(
                Connector((BIMConnectorDefinitionTypeEnum)99, new BIMPipeConnectorDefinition())));

            // The type says pipe but the definition object is a duct definition. A
            // BIMPipeConnector is still created, because the connector class follows the type,
            // while the values are read only when the definition's class matches.
            CoreBIM.BIMPipeConnector pipe = Assert.IsType<CoreBIM.BIMPipeConnector>(BIMConnectorUtilities.CreateConnector(
                Connector(BIMConnectorDefinitionTypeEnum.kBIMPipeConnectorDefType, new BIMDuctConnectorDefinition { Description = "Duct" })));
            Assert.Equal("C1", pipe.Name);
            // The duct definition's Description "Duct" is not copied, so Description and Diameter
            // stay null. In the duct tests, sizes that were not read are empty strings, not null.
            Assert.Null(pipe.Description);
            Assert.Null(pipe.Diameter);
        }

        /// <summary>
        /// Uses a description containing &amp; and &lt; and fractional values. These check XML
        /// escaping and number formatting in the same output.
        /// </summary>
        [Fact]
        public void CreateConnectorXMLString_WritesEveryPipeValueEscapedAndCultureInvariant()
        {
            BIMPipeConnectorDefinition definition = new BIMPipeConnectorDefinition
            {
                Description = "Hot & <cold>",
                ConnectionType = BIMPipeConnectionTypeEnum.kBIMPipeConnectionTypeValve,
                ConnectorShape = BIMConnectorShapeEnum.kBIMConnectorShapeRound,
                Origin = new Point { X = 1.5, Y = -2, Z = 3 },
                SystemType = BIMPipeSystemTypeEnum.kBIMPipeSystemTypeDomesticHotWater,
                AllowSlopeAdjustment = true,
                FlowConfiguration = BIMPipeFlowConfigurationEnum.kBIMPipeFlowConfigurationSystemPreset,
                FlowDirection = BIMFlowDirectionEnum.kBIMFlowDirectionTypeIn,
                FlowValue = 2.5,
                LossMethod = BIMPipeLossMethodEnum.kBIMPipeLossMethodStaticPressure,
                LossValue = 0.125,
                Diameter = Param("25 mm"),
                NominalDiameter = Param("DN25")
            };
            // Saves the current culture so the finally block can restore it even if the call
            // throws. This keeps the change from leaking into other tests on the thread.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // German formatting uses a comma as the decimal separator. With it, 1.5 would appear
            // as "1,5" if the method formatted numbers with the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            string xml;
            try
            {
                xml = BIMConnectorUtilities.CreateConnectorXMLString(
                    Connector(BIMConnectorDefinitionTypeEnum.kBIMPipeConnectorDefType, definition));
            }
            finally
            {
                // Restores the saved culture before any assertion runs, so a failing assertion
                // cannot leave de-DE in place.
                CultureInfo.CurrentCulture = culture;
            }

            // XElement.Parse throws on malformed XML. Parsing alone shows that the & and < in the
            // description were escaped.
            XElement element = XElement.Parse(xml);
            Assert.Equal("BIMPipeConnector", element.Name.LocalName);
            Assert.Equal("C1", (string)element.Element("Name"));
            // Reading the element decodes the escapes again, so the text must equal the original
            // description exactly.
            Assert.Equal("Hot & <cold>", (string)element.Element("Description"));
            Assert.Equal("ecBimPipeTypeValve", (string)element.Element("ConnectionType"));
            Assert.Equal("ecBimConnShapeRound", (string)element.Element("ConnectorShape"));
            XElement position = element.Element("ConnectorPosition");
            // The position is written as X, Y and Z attributes of one element, not as child
            // elements. The values must be "1.5", "-2" and "3", so whole numbers have no trailing
            // ".0".
            Assert.Equal(("1.5", "-2", "3"), ((string)position.Attribute("X"), (string)position.Attribute("Y"), (string)position.Attribute("Z")));
            Assert.Equal("ecBimPipeDomesticHotWater", (string)element.Element("SystemType"));
            // The boolean is written in lower case, "true", as XML expects.
            Assert.Equal("true", (string)element.Element("AllowSlopeAdjustment"));
            Assert.Equal("ecBimPipeSystemPreset", (string)element.Element("FlowConfiguration"));
            Assert.Equal("ecBimDirectionTypeIn", (string)element.Element("FlowDirection"));
            Assert.Equal("2.5", (string)element.Element("FlowValue"));
            Assert.Equal("ecBimPipeLossMethodStaticPressure", (string)element.Element("LossMethod"));
            Assert.Equal("0.125", (string)element.Element("LossValue"));
            Assert.Equal("25 mm", (string)element.Element("Diameter"));
            Assert.Equal("DN25", (string)element.Element("NominalDiameter"));
        }

        /// <summary>
        /// No Diameter parameter is set on the conduit definition. The element is still written,
        /// with empty text.
        /// </summary>
        [Fact]
        public void CreateConnectorXMLString_ReturnsEmptyForNullAndWritesEmptyValuesAsEmpty()
        {
            string xml = BIMConnectorUtilities.CreateConnectorXMLString(Connector(
                BIMConnectorDefinitionTypeEnum.kBIMConduitConnectorDefType, new BIMConduitConnectorDefinition { Origin = new Point() }));

            // Casting an element to string gives null only when the element is missing. An empty
            // string here means the Diameter element is present but empty.
            Assert.Equal(string.Empty, (string)XElement.Parse(xml).Element("Diameter"));
            // Null input gives an empty string, not null and not an exception.
            Assert.Equal(string.Empty, BIMConnectorUtilities.CreateConnectorXMLString(null));
        }

        /// <summary>
        /// The geometry list starts with a plain object and a FaceProxy that has no occurrence.
        /// Both are passed over. The EdgeProxy is the first proxy that has one.
        /// </summary>
        [Fact]
        public void GetComponentOccurrence_WalksUpFromTheFirstProxyToTheTopLevelOccurrence()
        {
            ComponentOccurrence top = new ComponentOccurrence { Name = "Line:1" };
            ComponentOccurrence part = new ComponentOccurrence
            {
                Name = "Pump:1",
                ParentOccurrence = new ComponentOccurrence { Name = "Skid:1", ParentOccurrence = top }
            };
            // The last FaceProxy also has an occurrence. Because the expected result is top, the
            // search stops at the first match instead of continuing through the list.
            BIMConnector connector = Connector(BIMConnectorDefinitionTypeEnum.kBIMPipeConnectorDefType, new BIMPipeConnectorDefinition
            {
                Geometry = new object[]
                {
                    new object(),
                    new FaceProxy(),
                    new EdgeProxy { ContainingOccurrence = part },
                    new FaceProxy { ContainingOccurrence = new ComponentOccurrence() }
                }
            });

            // From the matched occurrence, Pump:1, the method follows ParentOccurrence through
            // Skid:1 to Line:1. Line:1 has no parent, so Line:1 is returned.
            Assert.Same(top, BIMConnectorUtilities.GetComponentOccurrenceFromBIMConnector(connector));
        }

        /// <summary>
        /// Each of the eight proxy classes must be recognized. An occurrence with no parent is
        /// returned as it is.
        /// </summary>
        [Theory]
        [InlineData(typeof(FaceProxy))]
        [InlineData(typeof(EdgeProxy))]
        [InlineData(typeof(SketchLineProxy))]
        [InlineData(typeof(SketchCircleProxy))]
        [InlineData(typeof(SketchArcProxy))]
        [InlineData(typeof(SketchEllipseProxy))]
        [InlineData(typeof(SketchEllipticalArcProxy))]
        [InlineData(typeof(SketchSplineProxy))]
        public void GetComponentOccurrence_ReadsEachKindOfGeometry(Type proxyType)
        {
            ComponentOccurrence occurrence = new ComponentOccurrence();
            // The cast to GeometryProxy lets one body set ContainingOccurrence on every proxy
            // type. CreateInstance needs a public parameterless constructor on each type.
            GeometryProxy proxy = (GeometryProxy)Activator.CreateInstance(proxyType);
            proxy.ContainingOccurrence = occurrence;
            BIMConnector connector = Connector(BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType,
                new BIMDuctConnectorDefinition { Geometry = new object[] { proxy } });

            Assert.Same(occurrence, BIMConnectorUtilities.GetComponentOccurrenceFromBIMConnector(connector));
        }

        /// <summary>
        /// Geometry with no proxy that has an occurrence gives null. A null connector is an
        /// argument error, unlike CreateConnector, which returns null.
        /// </summary>
        [Fact]
        public void GetComponentOccurrence_ReturnsNullWithoutProxiesAndThrowsForNull()
        {
            BIMConnector connector = Connector(BIMConnectorDefinitionTypeEnum.kBIMDuctConnectorDefType,
                new BIMDuctConnectorDefinition { Geometry = new object[] { new object(), new SketchLineProxy() } });

            // The SketchLineProxy has no ContainingOccurrence, so it does not count as a match and
            // nothing is found.
            Assert.Null(BIMConnectorUtilities.GetComponentOccurrenceFromBIMConnector(connector));
            // The null connector must be rejected with ArgumentNullException before any geometry
            // is read.
            Assert.Throws<ArgumentNullException>(() => BIMConnectorUtilities.GetComponentOccurrenceFromBIMConnector(null));
        }
    }
}
