/*
 * Represents the read request for device settings. The outgoing form carries nothing beyond the
 * action, while a parsed message holds the device decoded from offset 2.
 */
using System;
using System.Text;
using GALVETIX.Swift.Messages.Swift;
using GALVETIX.Swift.Messages.Swift.Device;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class ProgrammReadMessage : ProgrammMessage
    {
        public ProgrammReadMessage() : base(ProgrammActions.Read)
        {

        }

        internal ProgrammReadMessage(Byte[] data)    :   base(data)
        {
            this.Device = BaseTrackerDevice.Parse(data, 2);
        }

        public BaseTrackerDevice Device {get; private set; }

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            // Outgoing instances have no Device, so Dump skips it.
            if (this.Device != null)
            {
                sb.AppendLine(this.Device.ToString());
            }
        }
    }
}
