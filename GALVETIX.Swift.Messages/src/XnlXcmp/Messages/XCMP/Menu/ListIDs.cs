/*
 * Ushort list identifiers from 1 to 5; no member is 0, the default value.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public enum ListIDs : ushort
    {
        UCLList = 1,
        ScanList = 2,
        ZoneList = 3,
        MissedCallList = 4,
        MessageInboxList = 5

    }
}
