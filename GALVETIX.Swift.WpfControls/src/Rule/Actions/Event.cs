/*
 * Four events with explicit values 6, 7, 10 and 11; values in the gaps have no member.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public enum Event
    {
        ManDown = 6,
        NoMovement = 7,
        CrashDetected = 10,
        LoneWorker = 11,
    }
}
