/*
 * Builds a telemetry event. Each successful Create adds a pin handler holding one trace-event
 * function for the InputPin event and attaches the given conditions to the pin handlers. Actions
 * are added only when there are any. Send chooses whether the trace event is only added to the
 * report or also transmitted. When the base checks fail, their status is returned unchanged.
 */
using System;
using System.ComponentModel;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions;
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;

namespace GALVETIX.Swift.EL.Objects.Decorator.Events
{
    [DisplayNameAttribute("Telemetry")]
    [XmlType(TypeName="DecoratorTelemetryEvent")]
    public class DecoratorTelemetryEvent : DecoratorEvents,IModels
    {
        private SwiftElConfiguration config;

        #region Параметры

        string _name = string.Empty;


        /// <summary>
        /// Имя  
        /// </summary>
        [DisplayName("Name")]
        [ReadOnly(true)]
        [XmlAttribute("Name")]
        [PropertyOrder("Name")]
        public string Name
        {
            get
            { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

       


        [XmlAttribute("Send")]
        bool _action;
        [DisplayName("Send")]
        [Category("Advanced")]
        [Description("Отправить данные.")]
        [PropertyOrder("Send")]
        public bool Send
        {
            get
            {
                return _action;
            }
            set
            {
                if (value != _action)
                {
                    _action = value;
                    // True selects AddToReportAndTransmit and false selects AddToReport; Control
                    // is set only here, so until Send changes, the trace event keeps the Control
                    // value from its initializer.
                    traceEvent.Control = _action == true ? TControl.AddToReportAndTransmit : TControl.AddToReport;
                    OnPropertyChanged("Send");
                }
            }
        }
        #endregion


        #region Функции


        /// <summary>
        /// Функция отправляет пакет
        /// </summary>
        SwiftElFuncTraceEvent traceEvent = new SwiftElFuncTraceEvent { Event = EL.Enums.SwiftEvents.TEvent.InputPin };


        #endregion

        #region IModels

        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            
               
                    var result = base.Create(_config, actions, conditions);

            if (result == ErrorStatus.None)
            {
                base.Create(_config, actions, conditions);
                config = _config;
                config.ConfigurationGuid = Guid.NewGuid();
                // The same traceEvent instance goes into every handler this method adds, so
                // repeated Create calls share one function object.
                config.SwiftPinsHandlers.Add(new SwiftElHandler { SwiftFuns = { traceEvent } });
                // Runs after the pin handler is added, so that handler is already in
                // SwiftPinsHandlers when conditions are attached.
                base.AddConditiones(config, conditions, "SwiftPinsHandlers");

                // With no actions, success is returned without calling AddActions.
                if (actions.Count > 0)
                {
                    return base.AddActions(config, actions, "SwiftPinsHandlers");
                }
                else
                {
                    return ErrorStatus.None;
                }
            }
            else
            {
                return result;
            }
        }




        #endregion


        #region Old
        /// <summary>
        /// Explicit IModels member that routes through Name, so the change notification still
        /// fires.
        /// </summary>
        void GALVETIX.Swift.EL.Objects.Decorator.IModels.Name(string name)
        {
            this.Name = name;
        }

        public string GetName()
        {
            return this.Name;
        }
        #endregion
    }
}
