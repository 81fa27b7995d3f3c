/*
 * Event module that runs its action when a radio status broadcast reports the configured zone and
 * channel. It adds one handler to the radio status broadcast list, and that handler's two
 * conditions compare the global Zone and Channel values for equality with this module's settings.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System;
using System.Xml.Serialization;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    [XmlType(NodeTypeModule.ChannelStatus)]
    public class SwiftElChannelSatusModule : SwiftElEventModule
    {
        private ushort m_zone;
        /// <summary>
        /// Channel defaults to 1 and zone to 0.
        /// </summary>
        private ushort m_channel = 1;
        public const string ChannelStatus = NodeTypeModule.ChannelStatus;

        [XmlIgnore]
        public override string TypeName
        {
            get { return ChannelStatus; }
        }

        /// <summary>
        /// Channel номер
        /// </summary>
        [XmlAttribute]
        public ushort Channel
        {
            get { return m_channel; }
            // Unlike most setters in these modules, this one and the Zone setter notify on every
            // assignment, even of an unchanged value.
            set
            {
                m_channel = value;
                OnPropertyChanged("Channel");
            }
        }

        /// <summary>
        /// Zone номер
        /// </summary>
        [XmlAttribute]
        public ushort Zone
        {
            get { return m_zone; }
            set
            {
                m_zone = value;
                OnPropertyChanged("Zone");
            }
        }


        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (cfg == null)
            {
                throw new ArgumentNullException("cfg");
            }

            this.Action.IncludeInternal(cfg);

            var swiftElHandler = new SwiftElHandler
            {
                Name = this.CresteStrongName("Handler"),

                SwiftConditions =
                        {
                            new SwiftElConditionGlobalLogical()
                            {
                                // Example: with Zone 2 and Channel 5, the handler compares the
                                // global Zone with 2 and the global Channel with 5.
                                FirstOperand = new SwiftElParam {Variable = GlobalVariable.TGlobalVariable.Zone},
                                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                                SecondOperand = new SwiftElParam {ParamValue = m_zone}
                            },
                             new SwiftElConditionGlobalLogical()
                            {
                                FirstOperand = new SwiftElParam {Variable = GlobalVariable.TGlobalVariable.Channel},
                                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                                SecondOperand = new SwiftElParam {ParamValue = m_channel},
                            }
                        }
            };
            cfg.RadioStatusBrdcstHandlers.Add(swiftElHandler);


            this.Action.Start(swiftElHandler);

            // IncludeConditions gets the same handler object that was already added to the list
            // and started.
            this.IncludeConditions(cfg, swiftElHandler);
            return cfg;
        }


    }
}
