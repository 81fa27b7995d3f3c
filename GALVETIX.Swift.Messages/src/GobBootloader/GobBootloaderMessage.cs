using GALVETIX.Swift.Backbone;
using System.IO;
using System.Linq;
using System.Text;

namespace GALVETIX.Swift.Messages.GobBootloader
{
    /// <summary>
    /// 
    /// DATA_SENT_HEX_DATA = 0x01,   /* Just Gob's Bootloader uses the data as .hex bytes. */
    ///
    /// DATA_SENT_FLASH_SUCCESS = 0x02, DATA_SENT_FLASH_FAIL = 0x03,/* Flash ok/success */
    ///
    /// DATA_SENT_UPDATE_APP_BEGINNING_ADDR = 0x04, DATA_SENT_UPDATE_APP_BEGINNING_ADDR_ACK = 0x5, DATA_SENT_UPDATE_APP_BEGINNING_ADDR_NACK = 0x6,
    ///
    /// DATA_SENT_QUERY_APP_TYPE = 0x07,
    /// DATA_SENT_QUERY_APP_TYPE_RSP = 0x08,
    ///
    /// DATA_SENT_PAGE_RELOCK = 0x0B, DATA_SENT_PAGE_RELOCK_RSP = 0x0C,
    /// DATA_SENT_PAGE_RELOCK_DISABLE = 0x0D, DATA_SENT_PAGE_RELOCK_DISABLE_RSP = 0x0E,
    /// </summary>
    public abstract class GobBootloaderMessage : Message
    {
        /// <summary>
        /// Used by outgoing commands, which set their type directly.
        /// </summary>
        protected GobBootloaderMessage(GobBootloaderMessageTypes messageType)
        {
            this.MessageType = messageType;
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="data">Raw data to initialize object.</param>
        protected GobBootloaderMessage(byte[] data) : base(data)
        {
            // Used by incoming messages; the first byte is the type, and an empty buffer throws.
            this.MessageType = (GobBootloaderMessageTypes)data[0];
        }

        #region Properties

        internal GobBootloaderMessageTypes MessageType { get; }

        #endregion

        /// <summary>
        /// Frame is the type byte followed by the subclass payload; incoming-only subclasses throw
        /// from RenderPayload.
        /// </summary>
        public override byte[] Render()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                stream.WriteByte((byte)this.MessageType);
                this.RenderPayload(stream);
                return stream.ToArray();
            }
        }

        public override string Dump()
        {
            StringBuilder sb = new StringBuilder(base.Dump());
            sb.AppendFormat("MessageType: {0}\n", this.MessageType);
            return sb.ToString();
        }

        /// <summary>
        /// Factory method to GobBootloaderMessage creation
        /// </summary>
        /// <param name="data">Raw data bytes.</param>
        /// <returns>GobBootloaderMessage object</returns>
        public static GobBootloaderMessage CreateMessage(byte[] data)
        {
            // Only device-to-host types are mapped; everything else, including outgoing types,
            // becomes an unsupported message.
            switch ((GobBootloaderMessageTypes)data[0])
            {
                case GobBootloaderMessageTypes.FlashSuccess:        return new GobBootloaderFlashOkMessage(data);
                case GobBootloaderMessageTypes.FlashFail:           return new GobBootloaderFlashFailMessage(data);
                case GobBootloaderMessageTypes.UpdateAppBeginningAddrAck:    return new GobBootloaderUpdateAppAddrOkMessage(data);
                case GobBootloaderMessageTypes.UpdateAppBeginningAddrNack:   return new GobBootloaderUpdateAppAddrFailMessage(data);
                case GobBootloaderMessageTypes.QueryAppTypeRsp:              return new GobBootloaderAppTypeResponceMessage(data);
                default: return new GobBootloaderUnsupportedMessage(data);
            }
        }

        #region Methods

        /// <summary>
        /// Writes the bytes that follow the type byte.
        /// </summary>
        protected abstract void RenderPayload(Stream stream);

        #endregion
    }

}
