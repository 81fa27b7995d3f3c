/*
 * Defines the axle 1 payload reading as a plain, non-extended CanLog value. Add registers one
 * handler that uses the base pipeline to read five decimal characters after the " K" tag, and the
 * constructor makes it report only when the threshold check fires.
 */
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Modules.CanLogModule;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues
{
    /// <summary>
    /// Reports axle 1 payload in kg, found after the " K" tag in the stream.
    /// </summary>
    [LocalizByResource("Axle1PayloadCanLogValue")]
    public class Axle1PayloadCanLogValue : CanLogNumberValue
    {
        #region Properties/Info/Description/Caption (VISIBLE) 

        public override string DividerDescription
        {
            get { return "kg"; }
        }
        #endregion


        #region Internal calculated properties 

        internal override CanLogEventTypes CanLogEventType
        {
            get { return CanLogEventTypes.Axis1Payload; }
        }

        internal override CanLogEventExtendedTypes CanLogExtededEventType
        {
            // The extended type is never used because the event type is not ExtendedValue, so
            // SaveToMask and CompareTo work from Axis1Payload alone.
            get { return default(CanLogEventExtendedTypes); }
        }
        #endregion


        #region Constructor

        public Axle1PayloadCanLogValue()
        {
            m_divider = CanLogCapacityDivider.XXX00;
            // Sets the default to report only when the payload is greater than 9000, the limit for
            // the first axle.
            Threshold = 9000;
            ThresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            // Trigger goes through the validating setter. The base GetSupportedTriggers allows
            // ByValueThreshold, and AddParser then runs the pool handler named
            // "Axis1PayloadThreshold".
            Trigger = SendTrigger.ByValueThreshold;
        }
        #endregion


        #region Methods/Functions (PRIVATE AND INTERNAL)

        internal override SwiftElHandler Add(ICollection<SwiftElContainer> collection)
        {
            var axlePayloadFlagsHandler = new SwiftElHandler { Name = "Axle1PayloadHandler" };
            collection.Add(axlePayloadFlagsHandler);
            // An offset of 0 adds no skip step.
            AddParser(axlePayloadFlagsHandler, " K", GALVETIX.Swift.EL.Enums.TPackAlgorithm.Dec_5Char, 0);
            return axlePayloadFlagsHandler;
        }
        #endregion
    }
}
