/*
 * Byte menu and list navigation functions: actions at 0x01–0x0A, and the item-count and item-list
 * queries at 0x80 and 0x81.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public enum MenuNavigationFunctions : byte
    {
        EnterMenuOrList = 0x01,
        ExitMenuOrList = 0x02,
        SelectItem = 0x03,
        SelectItemNo = 0x04,
        SelectItemId = 0x05,
        LevelUp = 0x06,
        NextItem = 0x07,
        PreviousItem = 0x08,
        NextPage = 0x09,
        PreviousPage = 0x0A,
        QueryNumberOfItems = 0x80,
        QueryListOfItems = 0x81
    }
}
