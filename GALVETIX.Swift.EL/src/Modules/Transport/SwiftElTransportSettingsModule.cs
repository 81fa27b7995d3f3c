using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Settings;

namespace GALVETIX.Swift.EL.Modules.Transport
{
    /// <summary>
    /// One transport profile of the transport core: where reports go and with which report
    /// settings. Its pool handler (named by the strong name) makes it the current profile.
    /// </summary>
    [XmlInclude(typeof(SwiftElRadioTransportSettingsModule))]
    [XmlInclude(typeof(SwiftElRadioBkpTransportSettingsModule))]
    [XmlInclude(typeof(SwiftElNetworkTransportSettingsModule))]
    public abstract class SwiftElTransportSettingsModule : SwiftElExecutableModule
    {
        private bool m_isDefault;
        private ReportSettings m_settings = new ReportSettings();

        [XmlAttribute]
        public bool IsDefault
        {
            get { return m_isDefault; }
            set
            {
                if (m_isDefault == value)
                    return;
                m_isDefault = value;
                OnPropertyChanged(nameof(IsDefault));
                // One default profile: making this one default clears the others of its core.
                if (m_isDefault)
                    Module?.ResetDefault(this);
            }
        }

        public ReportSettings Settings
        {
            get { return m_settings; }
            set
            {
                m_settings = value;
                OnPropertyChanged(nameof(Settings));
            }
        }

        internal override string EntryPoint => StrongName;

        /// <summary>
        /// The transport core whose profile this is.
        /// </summary>
        [XmlIgnore]
        internal SwiftElTransportCoreModule Module { get; set; }

        /// <summary>
        /// Adds the functions that point the device at this profile's destination.
        /// </summary>
        protected abstract void Apply(SwiftElHandler handler);

        /// <summary>
        /// Adds the pool handler that records idx in current, applies the report settings and the
        /// destination.
        /// </summary>
        internal virtual void IncludeInternal(SwiftElConfiguration cfg, uint idx, SwiftElGlobalVariable current)
        {
            var handler = new SwiftElHandler
            {
                Name = StrongName,
                SwiftFuns =
                {
                    current.ElFunSet(idx),
                    Settings.ElFunApply()
                }
            };
            Apply(handler);
            cfg.SwiftHandlersPool.Add(handler);
        }

        /// <summary>
        /// Alone (outside a transport core) the profile is number 1 of its own variable.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            IncludeInternal(cfg, 1, cfg.GlobalVariables.AddOnce(CreateStrongName("Current"), TPackAlgorithm.Byte));
            return cfg;
        }

        public ValidationObjectInfo Validate()
        {
            var info = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            info.NestedValidation(new ValidationPropertyInfo("Name", Name.ValidateNameId()));
            return info;
        }
    }
}
