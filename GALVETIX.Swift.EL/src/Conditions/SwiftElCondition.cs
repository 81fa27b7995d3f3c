using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Conditions.PinsConditions;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;
using Resources = GALVETIX.Swift.EL.Properties.Resources;

namespace GALVETIX.Swift.EL.Conditions
{
    /// <summary>
    ///     Logical conditions
    /// </summary>
    [XmlInclude(typeof(SwiftElConditionInRadius))]
    [XmlInclude(typeof(SwiftElConditionOutRadius))]
    [XmlInclude(typeof(SwiftElConditionRegion))]
    [XmlInclude(typeof(SwiftElConditionExBeacon))]
    [XmlInclude(typeof(SwiftElConditionExPins))]
    [XmlInclude(typeof(SwiftElCndtnExChannelZoneState))]
    [XmlInclude(typeof(SwiftElConditionPinsOn))]
    [XmlInclude(typeof(SwiftElConditionPinsOff))]
    [XmlInclude(typeof(SwiftElConditionPinsTurnOn))]
    [XmlInclude(typeof(SwiftElConditionPinsTurnOff))]
    [XmlInclude(typeof(SwiftElConditionPinsSwitch))]
    [XmlInclude(typeof(SwiftElConditionCtsPin))]
    [XmlInclude(typeof(SwiftElConditionGlobalLogical))]
    [XmlInclude(typeof(SwiftElConditionLogicalTilt))]
    [XmlInclude(typeof(SwiftElConditionLogicalDataSource))]
    [XmlInclude(typeof(SwiftElConditionPhysicalUserInputButton))]
    [XmlInclude(typeof(SwiftElConditionPhysicalUserInputState))]
    [XmlInclude(typeof(SwiftElConditionUserGlobalFlagsBit))]
    [XmlInclude(typeof(SwiftElConditionMenuEntryID))]
    [XmlInclude(typeof(SwiftElConditionReasonOfEvent))]
    [XmlInclude(typeof(SwiftElConditionWifiStatusBrdcst))]
    [XmlInclude(typeof(SwiftElConditionCallStateBrdcst))]
    [XmlInclude(typeof(SwiftElConditionCallTypeBrdcst))]
    [XmlInclude(typeof(SwiftElConditionBatteryState))]
    [XmlInclude(typeof(SwiftElConditionReceivedEventMsg))]
    [XmlInclude(typeof(SwiftElConditionPeakAcceleration))]
    [XmlInclude(typeof(SwiftElConditionDeltaAcceleration))]
    [XmlInclude(typeof(SwiftElConditionOptionBoardFeatures))]
    [XmlInclude(typeof(SwiftElConditionResultOfTheHandler))]
    [XmlInclude(typeof(SwiftElConditionStateOfTheDeferredHandler))]
    [XmlInclude(typeof(SwiftElConditionRxDataHasString))]
    [XmlInclude(typeof(SwiftElConditionRxDataHasStringWAutoInc))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionLogical))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionLogicalGVar))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.LogicalConditions.SwiftElConditionLogicalMultiTaskState))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionCrossingBorderRegions))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionEnteringRegions))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionInPolygon))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionInRegions))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionLeavingRegions))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionOutPolygon))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.RegionConditions.SwiftElConditionOutRegions))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar.SwiftElConditionCrossingBorderRegionsGVar))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar.SwiftElConditionEnteringRegionsGVar))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar.SwiftElConditionInRegionsGVar))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar.SwiftElConditionLeavingRegionsGVar))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.SwiftRegionsConditionsGVar.SwiftElConditionOutRegionsGVar))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.TaskTimersConditions.SwiftElConditionAsyncTasksStarted))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.TaskTimersConditions.SwiftElConditionAsyncTasksStopped))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.TaskTimersConditions.SwiftElConditionAsyncTasksTimeOut))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.TaskTimersConditions.SwiftElConditionMultiTaskStarted))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Conditions.TaskTimersConditions.SwiftElConditionMultiTaskStopped))]
    public abstract class SwiftElCondition : SwiftElConfigurationItem
    {
        #region Enums

        /// <summary>
        ///     Identifiers for the condition
        /// </summary>
        public enum SwiftConditionID : byte
        {
            /// <summary>
            /// Zero is kept as an invalid placeholder; SwiftElConditionBase validation rejects it,
            /// so a condition never reaches the device with this ID.
            /// </summary>
            NullCondition = 0,
            
            #region Conditions for individual bytes in a Rx buffer

            // C00aaaaa where C=0(from RxData), aaaaa - =Find sub array in RxData
            /// <summary>
            ///     If there is data in the buffer specified string, there RxDataOffset set to the end of the line
            /// </summary>
            FindSubArrayInRxData = 0x01,
            // C00aaaaa where C=0(from RxData), aaaaa - =Find sub array in RxData
            /// <summary>
            ///     If there is data in the buffer specified string, there RxDataOffset set to the end of the line
            /// </summary>
            FindSubArrayInRxDataWAutoInc = 0x02,

            #endregion

            #region Conditions for regions

            /// <summary>
            /// The region IDs share one byte with every other condition and must stay below 0x80,
            /// because the high bit of the first rendered byte marks a condition that is not the
            /// last in the list.
            /// </summary>
            InRadius = 0x03,
            OutRadius = 0x04,

            InPolygon = 0x05,
            OutPolygon = 0x06,

            /// <summary>
            /// These values sit apart from the 0x03 to 0x06 block, so each ID has to be checked for
            /// clashes against every other region before a new one is added.
            /// </summary>
            InRegions = 0x40,
            OutRegions = 0x41,
            EnteringRegions = 0x42,
            LeavingRegions = 0x43,
            CrossingBorderRegions = 0x44,

            #endregion

            #region IO pins conditons

            /// <summary>
            ///     Check the state of the pin. If the pin number that you specify in the configuration is set to 1 - 
            ///     condition is executed, otherwise the transition to the next action list.
            /// </summary>
            PinsOnCondition = 0x45,

            /// <summary>
            ///     Check the state of the pin. If the pin number that you specify in the configuration is set to 0 - 
            ///     condition is executed, otherwise the transition to the next action list.
            /// </summary>
            PinsOffCondition = 0x46,

            /// <summary>
            ///     Checking an individual pin for the target (user-defined) state. If pin is not in the specified state - conditions are met.
            ///     If the pin is already in specified state - the condition is not met.
            /// </summary>
            PinsTurnOnCondition = 0x47,

            /// <summary>
            ///     Checking an individual pin for the target (user-defined) state. If pin is not in the specified state - conditions are met.
            ///     If the pin is already in specified state - the condition is not met.
            /// </summary>
            PinsTurnOffCondition = 0x48,

            /// <summary>
            ///     Condition that changes pin state from 0 to 1 and vice-verca. Conditions executed when pin is changed or
            ///     jumps to next condition when pin is not changed.
            /// </summary>
            PinsSwitchCondition = 0x49,

            #endregion

            #region CTS pin conditions

            #endregion

            #region Tasks

            /// <summary>
            /// If the task is started.
            /// </summary>
            AsyncTasksStartedCondition = 0x4a,

            /// <summary>
            /// If the task is stopped.
            /// </summary>
            AsyncTasksStoppedCondition = 0x4b,

            /// <summary>
            /// Asynchronous assignment timeout.
            /// </summary>
            AsyncTasksTimeOutCondition = 0x4c,

            /// <summary>
            /// If timer from task with index is started.
            /// </summary>
            MultiTaskTimersStartedCondition = 0x4d,

            /// <summary>
            /// If the timer from task with index is stopped.
            /// </summary>
            MultiTaskTimersStoppedCondition = 0x4e,

            /// <summary>
            /// Condition of "peak" signal of the accelerometer.
            /// </summary>
            PeakAccelerationCondition = 0x4F,

            /// <summary>
            /// Condition of "delta" signal of the accelerometer.
            /// </summary>
            DeltaAccelerationCondition = 0x50,

            #endregion

            #region Miscellaneous Conditions

            /// <summary>
            /// Every value in this enum must stay unique and fit in seven bits, since renderers OR
            /// 0x80 into the same byte as the continuation flag.
            /// </summary>
            OptionBoardFeaturesCondition = 0x51,

            #endregion

            #region Handler conditions with a flag calling the Execute Handler actions

            /// <summary>
            /// Handler is ready condition
            /// </summary>
            HandlerHasExecutedCondition = 0x10,

            /// <summary>
            /// Handler isn't ready condition
            /// </summary>
            HandlerHasNotExecutedCondition = 0x11,

            /// <summary>
            /// Execute handler condition without changing flag
            /// </summary>
            ExecuteHandler = 0x12,

            /// <summary>
            /// !!!Wasn't tested!!!
            /// Defferred handler ie at the specified time, is not created, but the project is executed.
            /// </summary>
            DeferredHandlerIsStarted = 0x13,

            /// <summary>
            /// !!!Wasn't tested!!!
            /// Gets the state of the handler. When stopped at the condition - 
            /// transition to the next condition that is used to stop the handler.
            /// </summary>
            DeferredHandlerIsNotStarted = 0x14,

            #endregion

            #region Logical conditions

            /// <summary>
            /// ==
            /// </summary>
            LogicalConditionEqual = 0x20,

            /// <summary>
            /// !=
            /// </summary>
            LogicalConditionNotEqual = 0x21,

            /// <summary>
            /// &gt;=
            /// </summary>
            LogicalConditionGreaterOrEqual = 0x22,

            /// <summary>
            /// &lt;=
            /// </summary>
            LogicalConditionLessOrEqual = 0x23,

            /// <summary>
            /// &gt;
            /// </summary>
            LogicalConditionGreater = 0x24,

            /// <summary>
            /// &lt;
            /// </summary>
            LogicalConditionLess = 0x25,

            /// <summary>
            /// &amp;&amp;
            /// </summary>
            LogicalConditionAnd = 0x26,

            /// <summary>
            /// And not
            /// </summary>
            LogicalConditionNotAnd = 0x27,

            /// <summary>
            /// ||
            /// </summary>
            LogicalConditionOr = 0x28,

            /// <summary>
            /// ||!
            /// </summary>
            LogicalConditionNotOr = 0x29,

            /// <summary>
            /// xor
            /// </summary>
            LogicalConditionXor = 0x2A,

            /// <summary>
            /// Xor not
            /// </summary>
            LogicalConditionNotXor = 0x2B,

            #endregion
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Rendering part. Used for binary serialization and data transfer for
        /// transfer settings.
        /// </summary>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <param name="islast">
        /// The islast.
        /// </param>
        public abstract void RenderParameters(Stream stream, bool islast);        

        #endregion
    }
}
