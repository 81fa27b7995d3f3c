/*
 * Byte flag for a failure: zero, the default value, means stop processing.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
    public enum SuperBundleProcessFailureFlag : byte
    {
        StopProcessing = 0,
        ContinueProcessing = 1,
    }
}
