/*
 * Represents the write request that sends device settings; rendering writes the action byte and
 * then the device's own parameters.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Messages.Swift.Device;


namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class ProgrammWriteMessage : ProgrammMessage
    {
        public ProgrammWriteMessage(BaseTrackerDevice device) : base(ProgrammActions.Write)
        {
            this.m_device = device;
        }

        internal ProgrammWriteMessage(byte[] data)    :   base(data)
        {
        }


        /// <summary>
        /// Only the public constructor sets this; the parsing constructor leaves it null, and Dump
        /// allows for that.
        /// </summary>
        private readonly BaseTrackerDevice m_device;

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);
            m_device.RenderParameters(stream);
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            if (this.m_device != null)
            {
                sb.AppendLine(this.m_device.ToString());
            }
        }
    }
}
