using System;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Helpers;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients
{
    /// <summary>
    /// Внутреннее состояние асинхронной операции с устройством.
    /// </summary>
    public class SwiftDeviceAsyncOperation : AsyncState<SwiftDeviceOperationReply>
    {
        public SwiftDeviceAsyncOperation(SwiftDeviceOperationRequest request,
            byte retries, int timeout, 
            Action<AsyncState<SwiftDeviceOperationReply>> callback,
            Action<AsyncState<SwiftDeviceOperationReply>> @return) 
            : base(callback, timeout)
        {
            if (callback == null)
            {
                throw new ArgumentNullException("callback");
            }

            if (retries < 1)
            {
                throw new ArgumentOutOfRangeException("retries");
            }

            Request = request;
            // Starts at the retry count. It is the number of sends still allowed for this request.
            SendCtr = retries;
            Return = @return;
        }

        /// <summary>
        /// Запрос, переданный прикладным кодом.
        /// </summary>
        public SwiftDeviceOperationRequest Request { get; }

        /// <summary>
        /// Количество попыток отправки запроса.
        /// </summary>
        internal byte SendCtr { get; set; }

        /// <summary>
        /// Исключение, описывающее ошибку, возникшую при обработке запроса.
        /// </summary>
        internal Exception Error { get; set; }

        /// <summary>
        /// Действие, вызываемое после обработки ответа от устройства.
        /// </summary>
        internal Action<AsyncState<SwiftDeviceOperationReply>> Return { get; }
    }
}
