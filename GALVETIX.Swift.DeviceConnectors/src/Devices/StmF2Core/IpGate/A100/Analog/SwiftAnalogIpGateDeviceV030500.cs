/*
 * Holds two analog classes. V030500 serves major-3 firmware from 3.5.0 and is the base of every
 * later analog version; it routes logging through SwiftFtpLoggingCommandsV2 on the FTP helper with
 * the name "1.log", built anew on each read. V050701 ends the chain for every major-5 id,
 * inheriting the tuner, security and serial number, and returns a new Pcm8KStreamIpGateAudio per
 * read.
 */
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands.Logging;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate.A100.Analog
{
    public class SwiftAnalogIpGateA100DeviceV030500 : SwiftAnalogIpGateA100Device
    {
        internal static readonly SwiftVersion V030500 = new SwiftVersion(3, 5, 0);

        #region SwiftDevice

        public override SwiftLoggingBase SupportLogging => new SwiftFtpLoggingCommandsV2(SupportFtp, "1.log");

        #endregion
    }

    public class SwiftAnalogIpGateA100DeviceV050701 : SwiftAnalogIpGateA100DeviceV040610
    {
        #region Constructors

        // ReSharper disable once EmptyConstructor - XmlSerializer need a default constructor
        public SwiftAnalogIpGateA100DeviceV050701()
        {
        }

        #endregion

        internal new static readonly SwiftVersion V050701 = new SwiftVersion(5, 7, 1);

        #region SwiftDevice

        public override Commands.AudioDevice.SwiftAudioBase IsAudioDevice
        {
            get
            {
                if (Client is SwiftIpGateLanClient client)
                {
                    return new Commands.AudioDevice.Stream.V1.Pcm8KStreamIpGateAudio(client);
                }
                return null;
            }
        }

        #endregion
    }
}
