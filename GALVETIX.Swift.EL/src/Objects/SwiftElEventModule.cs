/*
 * Base for the event entries of the device protocol. Each entry has a name, an enabled flag, start
 * conditions, and an Action timeline that holds its steps. Subclasses implement IncludeInternal
 * and use the IncludeConditions overloads. Those overloads turn the conditions into handlers in
 * the configuration's handler pool: one "Conditions" handler, plus one handler per condition that
 * the "Conditions" handler refers to by name. Setting Name keeps the Action's name equal to
 * StrongName, and setting Configuration passes the configuration on to Action. Static helpers find
 * every concrete subtype by reflection and create instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Bcon;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Modules.Telemetry;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Modules.UserEvents;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// Запись протокола поведения устройства.
    /// </summary>
    [XmlInclude(typeof(SwiftElStartOfDeviceEventModule))]
    [XmlInclude(typeof(SwiftElRegionControlModule))]
    [XmlInclude(typeof(SwiftElMandownModule))]
    [XmlInclude(typeof(SwiftElRolloverdetectModule))]
    [XmlInclude(typeof(SwiftElNomovementModule))]
    [XmlInclude(typeof(SwiftElCrashdetectModule))]
    [XmlInclude(typeof(SwiftElSpeedLimitModule))]
    [XmlInclude(typeof(SwiftElLoneworkerModule))]
    [XmlInclude(typeof(SwiftElWiFiStatusModule))]
    [XmlInclude(typeof(SwiftElButtonSatusModule))]
    [XmlInclude(typeof(SwiftElUserEventModule))]
    [XmlInclude(typeof(SwiftElBconEventModule))]
    [XmlInclude(typeof(SwiftElTelemetryEventModule))]
    [XmlInclude(typeof(SwiftElChannelSatusModule))]
    [XmlInclude(typeof(SwiftElCallStatusModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Bcon.SwiftElTiedBeaconModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Safety.SwiftElDistanceMonitorModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Safety.SwiftElSafeDrivingModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.UserModule.SwiftElUserModule))]
    public abstract class SwiftElEventModule : INotifyPropertyChanged, IElParent
    {
        /// <summary>
        /// Never null, because the Action setter ignores null. A timeline assigned through Action
        /// takes the event's name only when Name next changes, and the configuration only when
        /// Configuration is next set.
        /// </summary>
        SwiftElTimelineModule m_actionModule = new SwiftElTimelineModule();

        public SwiftElEventModule()
        {
            // Conditions is get-only, so it is built here with this event as its parent.
            Conditions = new SwiftelConditionsCollection(this);
        }
        /// <summary>
        /// Тип записи (См. документацию).
        /// </summary>
        [XmlIgnore]
        public abstract string TypeName { get; }

        /// <summary>
        /// Adds the event's handlers to the given configuration and returns the configuration.
        /// </summary>
        internal abstract SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration);

        bool m_isEnabled;
        string m_name;

        /// <summary>
        /// Имя записи протокола устройства.
        /// </summary>
        [XmlAttribute]
        public virtual string Name
        {
            get => m_name;
            set
            {
                // Acts only on a real change. The order is: change event, validation result, then
                // renaming the Action. For type "T" and name "A", the Action becomes "T.A".
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged("Name");
                    OnValidated(new ValidationPropertyInfo("Name", ValidateName(StrongName)));
                    m_actionModule.Name = StrongName;
                }
            }
        }

        /// <summary>
        /// There is no fallback for a missing name: a null name gives "T.", unlike configuration
        /// modules, which fall back to the type name.
        /// </summary>
        public virtual string StrongName => $"{TypeName}.{m_name}";

        /// <summary>
        /// Признак активности записи.
        /// </summary>
        [XmlAttribute]
        public bool IsEnabled
        {
            get => m_isEnabled;
            set
            {
                // Raises a change event only when the value actually differs.
                if (m_isEnabled != value)
                {
                    m_isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Коллекция условий начала записи протокола устройства.
        /// </summary>
        [XmlElement(ElementName = "Condition")]
        public SwiftelConditionsCollection Conditions { get; }

        /// <summary>
        /// Модуль с алгоритмом выолнения записи протокола устройства.
        /// </summary>
        public SwiftElTimelineModule Action
        {
            get => m_actionModule;
            set
            {
                // Null is ignored silently, so the current timeline stays in place.
                if (value != null)
                {
                    m_actionModule = value;
                    OnPropertyChanged("Action");
                }
            }
        }

        SwiftElConfiguration m_configuration;

        internal SwiftElConfiguration Configuration
        {
            get => m_configuration;
            set
            {
                // The Action always shares the event's configuration, so its content validates
                // against the same pool.
                m_configuration = value;
                m_actionModule.Configuration = m_configuration;
            }
        }

        /// <summary>
        /// Derives sub-object names from the event's strong name. For event "T.A", "Conditions"
        /// becomes "T.A.Conditions".
        /// </summary>
        public string CresteStrongName(string name) => $"{StrongName}.{name}";

        /// <summary>
        /// True for events whose state the device can trace (the safety events override it).
        /// </summary>
        public virtual bool CanTraceState() => false;

        /// <summary>
        /// For events that can trace their state: puts the trace function first in the first
        /// step of the action, so the event is reported when its action starts.
        /// </summary>
        protected void TraceEvent(SwiftElFunction traceFunction)
        {
            // Events that cannot trace do nothing. If Action has no steps, a step at time point 0
            // is created first. Each call inserts again, so calling twice puts the function in
            // twice.
            if (!CanTraceState())
                return;
            if (Action.TimeSteps.Count == 0)
                Action.TimeSteps.Add(new SwiftElTimeStepMoule { TimePoint = 0 });
            Action.TimeSteps[0].Functions.Insert(0, traceFunction);
        }

        /// <summary>
        /// Puts the result of the event's conditions into the given condition list.
        /// </summary>
        protected void IncludeConditions(SwiftElConfiguration configuration, InnerObservableCollection<SwiftElCondition> conditions)
        {
            // Builds into a throwaway handler and copies out only its conditions. The
            // per-condition handlers are still added to the configuration's pool. With no
            // conditions, nothing is added.
            var collector = new SwiftElHandler();
            IncludeConditionsAs(configuration, collector, false);
            foreach (var condition in collector.SwiftConditions.ToList())
                conditions.Add(condition);
        }

        /// <summary>
        /// Puts the check of the event's conditions into the given function list, so they guard
        /// the functions after it rather than the whole handler.
        /// </summary>
        protected void IncludeConditions(SwiftElConfiguration configuration, InnerObservableCollection<SwiftElFunction> functions)
        {
            // Same as the condition overload, but copies the single ExecuteHandlerFromPool
            // function, so the check sits inside a function list.
            var collector = new SwiftElHandler();
            IncludeConditionsAs(configuration, collector, true);
            foreach (var function in collector.SwiftFuns.ToList())
                functions.Add(function);
        }

        /// <summary>
        /// Сгенерирование объектов, включающих все условия выполнения записи.
        /// </summary>
        /// <param name="configuration">Протокол устройства.</param>
        /// <param name="masterHandler">Обработчик записи.</param>
        protected virtual void IncludeConditions(SwiftElConfiguration configuration, SwiftElHandler masterHandler)
        {
            // The default puts the guard among the master handler's conditions; subclasses may
            // override this.
            IncludeConditionsAs(configuration, masterHandler, false);
        }

        protected virtual void IncludeConditionsAs(SwiftElConfiguration configuration, SwiftElHandler masterHandler, bool asFunction)
        {
            // With no conditions, nothing is added to the pool and the master handler gets no
            // guard.
            if (Conditions.Count == 0)
                return;

            // The "Conditions" handler goes into the pool first. The master then refers to it by
            // name, either as a function or as a result condition; both forms use
            // HandlerHasNotExecuted.
            var handler = new SwiftElHandler { Name = CresteStrongName("Conditions") };
            configuration.SwiftHandlersPool.Add(handler);
            if (asFunction)
                masterHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool() { HandlerName = handler.Name, ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasNotExecuted });
            else
                masterHandler.SwiftConditions.Add(new SwiftElConditionResultOfTheHandler() { HandlerName = handler.Name, Result = HandlerResult.HandlerHasNotExecuted });

            // The counter makes the per-condition names unique even when two conditions print the
            // same text.
            uint i = 0;
            foreach (var condition in Conditions)
            {
                // For event "T.A", conditions c0 and c1 give handlers "T.A.Condition0.c0" and
                // "T.A.Condition1.c1", where c0 and c1 stand for each condition's ToString. Each
                // handler receives the condition object itself, and "T.A.Conditions" refers to
                // each handler by name.
                var condHandler = new SwiftElHandler()
                {
                    Name = CresteStrongName($"Condition{i++}.{condition}"),
                    SwiftConditions = { condition }
                };
                configuration.SwiftHandlersPool.Add(condHandler);
                handler.SwiftConditions.Add(new SwiftElConditionResultOfTheHandler() { HandlerName = condHandler.Name, Result = HandlerResult.HandlerHasNotExecuted });
            }
        }

        /// <summary>
        /// Событие возникает при завершении валидации объекта.
        /// </summary>
        public event SwiftElValidationEventHandler Validated;

        /// <summary>
        /// Virtual, so subclasses can change how results are announced.
        /// </summary>
        protected virtual void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new EventArgs.SwiftElValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// Checks the name's syntax, then requires Configuration, then asks the configuration's
        /// Events collection about the strong name. The first failure is returned under "Name".
        /// </summary>
        ValidationPropertyInfo ValidateName(string strongName)
        {
            var res = strongName.ValidateNameId();
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            if (Configuration == null)
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid,
                    Resources.Validation_ParentIsNull);

            res = Configuration.Events.Contains(strongName);
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            return new ValidationPropertyInfo("Name", ValidationResults.Success, null);
        }
        /// <summary>
        /// Валидация объекта.
        /// </summary>
        /// <returns>Объект с информацией о результирующем состоянии и ошибках валидации.</returns>
        public virtual ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            // Combines three checks: the name, each condition's own Validate, and the Action's
            // content. The configuration argument is used only for the Action.
            var vr = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            vr.NestedValidation(ValidateName(StrongName));
            foreach (var c in Conditions)
                vr.NestedValidation(c.Validate());

            vr.NestedValidation(Action.ValidateContent(configuration));
            return vr;
        }

        /// <summary>
        /// Событие возникает при изменении любого свойства объекта .
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the name when none is passed; setters here pass it explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Shows the strong name, so a nameless event of type "T" shows "Name: T.".
        /// </summary>
        public override string ToString() => $"Name: {StrongName}";

        // Implementation of IElParent.
        /// <summary>
        /// Возвращает родительский элемент.
        /// </summary>
        public IElParent GetParent() => m_configuration;

        /// <summary>
        /// Возвращает список типов, наследованных от базового класса.
        /// </summary>
        public static IEnumerable<Type> GetModuleTypes()
        {
            // Searches only this assembly. IsSubclassOf covers indirect subclasses too, and the
            // query runs each time the result is enumerated.
            return typeof(SwiftElEventModule).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(SwiftElEventModule)) && !t.IsAbstract);
        }
        /// <summary>
        /// Создание и добавление нового экземпляра в коллекцию.
        /// </summary>
        /// <param name="type">Тип экземпляра.</param>
        /// <param name="cfg">Коллекция.</param>
        /// <param name="createAndAdd">Добавить в коллекцию.</param>
        /// <returns>Созданный экземпляр.</returns>
        public static SwiftElEventModule Create(Type type, SwiftElConfiguration cfg, bool createAndAdd)
        {
            // The type must be a concrete subclass with a parameterless constructor. cfg is used
            // only when createAndAdd is true, so it may be null otherwise.
            var m = (SwiftElEventModule)Activator.CreateInstance(type);
            if (createAndAdd)
                cfg.Events.Add(m);
            return m;
        }
    }
}
