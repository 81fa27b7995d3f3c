/*
 * Renders a received user-event message into a handler that starts the module's action.
 * IncludeInternal first includes Action. It then builds a handler whose condition matches the
 * message type in Event and, depending on that type, adds equality checks of the global event
 * parameters against Parameter1 and Parameter2. The handler goes into
 * cfg.SwiftElReceivedEventMsgHandlers, Action is started from it and the module's own conditions
 * are included last. All three properties are XML attributes whose setters notify only on change.
 */
#region Using

using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

#endregion

namespace GALVETIX.Swift.EL.Modules.UserEvents
{
    [XmlType(UserEvent)]
    public class SwiftElUserEventModule : SwiftElEventModule
    {
        public const string UserEvent = "UserEvent";

        #region Attributes

        /// <summary>
        /// Without an Event attribute in XML this keeps the enum's default value. IncludeInternal
        /// throws if that value has no case in its switch.
        /// </summary>
        private SwiftElConditionReceivedEventMsg.TReceivedEvent m_event;
        [XmlIgnore]
        public override string TypeName
        {
            get { return UserEvent; }
        }

        [XmlAttribute]
        public SwiftElConditionReceivedEventMsg.TReceivedEvent Event
        {
            get { return m_event; }
            set
            {
                if (m_event == value) return;
                m_event = value;
                OnPropertyChanged(nameof(Event));
            }
        }

        /// <summary>
        /// Parameter1 is compared only for the WParam and W2Param events, and Parameter2 only for
        /// the W2Param events. Both default to 0.
        /// </summary>
        private uint m_parameter1;
        [XmlAttribute]
        public uint Parameter1
        {
            get { return m_parameter1; }
            set
            {
                if (m_parameter1 == value) return;
                m_parameter1 = value;
                OnPropertyChanged(nameof(Parameter1));
            }
        }

        private uint m_parameter2;
        [XmlAttribute]
        public uint Parameter2
        {
            get { return m_parameter2; }
            set
            {
                if (m_parameter2 == value) return;
                m_parameter2 = value;
                OnPropertyChanged(nameof(Parameter2));
            }
        }
        #endregion

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Action is included into cfg before the handler is built and before Event is checked
            // by the switch below.
            Action.IncludeInternal(cfg);

            var handler = new SwiftElHandler
            {
                Name = CresteStrongName("Handler"),
                SwiftConditions =
                {
                    new SwiftElConditionReceivedEventMsg
                        {
                            Operation =
                                SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                            Message = Event
                        }
                }
            };

            // Adds extra conditions by event type. Example: Event = UserEventWParam2 with
            // Parameter1 = 7 gives two conditions, the message-type match and EventParam1 == 7. A
            // TUserEventW2Param event with Parameter1 = 7 and Parameter2 = 9 adds both EventParam1
            // == 7 and EventParam2 == 9.
            switch (m_event)
            {
                // Plain user events and VarLenDebugData are matched by message type alone, and
                // both parameters are ignored.
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEvent1:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEvent2:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEvent3:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEvent4:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.VarLenDebugData:
                    break;
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEventWParam1:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEventWParam2:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEventWParam3:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.UserEventWParam4:
                    handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElParam { Variable = GlobalVariable.TGlobalVariable.EventParam1 },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new SwiftElParam { ParamValue = Parameter1 }
                    });
                    break;
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param1:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param2:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param3:
                case SwiftElConditionReceivedEventMsg.TReceivedEvent.TUserEventW2Param4:
                    handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElParam { Variable = GlobalVariable.TGlobalVariable.EventParam1 },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new SwiftElParam { ParamValue = Parameter1 }
                    });
                    handler.SwiftConditions.Add(new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElParam { Variable = GlobalVariable.TGlobalVariable.EventParam2 },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new SwiftElParam { ParamValue = Parameter2 }
                    });
                    break;
                // Any other value throws InvalidPropertyRenderException naming Event, after Action
                // has already been included into cfg.
                default:
                    throw new InvalidPropertyRenderException(this, nameof(Event), $"Value = {m_event}");
            }
            // The handler is registered before Action.Start and IncludeConditions receive it, the
            // same order as in the telemetry event module.
            cfg.SwiftElReceivedEventMsgHandlers.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
