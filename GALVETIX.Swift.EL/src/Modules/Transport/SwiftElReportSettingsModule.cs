/*
 * Executable module that holds one ReportSettings object and, when included, adds a pool handler
 * named by its StrongName that applies those settings. Its EntryPoint returns the same name, which
 * is how a SetReportParams function reaches the handler. When IsDefault is set, a start handler
 * also runs that pool handler. Turning IsDefault on clears IsDefault on the other report settings
 * modules of the same configuration.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Settings;

namespace GALVETIX.Swift.EL.Modules.Transport
{
    [XmlType(NodeTypeModule.SetReportSettings)]
    public class SwiftElReportSettingsModule : SwiftElExecutableModule
    {
        private bool m_isDefault;
        private ReportSettings m_settings = new ReportSettings();
        public const string SetReportSettings = NodeTypeModule.SetReportSettings;

        [XmlIgnore]
        public override string TypeName
        {
            get { return SetReportSettings; }
        }

        /// <summary>
        /// IsDefault установка параметров по-умолчанию
        /// </summary>
        [XmlAttribute]
        public bool IsDefault
        {
            get { return m_isDefault; }
            set
            {
                if (m_isDefault != value)
                {
                    m_isDefault = value;
                    OnPropertyChanged("IsDefault");

                    // Only switching on triggers SetDefault; switching off leaves the other
                    // modules unchanged.
                    if (m_isDefault)
                    {
                        SetDefault();
                    }

                }
            }
        }

        /// <summary>
        /// Settings
        /// </summary>
        /// <remarks>Report</remarks>
        public ReportSettings Settings
        {
            get
            {
                return m_settings;
            }
            set
            {
                // Compared by reference, so assigning a different object with equal content still
                // notifies.
                if ((object)m_settings != (object)value)
                {
                    m_settings = value;
                    OnPropertyChanged("Settings");
                }
            }
        }

        internal override string EntryPoint
        {
            get
            {
                return StrongName;
            }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            var reportParamsHandler = new SwiftElHandler
            {
                Name = this.StrongName,
                SwiftFuns =
                {
                    new SwiftElSetReportParams{ReportSetting = this.Settings}
                }
            };

            cfg.SwiftHandlersPool.Add(reportParamsHandler);

            // A default module also runs its settings at start, by executing the pool handler
            // added above.
            if (m_isDefault)
            {
                var startHandler = new SwiftElHandler
                {
                    Name = string.Format("{0}.StartHandler", this.StrongName),
                    SwiftFuns =
                    {
                        new SwiftElFuncExecuteHandlerFromPool
                        {
                            HandlerName = this.StrongName
                        }
                    }
                };

                cfg.SwiftStartHandlers.Add(startHandler);
            }

            return cfg;
        }

        protected virtual void SetDefault()
        {
            // Without a configuration nothing is cleared, so several modules may stay default.
            if (this.Configuration == null)
            {
                return;
            }

            // Clearing another module goes through its setter with false, which notifies but does
            // not call SetDefault again, so there is no recursion.
            foreach (var newParam in this.Configuration.Modules.Where(m => (m is SwiftElReportSettingsModule)).Cast<SwiftElReportSettingsModule>())
            {
                // Modules are matched by Name, so this one and any module sharing its Name keep
                // their flag.
                if (!newParam.Name.Equals(Name))
                {
                    newParam.IsDefault = false;
                }
            }
        }
    }
}
