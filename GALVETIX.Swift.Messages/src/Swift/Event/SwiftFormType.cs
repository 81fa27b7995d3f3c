/*
 * Byte codes that mark a form as simple or editable.
 */
namespace GALVETIX.Swift.Messages.Swift.Event
{
    public enum SwiftFormType : byte
    {
        Simple = 0x01,
        Editable = 0x02,
    }
}
