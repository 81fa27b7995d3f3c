using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    /// <summary>
    /// Event raised when a radio status broadcast reports the given call state.
    /// </summary>
    [XmlType("CallStatus")]
    public class SwiftElCallStatusModule : SwiftElEventModule, IEnableDebugOutput
    {
        public const string CallStatus = nameof(CallStatus);

        private MototrboCallStates m_state;

        [XmlIgnore]
        public override string TypeName => CallStatus;

        [XmlAttribute]
        public MototrboCallStates State
        {
            get { return m_state; }
            set
            {
                m_state = value;
                OnPropertyChanged("State");
            }
        }

        /// <summary>
        /// The rule editor's name for the state: SwiftCallStates' codes are the radio's call
        /// state codes (1 decoded/incoming, 3 ended, 4 initiated/outgoing).
        /// </summary>
        [XmlIgnore]
        public SwiftCallStates CallState
        {
            get { return (SwiftCallStates)m_state; }
            set { State = (MototrboCallStates)value; }
        }

        /// <summary>
        /// Kind of call; its codes are the radio's call type codes. Any adds no condition.
        /// </summary>
        [XmlAttribute]
        public RadioTargets AddressType { get; set; } = RadioTargets.Any;

        /// <summary>
        /// Radio id (Radio) or group id (Group) range of the call; other kinds ignore it.
        /// </summary>
        public SwiftElRange<uint> Address { get; set; } = new SwiftElRange<uint>();

        [XmlAttribute]
        public bool EnableDebugOutput { get; set; }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (cfg == null)
                throw new ArgumentNullException(nameof(cfg));

            Action.IncludeInternal(cfg);
            var handler = new SwiftElHandler
            {
                Name = CresteStrongName("Handler"),
                SwiftConditions = { new SwiftElConditionCallStateBrdcst { State = m_state } }
            };
            if (AddressType != RadioTargets.Any)
            {
                handler.SwiftConditions.Add(new SwiftElConditionCallTypeBrdcst { Type = (MototrboCallTypes)AddressType });
            }
            if ((AddressType == RadioTargets.Radio || AddressType == RadioTargets.Group) && !Address.IsAny())
            {
                var variable = AddressType == RadioTargets.Radio ? TGlobalVariable.CallRadioAddress : TGlobalVariable.CallGroup;
                handler.SwiftConditions.Add(new SwiftElConditionLogical { FirstOperand = variable, Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual, SecondOperand = Address.MinValue });
                handler.SwiftConditions.Add(new SwiftElConditionLogical { FirstOperand = variable, Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual, SecondOperand = Address.MaxValue });
            }
            cfg.RadioStatusBrdcstHandlers.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
