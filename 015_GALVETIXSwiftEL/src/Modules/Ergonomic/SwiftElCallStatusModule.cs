using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    /// <summary>
    /// Event raised when a radio status broadcast reports the given call state.
    /// </summary>
    [XmlType("CallStatus")]
    public class SwiftElCallStatusModule : SwiftElEventModule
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
            cfg.RadioStatusBrdcstHandlers.Add(handler);
            Action.Start(handler);
            IncludeConditions(cfg, handler);
            return cfg;
        }
    }
}
