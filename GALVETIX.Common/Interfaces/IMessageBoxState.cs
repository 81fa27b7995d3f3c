namespace GALVETIX.Common.Interfaces
{
    /// <summary>
    /// The answer of a message box: true for OK or Yes, false for No, null while it is unanswered.
    /// </summary>
    public interface IMessageBoxState
    {
        bool? Result { get; }
    }
}
