/*
 * Sends the Reset transfer operation with an empty parameter section. Dump adds nothing to the
 * base text.
 */
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public class SwiftTransferResetMessage : SwiftTransferOperationMessage
    {
        public SwiftTransferResetMessage() : base(SwiftTransferOperations.Reset)
        {
        }

        protected override void RenderParameters(Stream stream)
        {
            // No params for this command
        }

        protected override void DumpAppend(StringBuilder sb)
        {
        }
    }
}
