/*
 * Drives a SwiftObUdpClient against a UdpResponder on loopback and checks how it pairs replies
 * with requests, resends, times out and raises error replies. Each handler reads byte 3 of a
 * request as its opcode and byte 4 as its request id, the places UdpResponder.Reply writes them,
 * and builds its answers from those bytes. The handler's second argument counts the requests
 * received before the current one, so a test can stay silent for the first sends. Each test opens
 * its client through OpenClient and then closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;
using Xunit;

namespace GALVETIX.Swift.DeviceConnectors.Tests
{
    /// <summary>
    /// A client's requests over UDP: each reply is matched to its request by the request id, an
    /// unanswered request is sent again and then times out, an error reply is raised.
    /// </summary>
    public class SwiftClientRequestTests
    {
        /// <summary>
        /// Connects to the responder's port on loopback. The tests below show that retries, set as
        /// RequestRetries, is the total number of sends of one request: two sends before a timeout
        /// with 2, and three sends before a late answer with 3.
        /// </summary>
        private static SwiftClient OpenClient(UdpResponder responder, byte retries)
        {
            var connection = new SwiftIpRemoteConnection(IPAddress.Loopback, responder.Port);
            var client = new SwiftObUdpClient(ref connection, 512, 200) { RequestRetries = retries };
            // Open has to succeed before any request; a closed client throws
            // SwiftDeviceConnectorNotOpenedException instead, as the last request test checks.
            Assert.True(client.Open());
            return client;
        }

        private static byte[] InfoPayload(SwiftDeviceInfo info)
        {
            // The device sends an error byte before the info block.
            return new byte[] { 0 }.Concat(info.Serialize()).ToArray();
        }

        [Fact]
        public void The_reply_with_the_request_id_answers_it_and_a_reply_with_another_id_is_ignored()
        {
            var device = new SwiftDeviceInfo { DeviceUid = SwiftDeviceID.SWIFT_DT200, FirmwareId = new SwiftVersion(4, 1, 2), SerialNumber = new byte[] { 1, 2, 3, 4, 5, 6 } };
            var stranger = new SwiftDeviceInfo { DeviceUid = SwiftDeviceID.SWIFT_DT200, FirmwareId = new SwiftVersion(4, 1, 2), SerialNumber = new byte[] { 9, 9, 9, 9, 9, 9 } };
            // Each request gets two replies. The first carries the request id plus one, which
            // wraps 255 to 0 and so always differs from the request's id. The second carries the
            // request's own id.
            using (var responder = new UdpResponder((request, n) => new[]
                   {
                       UdpResponder.Reply(request[3], (byte)(request[4] + 1), InfoPayload(stranger)),
                       UdpResponder.Reply(request[3], request[4], InfoPayload(device)),
                   }))
            {
                var client = OpenClient(responder, 1);
                try
                {
                    var info = client.GetDeviceInfo();

                    Assert.True(device.SerialEquals(info));
                    Assert.Equal(new SwiftVersion(4, 1, 2), info.FirmwareId);
                    // A single send shows that the mismatched reply caused neither a resend nor an
                    // error.
                    Assert.Equal((byte)SwiftOpcodes.ReadOrWriteDeviceInfo, Assert.Single(responder.Requests)[3]);
                }
                finally
                {
                    client.Close();
                }
            }
        }

        [Fact]
        public void An_unanswered_request_is_sent_again_and_a_late_answer_is_taken()
        {
            // Counts 0 and 1 get no frames, so only the third send (n = 2) is echoed with 7, 8, 9.
            using (var responder = new UdpResponder((request, n) => n < 2
                       ? new byte[0][]
                       : new[] { UdpResponder.Reply(request[3], request[4], 7, 8, 9) }))
            {
                var client = OpenClient(responder, 3);
                try
                {
                    var reply = client.Request(new SwiftDeviceEchoRequest(new byte[] { 7, 8, 9 }));

                    Assert.Equal(new byte[] { 7, 8, 9 }, reply.Payload);
                    // The three sends are the same request, with the same id.
                    Assert.Equal(3, responder.Requests.Count);
                    Assert.All(responder.Requests, r => Assert.Equal(responder.Requests[0], r));
                }
                finally
                {
                    client.Close();
                }
            }
        }

        [Fact]
        public void A_request_that_stays_unanswered_times_out_after_its_retries()
        {
            using (var responder = new UdpResponder((request, n) => new byte[0][]))
            {
                var client = OpenClient(responder, 2);
                try
                {
                    // With RequestRetries 2 the client sends twice, hears nothing and then throws.
                    Assert.Throws<SwiftDeviceRequestTimeOutException>(() => client.Request(new SwiftDeviceEchoRequest(new byte[] { 1 })));
                    Assert.Equal(2, responder.Requests.Count);
                }
                finally
                {
                    client.Close();
                }
            }
        }

        [Fact]
        public void An_error_reply_is_raised_and_a_closed_client_refuses_requests()
        {
            // Every reply carries the Error opcode in place of the request's opcode, under the
            // request's id and with no payload.
            using (var responder = new UdpResponder((request, n) => new[] { UdpResponder.Reply((byte)SwiftOpcodes.Error, request[4]) }))
            {
                var client = OpenClient(responder, 3);
                Assert.Throws<SwiftDeviceErrorReplyException>(() => client.Request(new SwiftDeviceEchoRequest(new byte[] { 1 })));
                // The error reply ends the request at once, with no resend even though three
                // retries are allowed.
                Assert.Single(responder.Requests);

                // Close is called here rather than in a finally block because its effect is what
                // the next line checks.
                client.Close();
                Assert.Throws<SwiftDeviceConnectorNotOpenedException>(() => client.Request(new SwiftDeviceEchoRequest(new byte[] { 1 })));
            }
        }

        [Fact]
        public void A_connector_failure_shows_its_own_message_and_cause()
        {
            // GenerateError puts "Msg:" in front of the text it is given.
            Assert.Equal("Msg:no report", HidDeviceException.GenerateError("no report").Message);
            var cause = new System.IO.IOException("pipe closed");
            Assert.Same(cause, new SwiftDeviceConnectorCommunicationException("lost", cause).InnerException);
        }
    }
}
