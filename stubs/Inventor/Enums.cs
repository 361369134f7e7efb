// Stand-in for the BIM connector enumerations of Autodesk Inventor's API (the CAD host), holding the members this library reads.
namespace Inventor
{
    /// <summary>
    /// The kinds of BIM connector definition.
    /// </summary>
    public enum BIMConnectorDefinitionTypeEnum
    {
        kBIMCableTrayConnectorDefType,
        kBIMConduitConnectorDefType,
        kBIMDuctConnectorDefType,
        kBIMElectricalConnectorDefType,
        kBIMPipeConnectorDefType
    }

    /// <summary>
    /// The shapes of a BIM connector.
    /// </summary>
    public enum BIMConnectorShapeEnum
    {
        kBIMConnectorShapeHexagonal,
        kBIMConnectorShapeOctagonal,
        kBIMConnectorShapeRectangular,
        kBIMConnectorShapeRound
    }

    /// <summary>
    /// The connection types of a cable tray connector.
    /// </summary>
    public enum BIMCableTrayConnectionTypeEnum
    {
        kBIMCableTrayConnectionTypeEnum,
        kBIMCableTrayConnectionTypeSlot
    }

    /// <summary>
    /// The connection types of a conduit connector.
    /// </summary>
    public enum BIMConduitConnectionTypeEnum
    {
        kBIMConduitConnectionTypeFitting,
        kBIMConduitConnectionTypeFixture,
        kBIMConduitConnectionTypeOutlet,
        kBIMConduitConnectionTypeJunctionBox,
        kBIMConduitConnectionTypeOther
    }

    /// <summary>
    /// The connection types of a duct connector.
    /// </summary>
    public enum BIMDuctConnectionTypeEnum
    {
        kBIMDuctConnectionTypeEnd,
        kBIMDuctConnectionTypeFitting,
        kBIMDuctConnectionTypeFixture,
        kBIMDuctConnectionTypeOther,
        kBIMDuctConnectionTypeOutlet,
        kBIMDuctConnectionTypeReceptacle,
        kBIMDuctConnectionTypeSlot,
        kBIMDuctConnectionTypeRun,
        kBIMDuctConnectionTypeShare,
        kBIMDuctConnectionTypeTransition
    }

    /// <summary>
    /// The system types of a duct connector.
    /// </summary>
    public enum BIMDuctSystemTypeEnum
    {
        kBIMDuctSystemTypeSupply,
        kBIMDuctSystemTypeReturn,
        kBIMDuctSystemTypeExhaust,
        kBIMDuctSystemTypeRace,
        kBIMDuctSystemTypeOther
    }

    /// <summary>
    /// The flow configurations of a duct connector.
    /// </summary>
    public enum BIMDuctFlowConfigurationEnum
    {
        kBIMDuctFlowConfigurationPreset,
        kBIMDuctFlowConfigurationCalculated,
        kBIMDuctFlowConfigurationDisconnected
    }

    /// <summary>
    /// The flow directions of a duct or pipe connector.
    /// </summary>
    public enum BIMFlowDirectionEnum
    {
        kBIMFlowDirectionTypeNotDefined,
        kBIMFlowDirectionTypeIn,
        kBIMFlowDirectionTypeOut
    }

    /// <summary>
    /// The loss methods of a duct connector.
    /// </summary>
    public enum BIMDuctLossMethodEnum
    {
        kBIMDuctLossMethodTotalPressure,
        kBIMDuctLossMethodStaticPressure,
        kBIMDuctLossMethodLoss
    }

    /// <summary>
    /// The system types of an electrical connector.
    /// </summary>
    public enum BIMElectricalSystemTypeEnum
    {
        kBIMElecSysTypeLineToGround,
        kBIMElecSysTypeLineToLine,
        kBIMElecSysTypeDeltaSystem,
        kBIMElecSysTypeSingleWyeSystemLine3,
        kBIMElecSysTypeWyeSystem,
        kBIMElecSysTypeTwoPhase,
        kBIMElecSysTypeThreePhaseLine4,
        kBIMElecSysTypeThreePhaseLine5,
        kBIMElecSysTypeSingleSystem
    }

    /// <summary>
    /// The power factor states of an electrical connector.
    /// </summary>
    public enum BIMElectricalPowerFactorStateEnum
    {
        kBIMElecPFTypeLeading,
        kBIMElecPFTypeLagging
    }

    /// <summary>
    /// The connection types of a pipe connector.
    /// </summary>
    public enum BIMPipeConnectionTypeEnum
    {
        kBIMPipeConnectionTypeEnd,
        kBIMPipeConnectionTypeFitting,
        kBIMPipeConnectionTypeFixture,
        kBIMPipeConnectionTypeOutlet,
        kBIMPipeConnectionTypeReceptacle,
        kBIMPipeConnectionTypeInlet,
        kBIMPipeConnectionTypeJunction,
        kBIMPipeConnectionTypeSlot,
        kBIMPipeConnectionTypeRun,
        kBIMPipeConnectionTypeShare,
        kBIMPipeConnectionTypeValve,
        kBIMPipeConnectionTypeTemporaryClosePort,
        kBIMPipeConnectionTypeTransition,
        kBIMPipeConnectionTypeCap,
        kBIMPipeConnectionTypeOther
    }

    /// <summary>
    /// The system types of a pipe connector.
    /// </summary>
    public enum BIMPipeSystemTypeEnum
    {
        kBIMPipeSystemTypeSupply,
        kBIMPipeSystemTypeReturn,
        kBIMPipeSystemTypeReturnAndSupply,
        kBIMPipeSystemTypeDomesticHotWater,
        kBIMPipeSystemTypeDomesticColdWater,
        kBIMPipeSystemTypeFireProtection,
        kBIMPipeSystemTypeVent,
        kBIMPipeSystemTypeWaste,
        kBIMPipeSystemTypeStormWater,
        kBIMPipeSystemTypeSanitaryWaste,
        kBIMPipeSystemTypeOther
    }

    /// <summary>
    /// The flow configurations of a pipe connector.
    /// </summary>
    public enum BIMPipeFlowConfigurationEnum
    {
        kBIMPipeFlowConfigurationCalculated,
        kBIMPipeFlowConfigurationDisconnected,
        kBIMPipeFlowConfigurationPreset,
        kBIMPipeFlowConfigurationSystemPreset
    }

    /// <summary>
    /// The loss methods of a pipe connector.
    /// </summary>
    public enum BIMPipeLossMethodEnum
    {
        kBIMPipeLossMethodTotalPressure,
        kBIMPipeLossMethodStaticPressure,
        kBIMPipeLossMethodLoss
    }
}
