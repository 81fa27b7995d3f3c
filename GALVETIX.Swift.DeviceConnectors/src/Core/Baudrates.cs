/*
 * Serial line speeds from 110 to 115200 bits per second; each member's numeric value equals its
 * rate, so a cast gives the rate directly.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core
{
    public enum Baudrates
    {
        Bps110 = 110,
        Bps300 = 300,
        Bps600 = 600,
        Bps1200 = 1200,
        Bps1800 = 1800,
        Bps2400 = 2400,
        Bps4800 = 4800,
        Bps9600 = 9600,
        Bps14400 = 14400,
        Bps19200 = 19200,
        Bps38400 = 38400,
        Bps57600 = 57600,
        Bps115200 = 115200,
    }
}
