/*
 * Names the three connection kinds: USB, LAN and OTAP.
 */
namespace GALVETIX.Swift.CPS.Helpers
{
    using System.Windows;
    using Common;
    using Configurations;

    public enum ConnectionEnum
    {
        USB,
        LAN,
        OTAP
    }
}
