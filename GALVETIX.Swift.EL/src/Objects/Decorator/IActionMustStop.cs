namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// Marks a rule action after which the rule's handler chain must stop and continue in a new
    /// handler (pauses, tones, emergency).
    /// </summary>
    public interface IActionMustStop
    {
    }
}
