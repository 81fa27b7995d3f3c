/*
 * Requests a read of the device configuration. It sends the Read operation code with an empty
 * parameter section, and Dump adds Device text only when Device is set.
 */
using GALVETIX.Swift.Backbone;
using System.IO;
using System.Text;
using GALVETIX.Swift.Messages.Swift.Device;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferReadMessage : SwiftTransferOperationMessage
    {
        public SwiftTransferReadMessage() : base(SwiftTransferOperations.Read) 
        {

        }

        public BaseTrackerDevice Device { get; private set; }

        protected override void RenderParameters(Stream stream)
        {
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            if (this.Device != null)
            {
                sb.AppendLine(this.Device.ToString());
            }
        }
    }
}
