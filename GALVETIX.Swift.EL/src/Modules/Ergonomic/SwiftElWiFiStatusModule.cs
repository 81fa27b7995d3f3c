using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    /// <summary>
    /// Event raised when a radio status broadcast reports the given Wi-Fi state.
    /// </summary>
    [XmlType("WiFiStatus")]
    public class SwiftElWiFiStatusModule : SwiftElEventModule
    {
        public const string WiFiStatus = nameof(WiFiStatus);

        private WifiStatus m_status;

        [XmlIgnore]
        public override string TypeName => WiFiStatus;

        [XmlAttribute]
        public WifiStatus Status
        {
            get { return m_status; }
            set
            {
                m_status = value;
                OnPropertyChanged("Status");
            }
        }

        /// <summary>
        /// The broadcast status is copied from m_status here, so changing Status after the
        /// configuration is built has no effect on it.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // A null configuration is rejected before the action is included, so nothing is added
            // to it.
            if (cfg == null)
                throw new ArgumentNullException(nameof(cfg));

            Action.IncludeInternal(cfg);
            var handler = new SwiftElHandler
            {
                Name = CresteStrongName("Handler"),
                SwiftConditions = { new SwiftElConditionWifiStatusBrdcst { Status = m_status } }
            };
            cfg.RadioStatusBrdcstHandlers.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
