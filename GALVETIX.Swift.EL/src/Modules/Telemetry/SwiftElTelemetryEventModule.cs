/*
 * Turns a pin change on one input pin into a handler that starts the module's action.
 * IncludeInternal builds the pin condition chosen by Condition and attaches Pin to it. It then
 * registers the handler in cfg.SwiftPinsHandlers, includes Action, starts Action from that handler
 * and includes the module's own conditions last. Condition and Pin are XML attributes whose
 * setters raise OnPropertyChanged only when the value changes.
 */
#region Using

using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.PinsConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;

#endregion

namespace GALVETIX.Swift.EL.Modules.Telemetry
{
    [XmlType(TelemetryEvent)]
    public class SwiftElTelemetryEventModule : SwiftElEventModule
    {
        public const string TelemetryEvent = "TelemetryEvent";
        [XmlIgnore]
        public override string TypeName
        {
            get { return TelemetryEvent; }
        }
        /// <summary>
        /// A module read from XML without a Condition attribute keeps this default, so it renders
        /// as SwiftElConditionPinsSwitch.
        /// </summary>
        private PinsConditions m_condition = PinsConditions.PinsSwitchCondition;
        [XmlAttribute]
        public PinsConditions Condition
        {
            get { return m_condition; }
            set
            {
                if (m_condition == value) return;
                m_condition = value;
                OnPropertyChanged(nameof(Condition));
            }
        }
        private SwiftInputPins m_pin = SwiftInputPins.Pin1;
        [XmlAttribute]
        public SwiftInputPins Pin
        {
            get { return m_pin; }
            set
            {
                if (m_pin == value) return;
                m_pin = value;
                OnPropertyChanged(nameof(Pin));
            }
        }
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {

            var handler = new SwiftElHandler
            {
                Name = CresteStrongName("Handler")
            };

            SwiftElConditionPins condition;
            // Only the three known conditions map to a class. Any other enum value, such as an
            // out-of-range cast integer, throws InvalidPropertyRenderException naming Condition
            // before anything is added to cfg.
            switch (m_condition)
            {
                case PinsConditions.PinsTurnOnCondition:
                    condition = new SwiftElConditionPinsTurnOn();
                    break;
                case PinsConditions.PinsTurnOffCondition:
                    condition = new SwiftElConditionPinsTurnOff();
                    break;
                case PinsConditions.PinsSwitchCondition:
                    condition = new SwiftElConditionPinsSwitch();
                    break;
                default:
                    throw new InvalidPropertyRenderException(this, nameof(Condition), $"Value = {m_condition}");
            }

            // Exactly one pin is watched. The same handler instance is registered in cfg and then
            // handed to Action.Start and IncludeConditions.
            condition.Pins.Add(m_pin);
            handler.SwiftConditions.Add(condition);
            cfg.SwiftPinsHandlers.Add(handler);

            Action.IncludeInternal(cfg);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
