namespace GALVETIX.Swift.DeviceConnectors.Commands.UserData
{
    using System;
    using Exceptions;
    using Messages.SwiftV2.Messages.DeviceOperatios.ExternalMemory;
    using SwiftClients;
    using GALVETIX.Swift.Configurations.Annotations;
    using Objects;
    using Backbone;
    using System.Linq;

    /// <summary>
    ///   Describes Swift user data access class.
    /// </summary>
    public abstract class SwiftUserDataBase : IDisposable
    {
        #region Public Methods

        /// <summary>
        ///   Reads user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        /// <returns> User data bytes. </returns>
        public abstract byte[] ReadUserData(SwiftProgress progress);

        /// <summary>
        ///   Writes the user data.
        /// </summary>
        /// <param name="udBytes"> User data. </param>
        /// <param name="progress"> The reporting progress. </param>
        public abstract void WriteUserData(byte[] udBytes, SwiftProgress progress);

        /// <summary>
        ///   Erases user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        public abstract void EraseUserData(SwiftProgress progress);

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public abstract void Dispose();

        #endregion

        #endregion
    }

    /// <summary>
    ///   Describes standard Swift user data access methods.
    /// </summary>
    public class SwiftUserDataCommands : SwiftUserDataBase
    {
        #region Fields declaration

        /// <summary>
        ///   The client.
        /// </summary>
        private SwiftClient m_swiftClient;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="SwiftUserDataCommands" /> class.
        /// </summary>
        /// <param name="swiftClient"> The client. </param>
        /// <param name="udInfo"> The user data info. </param>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="swiftClient" /> is <see langword="null" />.
        ///   <br />
        ///   -or-
        ///   <br />
        ///   <paramref name="udInfo" /> is <see langword="null" />.
        /// </exception>
        public SwiftUserDataCommands([NotNull] SwiftClient swiftClient, [NotNull] SwiftUdMemberInfo udInfo)
        {
            if (swiftClient == null)
                throw new ArgumentNullException(nameof(swiftClient));
            if (udInfo == null)
                throw new ArgumentNullException(nameof(udInfo));
            m_swiftClient = swiftClient;
            UdInfo = udInfo;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets the ud info.
        /// </summary>
        /// <value> The ud info. </value>
        public SwiftUdMemberInfo UdInfo { get; }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Reads user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        /// <returns> User data bytes. </returns>
        [NotNull]
        public override byte[] ReadUserData(SwiftProgress progress)
        {
            // A chunk that starts with 8 bytes of 0xFF is taken as erased flash, which marks the
            // end of the stored data.
            var emptySector = new byte[] {0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
            // The buffer is sized to the maximum and trimmed at the end to the detected length.
            var udData = new byte[(int) UdInfo.MaximumSize];

            //ensure what we receive the data size requested from the device
            var messagePayloadSize = m_swiftClient.CalculateMessagePayloadSize();
            var udSize = UdInfo.MaximumSize;

            // The data is read in chunks of the client's payload size until the maximum size, an
            // erased chunk, or the end of a zip archive is reached.
            for (uint position = 0; position < udSize; position += messagePayloadSize)
            {
                var request = new SwiftDeviceReadUserDataRequest(position, messagePayloadSize);
                var responce = (SwiftDeviceReadUserDataReply) m_swiftClient.Request(request);
                // A short or long reply would break the offset arithmetic, so it is rejected with
                // an exception.
                if (responce.UserDataSector.Length != messagePayloadSize)
                {
                    throw new SwiftDeviceErrorReplyException("Reply payload size does not match the requested size.",
                        request, responce, this);
                }
                if (responce.UserDataSector.Take(emptySector.Length).SequenceEqual(emptySector))
                {
                    // Reading stops at the first erased chunk. Data before it is kept, and the
                    // chunk itself is not copied.
                    udSize = position;
                    break;
                }

                Buffer.BlockCopy(responce.UserDataSector, 0, udData, (int) position, responce.UserDataSector.Length);

                //looking for the end of central directory record of a zip archive
                var zipEndSignature = new byte[] {0x50, 0x4B, 0x05, 0x06};
                // The search starts 4 bytes before this chunk so that a signature split across two
                // chunks is still found. For position 124 and payload 62, the scan covers 120 to
                // 182.
                var searchStart = position > zipEndSignature.Length
                    ? position - (uint) zipEndSignature.Length
                    : 0u;
                for (var index = searchStart;
                    index <= (long) (position + messagePayloadSize) - zipEndSignature.Length;
                    index++)
                {
                    if (udData.Skip((int) index).Take(zipEndSignature.Length).SequenceEqual(zipEndSignature))
                    {
                        // In the end-of-central-directory record, the comment length is at offset
                        // 20. The record is 22 bytes plus the comment, which gives the archive's
                        // total size.
                        var commentLength = SwiftFormatter.ReadLeUInt16(udData, (int) index + 20);
                        // udSize shrinking below position + payload ends the loop after this
                        // iteration.
                        udSize = index + 22u + commentLength;
                        break;
                    }
                }

                if (progress != null)
                {
                    var receivedLength = (int) (position + messagePayloadSize);
                    // The reported progress is capped at the detected size, so it never exceeds
                    // 100%.
                    if (receivedLength > udSize)
                        receivedLength = (int) udSize;
                    progress.Report(new SwiftProgressEventArgs((int) udSize, receivedLength));
                }
            }

            // The result is trimmed to the detected size, or to the maximum if no end marker was
            // found.
            Array.Resize(ref udData, (int) udSize);
            return udData;
        }

        /// <summary>
        ///   Writes the user data.
        /// </summary>
        /// <param name="udBytes"> User data. </param>
        /// <param name="progress"> The reporting progress. </param>
        /// <exception cref="ArgumentNullException">
        ///   <paramref name="udBytes" /> is <see langword="null" />.
        /// </exception>
        public override void WriteUserData(byte[] udBytes, SwiftProgress progress)
        {
            if (udBytes == null)
                throw new ArgumentNullException(nameof(udBytes));
            if (udBytes.Length > UdInfo.MaximumSize)
            {
                throw new ArgumentOutOfRangeException(nameof(udBytes), udBytes.Length,
                    string.Format("User data size exceed maximum value {0} bytes.", UdInfo.MaximumSize));
            }

            // The whole area is erased before writing, so stale bytes after the new data read back
            // as 0xFF.
            EraseUserData(progress);

            //ensure what we receive the data size requested from the device
            var messagePayloadSize = m_swiftClient.CalculateMessagePayloadSize();

            for (uint position = 0; position < udBytes.Length; position += messagePayloadSize)
            {
                // Each chunk is pre-filled with 0xFF so that a short final chunk is padded like
                // erased flash.
                var emptySector = new byte[messagePayloadSize];
                for (int i = 0; i < messagePayloadSize; i++)
                    emptySector[i] = 0xff;
                // tail is the number of real bytes in this chunk. Only the last chunk can have
                // fewer than the payload size.
                int tail = messagePayloadSize > udBytes.Length - position
                    ? (int) (udBytes.Length - position)
                    : (int) messagePayloadSize;
                Buffer.BlockCopy(udBytes, (int) position, emptySector, 0, tail);

                var request = new SwiftDeviceWriteUserDataRequest(emptySector, position);
                var responce = (SwiftDeviceWriteUserDataReply) m_swiftClient.Request(request);
                // The device echoes the address it wrote, and a different address aborts the
                // write.
                if (responce.SectorAddress != position)
                {
                    throw new SwiftDeviceErrorReplyException("Reply Sector Address does not match the requested Address.",
                        request, responce, this);
                }

                progress?.Report(new SwiftProgressEventArgs(udBytes.Length, position + tail));
            }
        }

        /// <summary>
        ///   Erases user data.
        /// </summary>
        /// <param name="progress"> The reporting progress. </param>
        public override void EraseUserData(SwiftProgress progress)
        {
            // The erase is a single request. The progress argument is not reported here.
            m_swiftClient.Request(new SwiftDeviceEraseUserDataRequest());
        }

        #region IDisposable Members

        /// <summary>
        ///   Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            m_swiftClient = null;
        }

        #endregion

        #endregion
    }
}
