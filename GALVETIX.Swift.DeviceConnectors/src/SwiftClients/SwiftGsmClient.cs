/*
 * Carries device messages over UDP to one radio, wrapping each outgoing message in a GprsMessage
 * tagged with the radio id and a one-byte transaction id. Send(Message, int) reserves a free
 * transaction id in m_transactions, sends, then blocks until ProcessDataReceived matches an
 * incoming Ack to that id. Non-ack packets for this radio are acknowledged at once and queued to
 * m_rxQueue. The queue's worker, process_rx, hands their inner data to the base class parser. Open
 * builds the queue and transaction table before subscribing to the connector, and Close tears them
 * down.
 */
using System;
using System.Diagnostics;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.GPRS;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    public class SwiftGsmClient : SwiftClient
    {
        /// <summary>
        /// Максимальное время ожидания ответа, устанавливаемое в специфических случаях.
        /// </summary>
        public const int MaxTimeOut = 10000;

        /// <summary>
        /// Incoming packets whose RadioId differs from this value are dropped, and every outgoing
        /// packet carries it.
        /// </summary>
        private readonly int m_radioId;
        /// <summary>
        /// Static, so every instance draws transaction ids from one shared counter; Send(Message,
        /// int) skips any id that StartWait refuses.
        /// </summary>
        private static volatile byte m_nextTransactionId;

        /// <summary>
        /// Pending sends keyed by transaction id; it is replaced on each Open and set to null by
        /// Close, which is why Send's finally uses ?.
        /// </summary>
        private RequestProcessor<byte, GprsMessage> m_transactions;

        private readonly SwiftUdpConnector m_connector;
        private AsyncQueue<GprsMessage> m_rxQueue;

        public SwiftGsmClient(SwiftGsmConnection connection, int deviceMaxMessageSize, int deviceTimeout)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            m_connector = SwiftUdpConnector.Create(connection);
            m_radioId = (int)connection.RadioId;
            // A device limit of 2000 gives 1432, and a limit of 500 gives 500; the ClientBase
            // getter also caps it by the connector's MaxMessageSize.
            MaxMessageSize = Math.Min(1432, deviceMaxMessageSize);
            // The timeout never drops below MaxTimeOut: deviceTimeout 3000 gives 10000, while
            // 15000 stays 15000.
            TimeOut = Math.Max(MaxTimeOut, deviceTimeout);
        }

        public SwiftGsmClient(SwiftGsmConnection connection, int deviceMaxMessageSize) 
            : this(connection, deviceMaxMessageSize, 0) { }

        /// <summary>
        /// Returns the UDP connector created in the constructor, so ClientBase's protected setter
        /// is not used here.
        /// </summary>
        public override SwiftConnector Connector
        {
            get { return m_connector; }
        }

        public override bool Open()
        {
            // Both helpers exist before base.Open subscribes to the connector's events, so the
            // first packet ProcessDataReceived handles finds them. Creating new ones on each Open
            // lets the client reopen after Close has nulled them.
            m_rxQueue = new AsyncQueue<GprsMessage>(string.Format("{0}_rxQueue", this), process_rx);
            m_transactions = new RequestProcessor<byte, GprsMessage>(this + "_RequestProcessor");
            return base.Open();
        }

        protected override void Close(CloseReason reason)
        {
            // The receive queue goes first so queued packets stop being processed; the transaction
            // table is disposed only after base.Close has unsubscribed from the connector and
            // raised Disconnected.
            m_rxQueue?.Dispose();
            m_rxQueue = null;

            base.Close(reason);
            m_transactions?.Dispose();
            m_transactions = null;
        }

        private byte NextTransaction()
        {
            unchecked
            {
                // Wraps from 255 back to 0 instead of throwing.
                return m_nextTransactionId++;
            }
        }

        /// <summary>
        /// Отправляет сообщение. Реализует интерфейс отправки для <see cref="SwiftClient"/>
        /// </summary>
        /// <param name="message">Сообщения</param>
        public override void Send(Message message)
        {
            if (!Send(message, TimeOut))
            {
                throw new SwiftDevicePostMessageException(message, this);
            }
        }

        /// <summary>
        /// Отправляет сообщения. Реализует интерфейс отправки для <see cref="SwiftClient"/>
        /// </summary>
        /// <param name="message">Сообщения</param>
        /// <exception cref="SwiftDevicePostMessageException"></exception>
        public override void Send(SwiftDeviceOperationRequest message)
        {
            if (message.MessageId == -1)
            {
                // -1 marks a request with no id yet; any other value, including other negatives,
                // is sent as is.
                message.MessageId = NextRequestId();
            }
            if (!Send(message, TimeOut))
            {
                throw new SwiftDevicePostMessageException(message, this);
            }
        }

        /// <summary>
        /// Отправляет сообщение и ожидает подтверждения его доставки.
        /// </summary>
        /// <param name="message">Сообщения</param>
        /// <param name="timeOut">Таймаут отправки сообщения</param>
        /// <returns>True если сообщения отправлено успешно. False - в случаи таймаута</returns>
        /// <exception cref="ArgumentException">Если <see cref="Message"/> равно <see langword="null"/>.</exception>
        /// <exception cref="SwiftDeviceOperationRejectedException">A connection is down.</exception>
        /// <exception cref="SwiftDevicePostMessageException">Сообщение не удалось отправить в очередь.</exception>
        public bool Send(Message message, int timeOut)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            // The same timeOut bounds both the search for a free transaction id and, below, the
            // wait for the acknowledgement, so one call can block for up to about twice timeOut.
            DateTime timeOutAt = DateTime.Now.AddMilliseconds(timeOut);
            byte trId;
            do
            {
                if (IsOpen == false)
                {
                    throw new SwiftDeviceOperationRejectedException(message, this);
                }

                if (DateTime.Now > timeOutAt)
                {
                    throw new SwiftDevicePostMessageException("It is impossible to put a request in the queue.", message, this);
                }

                // Keeps drawing ids until StartWait registers one; the loop ends with an exception
                // instead if the client closes or the deadline passes first.
                trId = NextTransaction();
            } while (m_transactions.StartWait(trId) == false);

            GprsMessage gprs = new GprsMessage(m_radioId, trId, message.Render());
            try
            {
                // base.Send skips this class's Send(Message) override, which would wrap the
                // GprsMessage again and call back into this method.
                base.Send(gprs);
                // A non-null result is the Ack that ProcessDataReceived passed to SetWait for this
                // trId; null is treated as no acknowledgement.
                if (m_transactions.WaitOne(trId, timeOut) != null)
                {
                    return true;
                }
            }
            finally
            {
                // Releases trId on every path so the id can be reserved again; ?. covers Close
                // having set m_transactions to null in the meantime.
                m_transactions?.StopWait(trId);
            }

            // A failed wait caused by the link closing is reported as a rejection instead of a
            // plain false.
            if (IsOpen == false)
            {
                throw new SwiftDeviceOperationRejectedException(message, this);
            }
            return false;
        }

        /// <summary>
        /// Разбор сообщений, полученных от устройства
        /// </summary>
        /// <param name="swiftConnector">Коннектор, который получил данные</param>
        /// <param name="args">Данные, полученные от устройства</param>
        protected override void ProcessDataReceived(SwiftConnector swiftConnector, ConnectorDataRecievedEventArgs args)
        {
            try
            {
                // Parsing errors here, and failures in the steps below, are caught and traced so
                // they never reach the connector's event.
                GprsMessage gprsMessage = new GprsMessage(args.Data);
                if (gprsMessage.RadioId != m_radioId)
                {
                    return;
                }
                
                // An Ack completes a pending Send. Anything else is new data, which is queued for
                // process_rx and acknowledged at once from this thread.
                if (gprsMessage.Flags == GPRSFlags.Ack)
                {
                    m_transactions.SetWait(gprsMessage.TransactionId, gprsMessage);
                }
                else
                {
                    m_rxQueue.Enqueue(gprsMessage);
                    base.Send(gprsMessage.GetAck());
                }
            }
            catch (Exception e)
            {
                Trace.TraceInformation(this + Environment.NewLine + e);
            }
        }

        /// <summary>
        /// Обработка сообщения в отдельном потоке
        /// </summary>
        /// <param name="gprsMessage">Сообщение, полученное от устройства</param>
        private void process_rx(GprsMessage gprsMessage)
        {
            try
            {
                // Runs on the queue's own thread; the inner payload is handed on with the
                // connector's connection as its source.
                base.ProcessDataReceived((SwiftConnector)m_connector,
                    new ConnectorDataRecievedEventArgs(gprsMessage.InnerData, m_connector.Connection));
            }
            catch (Exception e)
            {
                Trace.TraceInformation(this + Environment.NewLine + e);
            }
        }
    }
}
