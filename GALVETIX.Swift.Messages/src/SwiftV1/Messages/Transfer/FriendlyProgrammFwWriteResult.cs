/*
 * Result codes of a firmware write: 0 for success, 1 for an I/O error.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer
{
    public enum FriendlyProgrammFwWriteResult : byte
    {
        Successful = 0,
        IOError = 1
    }
}
