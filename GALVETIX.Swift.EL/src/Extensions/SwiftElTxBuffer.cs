/*
 * Collects an ordered list of scripting functions that allocate a transmit data buffer, fill it at
 * given offsets or as a stream, and resize it. Every constructor queues an allocation first, and
 * each write or resize call appends one more step in call order. Nothing reaches a handler until
 * Render copies the list into the handler's function list. TraceEvent and SendSerial render the
 * list and then append one closing function. The static helpers return single allocation,
 * stream-write, trace and send functions for callers that assemble their own sequences.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.SendDataFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.SwiftEvents;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Extensions
{
    internal class SwiftElTxBuffer : IDisposable
    {
        /// <summary>
        /// Every constructor adds an allocation before any other call can run, so the allocation is
        /// always the first entry.
        /// </summary>
        private readonly List<SwiftElFunction> m_sequence = new List<SwiftElFunction>();

        internal SwiftElTxBuffer()
        {
            // With no size given, the allocation function for the maximum length is used.
            m_sequence.Add(new SwiftElFuncAllocDataBufMaxLen());
        }

        internal SwiftElTxBuffer(UInt16 bufferSize)
        {
            m_sequence.Add(new SwiftElFuncAllocDataBuf {BufLenght = bufferSize});
        }

        internal SwiftElTxBuffer(Byte[] data, UInt16 bufferSize)
        {
            m_sequence.Add(new SwiftElFuncAllocDataBuf {BufLenght = bufferSize});
            // The initial data is queued immediately after the allocation, ahead of any later
            // writes.
            WriteStream(data);
        }

        /// <summary>
        /// Unlike WriteStream, this copy is placed at an explicit buffer offset.
        /// </summary>
        internal void Write(Byte[] data, UInt16 offset)
        {
            m_sequence.Add(new SwiftElFuncCopyByteArrayToTxDataBuf {Data = data, TxBufOffset = offset});
        }

        internal void WriteStream(Byte[] data)
        {
            m_sequence.Add(new SwiftElFuncCopyByteArrayToTxStream {Data = data});
        }

        internal SwiftElTxBuffer(SwiftElParam bufferSize)
        {
            m_sequence.Add(new SwiftElFuncAllocDataBuf {BufLenght = bufferSize});
        }

        internal void Resize(SwiftElParam length)
        {
            m_sequence.Add(new SwiftElFuncResizeDataBuf { NewDataLenght = length });
        }

        /// <summary>
        /// With no length given, the new data length is taken from the DataBuf global read-write
        /// variable.
        /// </summary>
        internal void Resize()
        {
            m_sequence.Add(new SwiftElFuncResizeDataBuf { NewDataLenght = GlobalVariable.TGlobalRWVariable.DataBuf });
        }

        /// <summary>
        /// The argument named size is passed on as the packing algorithm.
        /// </summary>
        internal void Write(SwiftElParam value, TPackAlgorithm size, SwiftElParam offset)
        {
            m_sequence.Add(new SwiftElFuncToTxData {Variable = value, Algorithm = size, Offset = offset});
        }

        internal void Write(SwiftElGlobalVariable value, SwiftElParam offset)
        {
            // The global variable's own VariableType is used as the packing algorithm, so the
            // caller does not choose one.
            m_sequence.Add(new SwiftElFuncToTxData {Variable = (SwiftElParam) value, Algorithm = value.VariableType, Offset = offset});
        }

        internal void WriteStream(SwiftElParam value, TPackAlgorithm size)
        {
            m_sequence.Add(new SwiftElFuncToTxDataStream {Variable = value, Algorithm = size});
        }

        internal void WriteStream(Byte value)
        {
            // A single byte is always packed with the Byte algorithm.
            m_sequence.Add(new SwiftElFuncToTxDataStream {Variable = value, Algorithm = TPackAlgorithm.Byte });
        }
        internal void WriteStream(SwiftElGlobalVariable value)
        {
            m_sequence.Add(new SwiftElFuncToTxDataStream { Variable = value, Algorithm = value.VariableType });
        }

        /// <summary>
        /// The list is not cleared afterwards, so rendering twice adds the whole sequence to the
        /// handler twice.
        /// </summary>
        internal void Render(SwiftElHandler handler)
        {
            foreach (var f in m_sequence)
            {
                handler.SwiftFuns.Add(f);
            }
        }

        internal void TraceEvent(SwiftElHandler handler, TControl priority)
        {
            // Rendering first puts the trace event after all buffer steps; the event is always
            // VarLenDebugData.
            Render(handler);
            handler.SwiftFuns.Add(new SwiftElFuncTraceEvent { Control = priority, Event = TEvent.VarLenDebugData });
        }

        /// <summary>
        /// When no port is given, the data goes to the UART port.
        /// </summary>
        public void SendSerial(SwiftElHandler handler, SwiftElFuncSendSerialData.SerialPortId port = SwiftElFuncSendSerialData.SerialPortId.UART)
        {
            Render(handler);
            handler.SwiftFuns.Add(new SwiftElFuncSendSerialData() {PortId = port});
        }

        public void Dispose()
        {
            // Only the queued list is emptied; functions already rendered into a handler remain
            // there.
            m_sequence.Clear();
        }

        /// <summary>
        /// The static helpers build a single function and never touch an instance's list.
        /// </summary>
        internal static SwiftElFuncAllocDataBuf ElFunAllocate(SwiftElParam bufferSize)
        {
            return new SwiftElFuncAllocDataBuf { BufLenght = bufferSize };
        }

        internal static SwiftElFuncToTxDataStream ElFunWriteStream(SwiftElParam value, TPackAlgorithm size)
        {
            return new SwiftElFuncToTxDataStream { Variable = value, Algorithm = size };
        }

        internal static SwiftElFuncToTxDataStream ElFunWriteStream(SwiftElGlobalVariable value)
        {
            return new SwiftElFuncToTxDataStream { Variable = value, Algorithm = value.VariableType };
        }

        /// <summary>
        /// Builds the same function that the instance TraceEvent appends, for the caller to place.
        /// </summary>
        internal static SwiftElFuncTraceEvent TraceEvent(TControl priority)
        {
            return new SwiftElFuncTraceEvent { Control = priority, Event = TEvent.VarLenDebugData };
        }

        internal static SwiftElFuncSendTxBufToNetwork SendToUdp(String ip, UInt16 port)
        {
            // The UDP sender uses the RawData protocol, while SendToTcp uses TcpRawData.
            return new SwiftElFuncSendTxBufToNetwork {IP = ip, Port = port, Protocol = SwiftElFuncSendToNetwork.TDataProtocol.RawData};
        }

        internal static SwiftElFuncSendTxBufToNetwork SendToTcp(String ip, UInt16 port)
        {
            return new SwiftElFuncSendTxBufToNetwork { IP = ip, Port = port, Protocol = SwiftElFuncSendToNetwork.TDataProtocol.TcpRawData };
        }

        /// <summary>
        /// The three serial senders differ only in the port id they set.
        /// </summary>
        internal static SwiftElFuncSendSerialData SendToUart()
        {
            return new SwiftElFuncSendSerialData { PortId = SwiftElFuncSendSerialData.SerialPortId.UART };
        }

        internal static SwiftElFuncSendSerialData SendToRs232()
        {
            return new SwiftElFuncSendSerialData { PortId = SwiftElFuncSendSerialData.SerialPortId.RS232 };
        }

        internal static SwiftElFuncSendSerialData SendToRs485()
        {
            return new SwiftElFuncSendSerialData { PortId = SwiftElFuncSendSerialData.SerialPortId.RS485 };
        }
    }
}
