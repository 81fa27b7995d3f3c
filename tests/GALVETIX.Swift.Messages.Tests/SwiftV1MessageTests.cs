using GALVETIX.Swift.Messages.SwiftV1;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer;
using Xunit;

namespace GALVETIX.Swift.Messages.Tests
{
    public class SwiftV1MessageTests
    {
        [Fact]
        public void Transfer_requests_render_their_operation_and_replies_parse_by_reply_code()
        {
            Assert.Equal(new byte[] { 0x51 }, new SwiftTransferReadMessage().Render());
            Assert.Equal(new byte[] { 0x52, 0, 0, 0, 0xCA, 0xFE }, new SwiftTransferWriteMessage(new byte[] { 0xCA, 0xFE }).Render());

            var reply = Assert.IsType<SwiftTransferReadReplyMessage>(
                SwiftTransferOperationReply.CreateSwiftTransferOperationMessage(new byte[] { 0x91, 1, 2, 3, 4 }));
            Assert.Equal(SwiftTransferOperationReplys.Read, reply.Actions);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, reply.ConfigBytes);
            Assert.IsType<SwiftTransferOperationErrorReplyMessage>(
                SwiftTransferOperationReply.CreateSwiftTransferOperationMessage(new byte[] { 0x90 }));
            Assert.IsType<SwiftTransferOperationUnknownReplyMessage>(
                SwiftTransferOperationReply.CreateSwiftTransferOperationMessage(new byte[] { 0x51 }));
        }

        [Fact]
        public void A_programming_request_carries_its_id_in_the_type_byte_and_the_reply_returns_it()
        {
            Assert.Equal(new byte[] { 0x53, 0x01 }, new ProgrammReadMessage { MessageId = 3 }.Render());

            // Firmware write reply: id 3, offset 0x12 blocks of 256, key 7.
            var reply = Assert.IsType<ProgrammFwWriteMessage>(SwiftMessage.CreateMessage(new byte[] { 0x93, 0x04, 0x12, 0x00, 0x07 }));
            Assert.Equal(3, reply.RequestId);
            Assert.Equal(0x1200, reply.Offset);
            Assert.Equal(7, reply.Key);
            Assert.Null(SwiftMessage.CreateMessage(new byte[] { 0x23, 0x01 }));
        }
    }
}
