/*
 * Adds, when enabled, a beacon handler that packs each received beacon into a small binary record
 * and sends it as raw data to the configured Ip and Port. IncludeInternal leaves the configuration
 * unchanged when the module is disabled or when a handler with the same name is already
 * registered, so including the module twice still yields one handler.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Bcon {
    [XmlType("BeaconsWiFiTrace")]
    public class SwiftElBeaconsWiFiTraceModule : SwiftElConfigurationModule
    {
        public const string BeaconsWiFiTrace = "BeaconsWiFiTrace";
        public override string TypeName => BeaconsWiFiTrace;

        [XmlAttribute]
        public bool IsEnabled {
            get; set;
        }

        [XmlAttribute]
        public string Ip {
            get; set;
        }
        [XmlAttribute]
        public ushort Port {
            get; set;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg) {
            if (!IsEnabled) return cfg;

            // Matching on the fixed name makes the handler a singleton per configuration: a second
            // enabled instance adds nothing, even with a different Ip or Port.
            var hdr = (SwiftElHandler)cfg.SwiftBconHandlers.FirstOrDefault(m => BeaconsWiFiTrace.Equals(m.Name));
            if (hdr != null) return cfg;

            // The record is two constant bytes, then the beacon id (big-endian, 4 bytes), the
            // timestamp (big-endian, 2 bytes), and RSSI and TX power (1 byte each). That is
            // 1+1+4+2+1+1 = 10 bytes, written into a buffer allocated at maximum length.
            hdr = new SwiftElHandler {
                Name = BeaconsWiFiTrace,
                SwiftFuns = {
                    new SwiftElFuncAllocDataBufMaxLen(),
                    new SwiftElFuncToTxDataStream {Variable = new SwiftElParam  {ParamValue = 21}, Algorithm = TPackAlgorithm.Byte},
                    new SwiftElFuncToTxDataStream {Variable = new SwiftElParam {ParamValue = 0}, Algorithm = TPackAlgorithm.Byte},
                    new SwiftElFuncToTxDataStream {Variable = new SwiftElParam {Variable = TGlobalVariable.BconId}, Algorithm = TPackAlgorithm.BeUInt32},
                    new SwiftElFuncToTxDataStream {Variable = new SwiftElParam {Variable = TGlobalVariable.BconTimeStamp}, Algorithm = TPackAlgorithm.BeUInt16},
                    new SwiftElFuncToTxDataStream {Variable = new SwiftElParam {Variable = TGlobalVariable.BconRssi}, Algorithm = TPackAlgorithm.Byte},
                    new SwiftElFuncToTxDataStream {Variable = new SwiftElParam {Variable = TGlobalVariable.BconTxPower}, Algorithm = TPackAlgorithm.Byte},
                    new SwiftElFuncResizeDataBuf {NewDataLenght = new SwiftElParam{Variable = TGlobalVariable.TxBufOffset} },
                    new SwiftElFuncSendTxBufToNetwork {IP = Ip, Port = Port, Protocol = SwiftElFuncSendToNetwork.TDataProtocol.RawData}
                }
            };

            cfg.SwiftBconHandlers.Add(hdr);

            return cfg;
        }
    }
}
