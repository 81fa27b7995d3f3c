/*
 * Bit flags for collection access; UpdatedContent (6) includes the ModifyExistingContent bit (2)
 * plus bit 4.
 */
namespace GALVETIX.Swift.CPS.Annotations
{
    using System;

    [Flags]
    public enum CollectionAccessType {
        None = 0,

        Read = 1,

        ModifyExistingContent = 2,

        UpdatedContent = 6,
    }
}
