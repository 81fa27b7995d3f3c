/*
 * Fragment kinds stored in the type byte of each V4 fragment header.
 */
namespace GALVETIX.Swift.ExternalMemory.V4
{
    public enum SessionFragmentTypes : byte
    {
        NotLastFragment = 0x01,
        NotClosedFragment = 0x03,
        LastFragment = 0x00
    }
}
