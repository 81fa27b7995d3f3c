using System.Linq;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.UserData;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using Xunit;

namespace GALVETIX.Swift.DeviceConnectors.Tests
{
    /// <summary>
    /// Writing event logic (v4) goes out in chunks of 256 bytes, each headed by its start in
    /// 256-byte units, the last one marked by the top bit.
    /// </summary>
    public class EventLogicWriteTests
    {
        [Fact]
        public void Event_logic_is_written_in_256_byte_chunks_and_the_last_chunk_is_marked()
        {
            // Every request is acknowledged with the first four bytes of its payload.
            using (var responder = new UdpResponder((request, n) => new[] { UdpResponder.Reply(request[3], request[4], request.Skip(5).Take(4).ToArray()) }))
            {
                var connection = new SwiftIpRemoteConnection(IPAddress.Loopback, responder.Port);
                var client = new SwiftObUdpClient(ref connection, 512, 200);
                Assert.True(client.Open());
                try
                {
                    var configuration = Enumerable.Range(0, 700).Select(i => (byte)i).ToArray();
                    var eventLogic = new SwiftElCommandsV4(client, new SwiftUserDataCommands(client, new SwiftUdMemberInfo(typeof(SwiftUserDataCommands), 1024)),
                        new SwiftElMemberInfo(typeof(SwiftElCommandsV4), 4, 28 * 1024));

                    eventLogic.WriteEventLogic(configuration, new byte[0], null);

                    var chunks = responder.Requests.Where(r => r[3] == (byte)SwiftOpcodes.WriteElConfiguration).Select(r => r.Skip(5).ToArray()).ToList();
                    Assert.Equal(3, chunks.Count);
                    Assert.Equal(new[] { 0x0000, 0x0001, 0x8002 }, chunks.Select(c => c[0] | c[1] << 8).ToArray());
                    Assert.Equal(new[] { 256, 256, 188 }, chunks.Select(c => c.Length - 2).ToArray());
                    Assert.Equal(configuration, chunks.SelectMany(c => c.Skip(2)).ToArray());

                    // A binary of whole chunks marks its last chunk, a full one, as well.
                    eventLogic.WriteEventLogic(configuration.Take(512).ToArray(), new byte[0], null);

                    chunks = responder.Requests.Where(r => r[3] == (byte)SwiftOpcodes.WriteElConfiguration).Skip(3).Select(r => r.Skip(5).ToArray()).ToList();
                    Assert.Equal(new[] { 0x0000, 0x8001 }, chunks.Select(c => c[0] | c[1] << 8).ToArray());
                }
                finally
                {
                    client.Close();
                }
            }
        }
    }
}
