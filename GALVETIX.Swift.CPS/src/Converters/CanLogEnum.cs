/*
 * Enumeration with values None 0, RFID 1, CANLOG 2, RawData 3.
 */
namespace GALVETIX.Swift.CPS.Converters
{
    public enum CanLogEnum
    {
        None = 0,
        RFID ,
        CANLOG ,
        RawData
    }
}
