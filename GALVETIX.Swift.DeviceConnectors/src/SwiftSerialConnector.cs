/*
 * Connects to a serial port through the .NET SerialPort class and delivers received bursts as data
 * events. The constructor only configures the port; Open opens it and starts a named background
 * ReadThread that reads until the state becomes Closed. Close, reached from the base class, the
 * port's Disposed event or the reader itself, closes the stream so the blocked read ends, joins
 * the reader unless it is the caller, and raises Disconnected once. Send writes straight to the
 * port and wraps any failure.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;


namespace GALVETIX.Swift.DeviceConnectors
{
    public class SwiftSerialConnector : SwiftConnector
    {
        /// <summary>
        /// Fallback for MaxMessageSize when no port object is set.
        /// </summary>
        public const int DefaultWriteBufferSize = 2048;
        
        /// <summary>
        /// Volatile because MaxMessageSize and the reader thread read it from threads other than
        /// the one that built the connector.
        /// </summary>
        private volatile SerialPort m_serialPort;

        private readonly SwiftSerialConnection m_localConnection;
        /// <summary>
        /// Milliseconds the reader waits for the first byte of a message; it also bounds how long
        /// the loop takes to notice that the state is Closed.
        /// </summary>
        private const int c_readTimeout = 1000;
        private Thread m_rcvThread;
       
        /// <summary>
        /// Creates serial connector using SerialPort object.
        /// </summary>
        /// <param name="localConnection">Serial port.</param>
        protected internal SwiftSerialConnector(SwiftSerialConnection localConnection)
        {
            if (localConnection == null) throw new ArgumentNullException(nameof(localConnection));

            m_localConnection = localConnection; 

            TimeOut = 500;
            HandshakeTimeOut = 500;

            // The port is created here but not opened; opening waits for the first subscriber.
            m_serialPort = new SerialPort(m_localConnection.SerialName, (int) localConnection.Baudrates);

            m_serialPort.ReadTimeout = c_readTimeout;

            m_serialPort.WriteTimeout = TimeOut;

        }
       
        /// <summary>
        /// Serial port to talk.
        /// </summary>
        public override SwiftConnection Connection => m_localConnection;

        public override int MaxMessageSize {
            get
            {
                // Copies the field once so the null check and the read use the same object.
                var port = m_serialPort;
                return port?.WriteBufferSize ?? DefaultWriteBufferSize;
            }
        }


        /// <summary>
        /// Opens the port in nullable data mode without any handshake.
        /// </summary>
        /// <returns>True if open successfull.</returns>
        /// <exception cref="SwiftDeviceIoException">Can be raised if port already opened.</exception>
        /// <exception cref="SwiftDeviceConnectionException">Port can not be opened.</exception>
        protected override bool Open()
        {
            // Opening an already open port is treated as an error rather than a no-op.
            if (m_serialPort.IsOpen)
                throw new SwiftDeviceIoException("Connector is opened.", this);


            try
            {
                m_serialPort.Open();

                // Disposal of the SerialPort itself is treated as device removal.
                m_serialPort.Disposed += SerialPortOnDisposed;

                m_rcvThread = new Thread(ReadThread);
                m_rcvThread.IsBackground = true;
                m_rcvThread.Name = $"{this}.RecevieThread";
                // The thread starts before the state is set to Working; its loop only waits for
                // Closed, and the base class already set Connecting, so it runs at once.
                m_rcvThread.Start();

                ConnectorState = (int)ConnectorStates.Working;
                return true;
            }

            catch (UnauthorizedAccessException e)
            {
                throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.SharingViolation, e);
            }
            catch (System.IO.IOException e)
            {
                // Only one specific I/O failure, together with a particular Win32 error, makes
                // Open return false so the base class closes the connector quietly; every other
                // I/O failure becomes a connection exception.
                if (e.HResult == -2146232800)
                {
                    var errocode = Marshal.GetLastWin32Error();
                    if (errocode == 2)
                    {
                        return false;
                    }
                    throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, e);
                } 
                throw new SwiftDeviceConnectionException(this, SwiftConnectionErrorCodes.Unknown, e);
            }


        }

        private void SerialPortOnDisposed(object sender, EventArgs eventArgs)
        {
            Close(CloseReason.DeviceRemoved);
        }
  
        /// <summary>
        /// Close the connection.
        /// </summary>
        protected override void Close(CloseReason closeReason)
        {

            // The state swap lets only one caller tear down, so the reader calling Close after an
            // outside Close does nothing further and Disconnected is raised once.
            if (Interlocked.Exchange(ref ConnectorState, (int) ConnectorStates.Closed) !=  (int)ConnectorStates.Closed)
            {
                try
                {
                    if (m_serialPort != null)
                    {
                        // Removed before anything else so closing the stream cannot re-enter Close
                        // through the Disposed handler.
                        m_serialPort.Disposed -= SerialPortOnDisposed;
                        // Closing the base stream makes the reader's blocked Read fail, which lets
                        // the Join below return; after device removal the stream is left as it is.
                        if (m_serialPort.IsOpen && (closeReason != CloseReason.DeviceRemoved))
                        {
                            m_serialPort.BaseStream.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.TraceError("{0}.Close({2}). Exception: {1}", this, e, closeReason);
                }

                if (m_rcvThread != null)
                {
                    // The reader calls Close itself when it exits, and joining its own thread
                    // would never return.
                    if (m_rcvThread != Thread.CurrentThread)
                        m_rcvThread.Join();
                    m_rcvThread = null;
                }

               OnDisconnected(new DeviceDisconnectedEventArgs(closeReason));
            }
        }

        /// <summary>
        /// Issues the physical send operation to send the packet to the device.
        /// </summary>
        /// <param name="data">Packet to send.</param>
        /// <exception cref="SwiftDeviceConnectorNotOpenedException">Connector is not opened.</exception>
        /// <exception cref="SwiftDeviceIoException">Port IO has been shutted down.</exception>
        public override void Send(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            if (ConnectorState != (int) ConnectorStates.Working)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            try
            {
                // Every exception, including a write timeout of TimeOut milliseconds, is reported
                // as SwiftDeviceIoException with the original as inner exception.
                m_serialPort.Write(data, 0, data.Length);

            }
            catch (Exception e)
            {
                throw new SwiftDeviceIoException("Exception ocurred", e, this);
            }
        }

        public override void SendTo(byte[] data, SwiftConnection destination)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gathers each burst into one event. For example, a first Read of 12 bytes, a second of 4
        /// and a third that times out after 30 ms give one 16-byte event.
        /// </summary>
        private void ReadThread()
        {
            // Stays Disposed when the loop ends because the state became Closed; Close then does
            // nothing, since the state is already Closed.
            CloseReason closeReason = CloseReason.Disposed;
            while(ConnectorState != (int) ConnectorStates.Closed)
            {
                try
                { 
                    // A new buffer per pass, sized to the port's read buffer, so subscribers can
                    // keep the array they were given.
                    var reciviedBytes = new byte[m_serialPort.ReadBufferSize];
                    m_serialPort.ReadTimeout = c_readTimeout;
                    int readCnt = 0;
                    try
                    {
                        readCnt = m_serialPort.Read(reciviedBytes, 0, reciviedBytes.Length);
                       
                        // Once data has started, a 30 ms gap marks the end of the message.
                        m_serialPort.ReadTimeout = 30;

                        do
                        {
                            readCnt += m_serialPort.Read(reciviedBytes, readCnt, reciviedBytes.Length-readCnt);
                        }
                        while (readCnt < reciviedBytes.Length);

                    }
                    catch (TimeoutException)
                    { }

                    if (readCnt > 0)
                    {
                        Array.Resize(ref reciviedBytes, readCnt);
                        OnDataRecevied(new ConnectorDataRecievedEventArgs(reciviedBytes, m_localConnection));
                    }

                }
                catch (System.IO.IOException e)
                {
                    // One specific I/O failure ends the reader as thread termination; any other
                    // I/O failure is traced and treated as an internal error.
                    if (Marshal.GetHRForException(e) == -2147023901)
                    {
                        closeReason = CloseReason.RxThreadTreminated;
                        break; 
                    }
                    System.Diagnostics.Trace.TraceError("{0}. Exception: {1}", this, e);
                    closeReason = CloseReason.InternalError;
                    break;

                }
                catch (Exception e)
                {
                   // One specific failure is not traced, but like every other exception it still
                   // ends the reader as an internal error.
                   if (e.HResult != -2146233079)
                        System.Diagnostics.Trace.TraceError("{0}. Exception: {1}", this, e);

                    closeReason = CloseReason.InternalError;
                    break;
                }
            }
            // Every exit path closes the connector with the reason found, which also raises
            // Disconnected if no other Close ran first.
            Close(closeReason);
        }

        /// <summary>
        /// Returns a shared connector for the connection or creates a new one.
        /// </summary>
        /// <param name="connection">Serial port.</param>
        public static SwiftSerialConnector Create(SwiftSerialConnection connection)
        {
            lock (AllocatedConnectors)
            {
                // The cast assumes any reusable connector found for a serial connection is a
                // serial connector.
                var connector = (SwiftSerialConnector)LookupConnecotr(connection);
                if (connector == null)
                {
                    connector = new SwiftSerialConnector(connection);
                    AllocatedConnectors.Add(connector);
                }
                return connector;
            }
        }
    }
}
