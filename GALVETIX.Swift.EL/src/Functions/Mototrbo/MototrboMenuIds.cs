/*
 * A partial set of 16-bit menu ids. MainMenu is 0 and so is the default of the type, while
 * DefaultMenu is 0xFFFF, the largest ushort.
 */
namespace GALVETIX.Swift.EL.Functions.Mototrbo
{
    /// <summary>
    ///   Not full ids set
    /// </summary>
    public enum MototrboMenuIds : ushort
    {
        MainMenu = 0x0,
        Contacts = 0x1,
        Scan = 0x2,
        Zone = 0x3,
        TextMessages = 0x4,
        VoiceMessages = 0x5,
        VoiceRecorder = 0x6,
        Utilities = 0x7,
        RadioSettings = 0x8,
        RadioInfo = 0x9,
        Wifi = 0x67,
        DefaultMenu = 0xFFFF
    }
}
