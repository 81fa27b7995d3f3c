using System;
using System.Collections.Generic;
using System.Linq;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Configurations.Annotations;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic;

namespace GALVETIX.Swift.DeviceConnectors.Commands.El
{
    /// <summary>
    /// Implement SWIFT base EL commands.
    /// </summary>
    public abstract class SwiftElBase: IDisposable
    {
        /// <summary>
        /// Its MaxBinarySize caps the total configuration length in both write helpers.
        /// </summary>
        public SwiftElMemberInfo ElInfo { get; }
        public abstract void ExecuteElHandler(byte[] elHandler);
        /// <summary>
        /// Reads Event Logic binary messages from the device.
        /// </summary>
        /// <returns> Concatenated Event Logic binary messages in same order as they were read from the device.</returns>
        /// <param name="progress"> Object that implements <see cref="IProgress{T}"/> interface and will be used to track procedure status. Could be null.</param>
        /// <exception cref="SwiftDeviceIoException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        public abstract byte[] ReadEventLogic([CanBeNull]SwiftProgress progress);
        /// <summary>
        /// Writes the Event Logic's binary representations to the device.
        /// </summary>
        /// <param name="elConfiguration">Openssl filtered Event Logic binary messages.</param>
        /// <param name="data">User data binary message.</param>
        /// <param name="progress"> Object that implements <see cref="IProgress{T}"/> interface and will be used to track procedure status. Could be null.</param>
        /// <exception cref="SwiftDeviceIoException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        public abstract void WriteEventLogic(byte[] elConfiguration, byte[] data, [CanBeNull]SwiftProgress progress);
        /// <summary>
        /// Writes the Event Logic's binary messages and user data protected form PELID efect to the device.
        /// </summary>
        /// <param name="elConfiguration">Openssl filtered Event Logic binary messages.</param>
        /// <param name="data">User data binary message.</param>
        /// <param name="progress"> Object that implements <see cref="IProgress{T}"/> interface and will be used to track procedure status. Could be null.</param>
        /// <exception cref="SwiftDeviceIoException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="SwiftDeviceErrorReplyException"></exception>
        public abstract void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, [CanBeNull]SwiftProgress progress);
        /// <summary>
        /// Sets to factory state Event Logic of the device.
        /// </summary>
        public abstract void ClearEl();
        /// <summary>
        /// Internal resource cleanup.
        /// </summary>
        public abstract void Dispose();
        /// <summary>
        /// Initializes internal instance.
        /// </summary>
        /// <param name="elInfo">GoB EL component info.</param>
        protected SwiftElBase(SwiftElMemberInfo elInfo)
        {
            // Every derived class reads ElInfo.MaxBinarySize, so a null info is rejected up front.
            if (elInfo == null)
                throw new ArgumentNullException(nameof(elInfo));
            ElInfo = elInfo;
        }
        /// <summary>
        /// Write Event Logic configuration using SWIFT v2 protocol commands.
        /// </summary>
        /// <param name="swiftClient"></param>
        /// <param name="elConfiguration"></param>
        /// <param name="maxBinarySize"></param>
        /// <param name="progress"></param>
        protected static void WriteElConfigurationV2(SwiftClient swiftClient, List<byte[]> elConfiguration, uint maxBinarySize, SwiftProgress progress)
        {
            if (elConfiguration == null)
                throw new ArgumentNullException(nameof(elConfiguration));

            // The limit applies to the sum of all message lengths, e.g. messages of 100 and 200
            // bytes count as 300; a null element throws here.
            var len = elConfiguration.Sum(b => b.Length);
            if (len > maxBinarySize)
                throw new ArgumentOutOfRangeException(nameof(elConfiguration), len, $"EL Configuration size exceed maximum value {maxBinarySize} bytes.");

            // The first message erases and writes, the rest append, so an empty list throws here
            // before anything is sent.
            swiftClient.Request(new SwiftDeviceEraseWriteGeoCfgRequest(elConfiguration[0]));
            // Progress counts messages, not bytes: with 3 messages it reports 1/3, 2/3 and 3/3.
            progress?.Report(new SwiftProgressEventArgs(elConfiguration.Count, 1));
            for (var i = 1; i < elConfiguration.Count; i++)
            {
                swiftClient.Request(new SwiftDeviceWriteGeoCfgRequest(elConfiguration[i]));
                progress?.Report(new SwiftProgressEventArgs(elConfiguration.Count, i+1));
            }
        }
        /// <summary>
        /// Write Event Logic configuration using SWIFT v4 protocol commands.
        /// </summary>
        /// <param name="swiftClient"></param>
        /// <param name="elConfiguration"></param>
        /// <param name="maxBinarySize"></param>
        /// <param name="progress"></param>
        /// <exception cref="SwiftDeviceIoException"></exception>
        protected static void WriteElConfigurationV4([NotNull] SwiftClient swiftClient, byte[] elConfiguration, uint maxBinarySize, SwiftProgress progress)
        {
            if (swiftClient == null)
                throw new ArgumentNullException(nameof(swiftClient));
            if (elConfiguration == null)
                throw new ArgumentNullException(nameof(elConfiguration));
            if (elConfiguration.Length > maxBinarySize)
                throw new ArgumentOutOfRangeException(nameof(elConfiguration), elConfiguration.Length, $"EL Configuration size exceed maximum value {maxBinarySize} bytes.");

            // получить максимальный размер сообщения, кратный 256 
            var maxLen = (int)swiftClient.CalculateMessagePayloadSize();
            // Rounding down to a multiple of 256 keeps each chunk start on a 256-byte boundary,
            // e.g. a payload of 1000 becomes 768.
            maxLen =  maxLen & ~0xFF;
            // A payload under 256 rounds to zero, which would never advance the loop, so it is
            // rejected.
            if (maxLen <= 0)
                throw new SwiftDeviceIoException($"Wrong Device message size {maxLen}");
            // An empty configuration sends no request at all.
            for (int i = 0; i < elConfiguration.Length; )
            {
                int len;
                // The header holds the chunk start in 256-byte units, e.g. byte 768 is offset 3;
                // this is exact because i is always a multiple of 256.
                var offset = (ushort)(i >> 8);
                if (i + maxLen < elConfiguration.Length)
                {
                    len = maxLen;
                }
                else
                {
                    len = elConfiguration.Length - i;
                    // The top bit marks the final chunk, including a final chunk of full
                    // maxLen size.
                    offset |= 0x8000;
                }

                var binary = new byte[len + 2];                
                // Each request is a two-byte little-endian header followed by the chunk bytes.
                SwiftFormatter.WriteLeUInt16(binary, 0, offset);
                Buffer.BlockCopy(elConfiguration, i, binary, 2, len);

                swiftClient.Request(new SwiftDeviceWriteElCfgRequest(binary));
                // Progress reports the start offset of the chunk just sent, so it never reaches
                // the full length.
                progress?.Report(new SwiftProgressEventArgs(elConfiguration.Length, i));
                i += maxLen;
            }
        }
    }
}
