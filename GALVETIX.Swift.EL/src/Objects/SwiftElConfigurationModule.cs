/*
 * Base for named configuration modules. It holds the name, the link to the owning configuration
 * and the name check against the configuration's module list. Subclasses supply TypeName and
 * IncludeInternal. Include applies a module to a clone of a configuration, while Use applies it to
 * the configuration itself; both go through IncludeInternal. The XmlInclude list lets the XML
 * serializer handle each listed concrete module where this base type is declared. Create builds a
 * module by type and registers it in a configuration.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Objects
{
    /// <summary>
    /// Базовый класс для команд SWIFT EL.
    /// </summary>
    [XmlInclude(typeof(GALVETIX.Swift.EL.Modules.SwiftElTimeStepMoule))]
    [XmlInclude(typeof(GALVETIX.Swift.EL.Modules.SwiftElTimelineModule))]
    [XmlInclude(typeof(GALVETIX.Swift.EL.Modules.SwiftElRestartStepModule))]
    [XmlInclude(typeof(GALVETIX.Swift.EL.Modules.Transport.SwiftElReportReceiverModule))]
    [XmlInclude(typeof(GALVETIX.Swift.EL.Modules.Ergonomic.Menu.SwiftElMenuCoreModule))]
    [XmlInclude(typeof(SwiftElExecutableModule))]
    [XmlInclude(typeof(EL.Modules.CanLogModule.CanLogModule))]
    [XmlInclude(typeof(EL.Modules.Telemetry.SwiftElTelemetryReplyModule))]
    [XmlInclude(typeof(EL.Modules.Telemetry.SwiftElTelemetryReportModule))]
    [XmlInclude(typeof(Modules.BatteryCharge.SwiftElBatteryChargeEventModule))]
    [XmlInclude(typeof(EL.Modules.Ergonomic.SwiftElChannelStoreModule))]
    [XmlInclude(typeof(EL.Modules.Bcon.SwiftElBconModule))]
    [XmlInclude(typeof(EL.Modules.Bcon.SwiftElBconReportModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.AppProtocols.LogicalGroups.SwiftElLogicalGroupsCoreModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Bcon.SwiftElBeaconsWiFiTraceModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Bcon.SwiftElCustomBconTraceModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Bcon.SwiftElTiedBeaconCoreModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.CanLogB4Module))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.SwiftElCanLogB4Emulator))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Ergonomic.SwiftElButtonsCoreModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Ergonomic.SwiftElChannelLockerModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Ergonomic.SwiftElChannelSelectorLockerModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Ergonomic.SwiftElChannelStateCore))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Ergonomic.SwiftElPuiLockerModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.GeoRoaming.SwiftElGeoRoamingModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.GeoRoaming.SwiftElRegionsCoreModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Plc.SwiftElPlcModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.SwiftElDataForwarderModule))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.GeoRoaming.SwiftElLastLocation))]
    [XmlInclude(typeof(global::GALVETIX.Swift.EL.Modules.Transport.SwiftElTransportCoreModule))]
    public abstract class SwiftElConfigurationModule : SwiftElConfigurationObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Тип команды (См. документацию).
        /// </summary>
        [XmlIgnore]
        public abstract string TypeName { get; }

        // Protected, so only subclasses construct it. Create and the serializer rely on each
        // concrete subclass having its own parameterless constructor.
        protected SwiftElConfigurationModule() { }

        // Adds the module's content to the given configuration and returns the resulting
        // configuration.
        internal abstract SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration);

        private string m_name;

        /// <summary>
        /// Имя команды.
        /// </summary>
        [XmlAttribute]
        public virtual string Name
        {
            get => m_name;
            set
            {
                // There is no equality guard, so every assignment raises both events. Validation
                // runs on StrongName, so a null or empty name is checked as the bare TypeName.
                m_name = value;
                OnPropertyChanged("Name");
                OnValidated(new ValidationPropertyInfo("Name", ValidateName(StrongName)));
            }
        }

        /// <summary>
        /// The strong name is "TypeName.Name"; names are checked for uniqueness in this form, so
        /// two modules of different types may share a plain name. A module with no name (the one
        /// of its kind, that GetInstance finds by its type name) goes by its type name.
        /// </summary>
        internal virtual string StrongName => string.IsNullOrEmpty(m_name) ? TypeName : $"{TypeName}.{m_name}";

        // ConcatName joins any two parts with a dot. CreateStrongName prefixes a part with this
        // module's strong name: for type "T" and name "A", "x" becomes "T.A.x".
        public string ConcatName(string n1, string n2) => $"{n1}.{n2}";
        public string CreateStrongName(string name) => $"{StrongName}.{name}";

        // Checks the strong name's syntax, then requires Configuration, then lets the
        // configuration's module list judge the name. The first failing step's info is returned
        // under "Name".
        private ValidationPropertyInfo ValidateName(string strongName)
        {
            var res = strongName.ValidateNameId();
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            if (Configuration == null)
                return new ValidationPropertyInfo("Name", ValidationResults.Invalid,
                    Resources.Validation_ParentIsNull);

            res = Configuration.Modules.ValidateItem(strongName);
            if (!res.IsValidly)
                return new ValidationPropertyInfo("Name", res);

            return new ValidationPropertyInfo("Name", ValidationResults.Success, null);
        }

        // Null until the owner sets it; until then every name check reports the parent as missing.
        internal virtual SwiftElConfiguration Configuration { get; set; }

        /// <summary>
        /// Встроить код в существующую программу.
        /// </summary>
        /// <param name="configuration">Программа.</param>
        /// <returns>Новая программа.</returns>
        public virtual SwiftElConfiguration Include(SwiftElConfiguration configuration)
        {
            // Null is rejected before cloning, because Clone is called on the argument.
            if (configuration == null)
                throw new ArgumentNullException(nameof(configuration));
            // IncludeInternal works on the clone, and its return value becomes the result of
            // Include.
            var cfgClone = configuration.Clone();
            return IncludeInternal(cfgClone);
        }

        /// <summary>
        /// Includes the module into the configuration itself (not into a clone); true when it was
        /// included.
        /// </summary>
        public virtual bool Use(SwiftElConfiguration configuration)
        {
            // Any exception from IncludeInternal propagates; otherwise the result is true. The
            // configuration IncludeInternal returns is not passed back.
            IncludeInternal(configuration);
            return true;
        }

        /// <summary>
        /// Событие возникает при завершении валидации объекта.
        /// </summary>
        public event SwiftElValidationEventHandler Validated;

        // Virtual, so subclasses can add to or replace how validation results are announced.
        protected virtual void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new SwiftElValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// Валидация объекта
        /// </summary>
        /// <returns>Объект с информацией о результирующем состоянии и ошибках валидации.</returns>
        public virtual ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            // Starts as NotValidated and adds only the name check; subclasses override to add
            // their own checks.
            var vr = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            vr.NestedValidation(ValidateName(StrongName));
            return vr;
        }

        /// <summary>
        /// Событие возникает при изменении любого свойства объекта .
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // CallerMemberName fills in the property name when no argument is given; the setters here
        // pass the name explicitly.
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString() => $"Name: {StrongName}";

        /// <summary>
        /// Создание и добавление нового экземпляра в коллекцию.
        /// </summary>
        /// <param name="type">Тип экземпляра.</param>
        /// <param name="cfg">Коллекция.</param>
        /// <returns>Созданный экземпляр.</returns>
        public static SwiftElConfigurationModule Create(Type type, SwiftElConfiguration cfg)
        {
            // The type must be a concrete subclass with a parameterless constructor, or Activator
            // or the cast throws. The new module is added to cfg.Modules before it is returned, so
            // cfg must not be null.
            var m = (SwiftElConfigurationModule)Activator.CreateInstance(type);
            cfg.Modules.Add(m);
            return m;
        }
        /// <summary>
        /// Функция выполнение отображения текстовой строки EL DEBUG MODE на экране.
        /// </summary>
        public static readonly SwiftElFuncPrintText PrintElDebug = new SwiftElFuncPrintText()
        {

            DisplayRegion = TDisplayTextRegion.Region1,
            Font = SwiftElFuncStringToTxDataBuf.TTextFont.Bold,
            TextAlignment = SwiftElFuncStringToTxDataBuf.TTextAlignment.Center,
            Text = "EL DEBUG MODE"
        };
    }
}
