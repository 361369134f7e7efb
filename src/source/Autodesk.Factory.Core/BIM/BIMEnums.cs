namespace Autodesk.Factory.Core.BIM
{
    /// <summary>
    /// The shapes of a connector.
    /// </summary>
    public enum BIMConnectorShapeEnum
    {
        ecBimConnShapeHexagonal,
        ecBimConnShapeOctagonal,
        ecBimConnShapeRectangular,
        ecBimConnShapeRound
    }

    /// <summary>
    /// The connection types of a cable tray connector.
    /// </summary>
    public enum BIMCableTrayConnectionTypeEnum
    {
        ecBimCableTrayConnect,
        ecBimCableTraySlot
    }

    /// <summary>
    /// The connection types of a conduit connector.
    /// </summary>
    public enum BIMConduitConnectionTypeEnum
    {
        ecBimConduitConnectionTypeFitting,
        ecBimConduitConnectionTypeFixture,
        ecBimConduitConnectionTypeOutlet,
        ecBimConduitConnectionTypeJunctionBox,
        ecBimConduitConnectionTypeOther
    }

    /// <summary>
    /// The connection types of a duct connector.
    /// </summary>
    public enum BIMDuctConnectionTypeEnum
    {
        ecBimTypeEnd,
        ecBimTypeFitting,
        ecBimTypeFixture,
        ecBimTypeOther,
        ecBimTypeOutlet,
        ecBimTypeReceptacle,
        ecBimTypeSlot,
        ecBimTypeRun,
        ecBimTypeShare,
        ecBimTypeTransition
    }

    /// <summary>
    /// The system types of a duct connector.
    /// </summary>
    public enum BIMDuctSystemTypeEnum
    {
        ecBimDuctSupply,
        ecBimDuctReturn,
        ecBimDuctExhaust,
        ecBimDuctRace,
        ecBimDuctOther
    }

    /// <summary>
    /// The flow configurations of a duct connector.
    /// </summary>
    public enum BIMDuctFlowConfigurationEnum
    {
        ecBimDuctPreset,
        ecBimDuctCalculated,
        ecBimDuctDisconnected
    }

    /// <summary>
    /// The flow directions of a duct or pipe connector.
    /// </summary>
    public enum BIMFlowDirectionEnum
    {
        ecBimDirectionTypeNotDefined,
        ecBimDirectionTypeIn,
        ecBimDirectionTypeOut
    }

    /// <summary>
    /// The loss methods of a duct connector.
    /// </summary>
    public enum BIMDuctLossMethodEnum
    {
        ecBimDuctLossMethodTotalPressure,
        ecBimDuctLossMethodStaticPressure,
        ecBimDuctLossMethodLoss
    }

    /// <summary>
    /// The system types of an electrical connector.
    /// </summary>
    public enum BIMElectricalSystemTypeEnum
    {
        ecBimElecSysLineToGround,
        ecBimElecSysLineToLine,
        ecBimElecSysDeltaSystem,
        ecBimElecSysSingleWyeSystemLine3,
        ecBimElecSysWyeSystem,
        ecBimElecSysTwoPhase,
        ecBimElecSysThreePhaseLine4,
        ecBimElecSysThreePhaseLine5,
        ecBimElecSysSingleSystem
    }

    /// <summary>
    /// The power factor states of an electrical connector.
    /// </summary>
    public enum BIMElectricalPowerFactorStateEnum
    {
        ecBimElecPFLeading,
        ecBimElecPFLagging
    }

    /// <summary>
    /// The connection types of a pipe connector.
    /// </summary>
    public enum BIMPipeConnectionTypeEnum
    {
        ecBimPipeTypeEnd,
        ecBimPipeTypeFitting,
        ecBimPipeTypeFixture,
        ecBimPipeTypeOutlet,
        ecBimPipeTypeReceptacle,
        ecBimPipeTypeInlet,
        ecBimPipeTypeJunction,
        ecBimPipeTypeSlot,
        ecBimPipeTypeRun,
        ecBimPipeTypeShare,
        ecBimPipeTypeValve,
        ecBimPipeTypeTemporaryClosePort,
        ecBimPipeTypeTransition,
        ecBimPipeTypeCap,
        ecBimPipeTypeOther
    }

    /// <summary>
    /// The system types of a pipe connector.
    /// </summary>
    public enum BIMPipeSystemTypeEnum
    {
        ecBimPipeSupply,
        ecBimPipeReturn,
        ecBimPipeReturnAndSupply,
        ecBimPipeDomesticHotWater,
        ecBimPipeDomesticColdWater,
        ecBimPipeFireProtection,
        ecBimPipeVent,
        ecBimPipeWaste,
        ecBimPipeStormWater,
        ecBimPipeSanitaryWaste,
        ecBimPipeOther
    }

    /// <summary>
    /// The flow configurations of a pipe connector.
    /// </summary>
    public enum BIMPipeFlowConfigurationEnum
    {
        ecBimPipeCalculated,
        ecBimPipeDisconnected,
        ecBimPipePreset,
        ecBimPipeSystemPreset
    }

    /// <summary>
    /// The loss methods of a pipe connector.
    /// </summary>
    public enum BIMPipeLossMethodEnum
    {
        ecBimPipeLossMethodTotalPressure,
        ecBimPipeLossMethodStaticPressure,
        ecBimPipeLossMethodLoss
    }
}
