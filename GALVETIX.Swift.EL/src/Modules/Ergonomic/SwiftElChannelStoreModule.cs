/*
 * Configuration module that keeps the radio's last reported zone and channel in two global
 * variables. It declares both as big-endian 16-bit values and adds a handler to the radio status
 * broadcast list that, when the event reason equals ChannelZoneBrdcst, copies the radio's Zone and
 * Channel into them. The variable names are static, fixed strings built from the module type
 * rather than from each instance, so every such module writes the same names and other code can
 * read them by name.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    [XmlType(NodeTypeModule.ChannelStore)]
    public class SwiftElChannelStoreModule : SwiftElConfigurationModule
    {        
        /// <summary>
        /// Zone value
        /// </summary>
        public static readonly string Zone = string.Format("{0}.Zone", NodeTypeModule.ChannelStore);

        /// <summary>
        /// Channel value
        /// </summary>
        public static readonly string Channel = string.Format("{0}.Channel", NodeTypeModule.ChannelStore);

        public const string ChannelStore = NodeTypeModule.ChannelStore;


        [XmlIgnore]
        public override string TypeName
        {
            get { return ChannelStore; }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            if (cfg == null)
            {
                throw new ArgumentNullException("cfg");
            }

            // Both variables are built first so the handler's set functions can refer to them by
            // Name.
            SwiftElGlobalVariable channelGlobalVariable = new SwiftElGlobalVariable { Name = Channel, VariableType = TPackAlgorithm.BeUInt16 },
                zoneGlobalVariable = new SwiftElGlobalVariable { Name = Zone, VariableType = TPackAlgorithm.BeUInt16 };
            
            var storeHandler = new SwiftElHandler
            {
                Name = this.CreateStrongName("Handler"),
                SwiftConditions =
                {                   
                    new SwiftElConditionReasonOfEvent
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, 
                        Reason = GlobalVariable.EventReason.ChannelZoneBrdcst
                    }
                },
                SwiftFuns =
                {
                    new SwiftElExtFuncSetVariable
                    {
                        Variable = zoneGlobalVariable.Name, 
                        Value = new SwiftElParam {Variable = GlobalVariable.TGlobalVariable.Zone}
                    },
                    new SwiftElExtFuncSetVariable
                    {
                        Variable = channelGlobalVariable.Name, 
                        Value = new SwiftElParam {Variable = GlobalVariable.TGlobalVariable.Channel}
                    },
                }
            };

            // Each inclusion adds fresh variable objects under the fixed names.
            cfg.GlobalVariables.Add(zoneGlobalVariable);
            cfg.GlobalVariables.Add(channelGlobalVariable);

            // Unlike the status event module, this handler carries no action; it only stores the
            // values.
            cfg.RadioStatusBrdcstHandlers.Add(storeHandler);

            return cfg;
        }
    }
}
