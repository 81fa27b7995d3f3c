/*
 * Generates the polling steps of a Modbus TCP slave into a loop handler. First comes one connect
 * step to IP and Port. Then, for each remote tag, come an optional write request, a read request
 * and calls to the tag's status handlers. Tag offsets and data types are copied into the request
 * parameters. Each status handler is renamed with the slave's Id, added to the configuration's
 * handler pool and invoked from the loop right after that tag's read.
 */
using System;
using System.Net;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.AwaitFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    public class SwiftElTcpModbusSlave : SwiftElModbusSlave
    {
        [XmlAttribute]
        public string IP { get; set; } = IPAddress.Any.ToString();
        [XmlAttribute]
        public ushort Port { get; set; } = 502;

        public override String ToString()
        {
            return String.Format("TcpModbusSlave: {0}", Id);
        }

        internal override void ModbusLoop(SwiftElConfiguration cfg, SwiftElHandler loop)
        {
            // Setting IP on the connect step runs its validation, which packs valid IPv4 text into
            // the step's address slot.
            loop.SwiftFuns.Add(new SwiftElFuncAwaitTcpConnect()
            {
                IP = IP,
                Port = Port
            });

            foreach (var tag in RemoteTags)
            {
                if (tag.Settable)
                {
                    // Only settable tags get a write, placed before that tag's read. Holding
                    // registers use WriteSingleRegister, and every other data type uses
                    // WriteSingleCoil.
                    loop.SwiftFuns.Add(new SwiftElFuncAwaitModbusTcpSendWriteRequest()
                    {
                        DeviceID = Id,
                        Address = tag.Address,
                        StateBitOffset = tag.SetBitOffset,
                        Function = tag.DataType == ModbusDataTypes.HoldingRegister
                            ? SwiftElFuncAwaitModbusTcpSendWriteRequest.ModbusFunctionWriteCode.WriteSingleRegister
                            : SwiftElFuncAwaitModbusTcpSendWriteRequest.ModbusFunctionWriteCode.WriteSingleCoil,
                        Offset = tag.SetTableOffset,
                        PackAlgorithm = tag.PackAlgorithm,
                    });
                }

                // Every tag is read, settable or not. The function code is a direct cast of
                // DataType, so the ModbusDataTypes values must equal read codes 1 to 4.
                loop.SwiftFuns.Add(new SwiftElFuncAwaitModbusTcpSendReadRequest
                {
                    DeviceID = Id,
                    Address = tag.Address,
                    StateBitOffset = tag.StateBitOffset,
                    Function = (SwiftElFuncAwaitModbusTcpSendReadRequest.ModbusFunctionReadCode) tag.DataType,
                    Offset = tag.Offset,
                    PackAlgorithm = tag.PackAlgorithm
                });

                foreach (var h in tag.GetHandlers())
                {
                    // Prefixing the slave Id keeps handler names apart when two slaves have a tag
                    // with the same data type and address.
                    h.Name = string.Format("TcpModbusSlave {0} {1}", Id, h.Name);
                    cfg.SwiftHandlersPool.Add(h);
                    loop.SwiftFuns.Add(h.ElFunExecute());
                }
            }

        }
    }
}
