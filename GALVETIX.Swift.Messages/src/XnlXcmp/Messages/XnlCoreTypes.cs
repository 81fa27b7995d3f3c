/*
 * Byte codes for XNL core types. A member with no value follows the one before it, so
 * StationEnchanced is 5 and EntryProfessional is 13.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public enum XnlCoreTypes : byte
    {
        Unknown = 0,
        CommonOld = 2,
        StationCore = 4,
        StationEnchanced,
        StationSl,
        RepeaterMototrbo = 9,
        RepeaterMtr,
        RepeaterNgr,
        RepeaterSlr,
        EntryProfessional
    }
}
