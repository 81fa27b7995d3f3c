using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Абстрактный клиент к устройству.
    /// </summary>
    public abstract class ClientBase
    {
        #region Public events

        /// <summary>
        /// Делегат события получения данных от устройства
        /// </summary>
        /// <param name="sender">Источник потока</param>
        /// <param name="args">Полученные данные</param>
        public delegate void DataRecievedEventHandler(ClientBase sender, Message args);

        /// <summary>
        /// Событие получения данных от устройства
        /// </summary>
        public event DataRecievedEventHandler DataReceived;


        /// <summary>
        /// Делегат события разрыва подключения к устройству
        /// </summary>
        /// <param name="sender">Источник потока</param>
        /// <param name="args">Данные события</param>
        public delegate void DisconnectedEventHandler(ClientBase sender, DeviceDisconnectedEventArgs args);

        /// <summary>
        /// Событие разрыва подключения к устройству
        /// </summary>
        public event DisconnectedEventHandler Disconnected;

        #endregion //Public events

        #region Private fields
        /// <summary>
        /// Static counter. m_clientIndex is printed by ToString to tell instances apart.
        /// </summary>
        private static ulong m_clientIndexer;
        private readonly ulong m_clientIndex;
        /// <summary>
        /// 1 means closed and 0 means open. It is changed only with Interlocked, so Close runs its
        /// body once per Open.
        /// </summary>
        private int m_disconnected;
        private int m_timeOut;
        private int m_maxMessageSize;
        #endregion

        /// <summary>
        /// Получение с корректировкой на реализацию транспорта
        /// </summary>
        public int TimeOut
        {
            // The effective timeout is the larger of the transport timeout and the client timeout.
            // For example, a connector value of 500 and a client value of 200 give 500.
            get { return Math.Max(Connector.TimeOut, m_timeOut); }
            set { m_timeOut = value; }
        }

        /// <summary>
        /// Получение с корректировкой на реализацию транспорта
        /// </summary>
        public int MaxMessageSize
        {
            // The effective size is the smaller of the two. For example, a connector value of 1432
            // and a client value of 346 give 346.
            get { return Math.Min(Connector.MaxMessageSize, m_maxMessageSize); }
            protected set { m_maxMessageSize = value; }
        }

        /// <summary>
        /// Количество ретраев. Не все используют. Должно быть > 0
        /// </summary>
        public byte RequestRetries { get; set; }

        #region Public Properties

        /// <summary>
        /// Коннектор
        /// </summary>
        public virtual SwiftConnector Connector { get; protected set; }


        /// <summary>
        /// Возвращает значение, показывающее установлено ли подключение к устройству.
        /// </summary>
        public virtual bool IsOpen
        {
            get
            {
                // The client counts as open only while it is not closed and the connector reports
                // Opened.
                return m_disconnected != 1 &&
                       Connector != null &&
                       Connector.State == ConnectorStates.Opened;
            }
        }

        #endregion //Public properties

        #region Public methods

        /// <summary>
        /// Открытие подключения с устройством. Перед открытием также происходит проверка, что устройство в сети.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> если подключение открыто и устройство в сети.
        /// Иначе <see langword="false"/>
        /// </returns>
        /// <exception cref="InvalidOperationException"/>
        /// <exception cref="ArgumentException"><see cref="SwiftDeviceDiscoverInfo.EndPoint"/> имеет неверный формат или содержит нулевой IP или 0 порт.</exception>
        /// <exception cref="ArgumentNullException"><see cref="SwiftDeviceDiscoverInfo.DeviceTypes"/> равно <see langword="null"/>.</exception>
        /// <exception cref="SocketException">Выбрасывается при неверном типе протокола или примитива подключения, что не совпадает с типом устройства</exception> +
        /// <exception cref="IOException">Ошибка ввода-вывода.</exception>
        /// <exception cref="InvalidSwiftRequestException">Не верный запрос <see cref="MessageTypes.SwiftDeviceInfoQuery"/>.</exception>
        /// <exception cref="SwiftDeviceConnectException"> Устройство с указанным дескриптором не найдено!</exception>
        /// <exception cref="SwiftDeviceConnectorException"> Исключение возвращенное нижним уровнем.</exception>
        public virtual bool Open()
        {
            // Subclasses set Connector in their constructor. A null connector here means
            // construction did not finish.
            if (Connector == null)
            {
                throw new InvalidOperationException("Connector is NULL");
            }

            // Resetting the flag first lets a later Close run again after a reopen.
            Interlocked.Exchange(ref m_disconnected, 0);
            // Every Open adds handlers. Close removes one pair, so calling Open twice without
            // Close delivers data twice.
            Connector.Disconnected += ConnectorOnDisconnected;
            Connector.DataReceived += ProcessDataReceived;
            // The result depends only on the connector's current state. The handlers stay attached
            // even when this returns false.
            return Connector.State == ConnectorStates.Opened;
        }

        /// <summary>
        /// Попытка открытия подключения с возможностью отмены.
        /// </summary>
        public bool TryOpen(CancellationToken ct)
        {
            // If cancelled before this method returns, the connector is force-disposed. A cancellation
            // that arrives after Open succeeded still makes this return false.
            using (ct.Register(() => Connector.ForcedDisposing(ProcessDataReceived)))
            {
                if (!Open())
                {
                    // A failed Open leaves handlers attached, so the connector is force-disposed here.
                    Connector.ForcedDisposing(ProcessDataReceived);
                    return false;
                }
                return !ct.IsCancellationRequested;
            }
        }

        /// <summary>
        /// Получение информации об устройстве
        /// </summary>
        /// <returns>Информация об устройстве</returns>
        public abstract SwiftDeviceInfo GetDeviceInfo();

        /// <summary>
        /// Отключение от устройства (закрытие интерфейса соединения)
        /// </summary>
        /// <param name="sender">Источник проишествия</param>
        /// <param name="args">Информация о причине отключения</param>
        private void ConnectorOnDisconnected(SwiftConnector sender, DeviceDisconnectedEventArgs args)
        {
            Close(args.Reason);
        }

        /// <summary>
        /// Отправляет сообщение устройству с помощью <see cref="Connector"/>
        /// </summary>
        /// <param name="message">Сообщение для отправки</param>
        /// <exception cref="ArgumentNullException"><see cref="Message"/> равно <see langword="null"/>.</exception>
        /// <exception cref="SwiftDeviceConnectorNotOpenedException"><see cref="IsOpen"/> равно <see langword="false"/>.</exception>
        /// <exception cref="SwiftDeviceMessageRenderException">Не удалось создать данные для передачи.</exception>
        public virtual void Send(Message message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            // Checked after the null check, so a null message always throws ArgumentNullException
            // even while closed.
            if (IsOpen == false)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            // An empty render counts as an error, so nothing is sent for it.
            byte[] buffer = message.Render();
            if (buffer == null || buffer.Length == 0)
            {
                throw new SwiftDeviceMessageRenderException("Message payload is null or empty.", this, message);
            }

            Connector.Send(buffer);
        }

        /// <summary>
        /// Отправляет массив байт устройству
        /// </summary>
        /// <param name="data">Данные</param>
       public virtual void Send(byte[] data)
        {
            // An empty array is not rejected here and is passed to the connector.
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            if (IsOpen == false)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            Connector.Send(data);
        }

        public void SendTo(byte[] data, SwiftConnection destination)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }
            if (IsOpen == false)
            {
                throw new SwiftDeviceConnectorNotOpenedException(this);
            }

            Connector.SendTo(data, destination);
        }

        /// <summary>
        /// Закрытие подключения.
        /// </summary>
        public virtual void Close()
        {
            Close(CloseReason.Disposed);
        }
        #endregion //Public methods

        protected abstract void ProcessDataReceived(SwiftConnector swiftConnector,
                                    ConnectorDataRecievedEventArgs args);

        protected virtual void Close(CloseReason reason)
        {
            // Only the first caller gets past this point, so unsubscribing and the Disconnected
            // event happen once.
            if (Interlocked.Exchange(ref m_disconnected, 1) == 1)
            {
                return;
            }

            if (Connector != null)
            {
                Connector.Disconnected -= ConnectorOnDisconnected;
                Connector.DataReceived -= ProcessDataReceived;
            }

            // IgnoreErrors, Disposed and ForcedDisposing are expected reasons. Any other reason is
            // traced as abnormal.
            if (reason != CloseReason.IgnoreErrors &&
                reason != CloseReason.Disposed &&
                reason != CloseReason.ForcedDisposing)
            {
                Trace.TraceWarning("{0}: Abnormal connection closing ({1})", this, reason);
            }
            Disconnected?.Invoke(this, new DeviceDisconnectedEventArgs(reason));
        }

        /// <summary>
        /// Вызов события получения данных
        /// </summary>
        /// <param name="message">Полученное сообщение</param>
        protected void OnDataReceived(Message message)
        {
            // Messages that arrive after the client is closed are dropped and never reach
            // subscribers.
            if (IsOpen)
            {
                DataReceived?.Invoke(this, message);
            }
        }

        public override string ToString()
        {
            return $@"{GetType().Name}[{m_clientIndex}]({Connector})";
        }

        public abstract void SystemReset();
    }
}
