/*
 * Byte tokens that open each field inside an LRRP report body. LrrpInfoTime, LrrpLocation and the
 * beacon list write these ahead of their values, and the Bcon tokens announce which beacon fields
 * follow.
 */
namespace GALVETIX.Swift.Messages.Mototrbo.Location
{
    public enum MbxmlReportTokens : byte
    {
        Circle_2D = 81,
        Circle_3D = 84,
        Circle_3D1 = 85,
        DirectionHor = 86,
        InfoTimeI = 52,
        InfoTimeC = 53,
        LevConf = 101,
        Point_2D = 102,
        Point_3D1 = 105,
        Point_3D2 = 106,
        ProtocolVersion = 54,
        Result1 = 55,
        Result2 = 56,
        Result3 = 57,
        SpeedHor = 108,
        SpeedVrt = 112,
        ImplSpecData = 50,
        DirectionHor1 = 144,
        BeaconData = 115,
        BconMajMinTime = 117,
        BconMajMinTxpwrRssiTime = 118,
        BconUuidMajMinTxpwrRssiTime = 119,
        BconUuid = 120
    }
}
