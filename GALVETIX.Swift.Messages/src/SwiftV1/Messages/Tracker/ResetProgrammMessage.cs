/*
 * Represents the reset request, which adds no parameters to the action byte.
 */
namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class ResetProgrammMessage : ProgrammMessage
    {
        public ResetProgrammMessage() : base(ProgrammActions.Reset)
        {

        }

        public ResetProgrammMessage(byte[] data) : base(data)
        {
            
        }
    }
}
