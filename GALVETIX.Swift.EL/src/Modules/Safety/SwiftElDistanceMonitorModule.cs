/*
 * Builds one handler that starts the module's action on beacon data, using three serialized
 * settings. Major and Minor are packed into a 32-bit id, and Rssi is inverted into a byte bound.
 * IncludeInternal first includes the action, then builds the handler and registers it among the
 * configuration's beacon handlers. It then adds the inherited conditions to the handler and
 * finally passes it to Action.Start.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Safety
{
    public class SwiftElDistanceMonitorModule: SwiftElEventModule
    {
        private byte m_rssi;
        private ushort m_major;
        private ushort m_minor;

        public override string TypeName
        {
            get { return @"DistanceMonitor"; }
        }

        [XmlAttribute]
        public ushort Major
        {
            get { return m_major; }
            set
            {
                if (m_major == value) return;
                m_major = value;
                OnPropertyChanged(@"Major");
            }
        }

        [XmlAttribute]
        public ushort Minor
        {
            get { return m_minor; }
            set
            {
                if (m_minor == value) return;
                m_minor = value;
                OnPropertyChanged(@"Minor");
            }
        }

        [XmlAttribute]
        public byte Rssi
        {
            get { return m_rssi; }
            set
            {
                if (m_rssi == value) return;
                m_rssi = value;
                OnPropertyChanged(@"Rssi");
            }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // Included before the handler is built, so the action's own parts are in cfg ahead of
            // the handler that starts it.
            Action.IncludeInternal(cfg);

            // Major fills the high 16 bits and Minor the low 16, with no overlap because both are
            // ushort: Major 1 and Minor 2 give 0x00010002, i.e. 65538.
            var id = ((uint) m_major << 16) | m_minor;
            // The stored Rssi is subtracted from 256 and truncated to a byte: Rssi 60 gives 196,
            // while Rssi 0 gives 256, which wraps to 0.
            var rssi = (byte) (256 - m_rssi);
           
            var beaconHandler = new SwiftElHandler
            {
                SwiftConditions =
                {
                    TGlobalVariable.BconId.ElConNotEqual(id),
                    TGlobalVariable.BconRssi.ElConGreaterOrEqual(rssi),
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = Action.TimelineState,
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = 0
                    }
                }
            };

            cfg.SwiftBconHandlers.Add(beaconHandler);
            // Runs after the handler is in SwiftBconHandlers and passes its condition list, so
            // inherited conditions are appended to the three built above.
            IncludeConditions(cfg, beaconHandler.SwiftConditions);

            Action.Start(beaconHandler);
            return cfg;
        }
    }
}
