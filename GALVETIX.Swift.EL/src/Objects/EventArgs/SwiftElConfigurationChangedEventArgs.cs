namespace GALVETIX.Swift.EL.Objects.EventArgs
{
    /// <summary>
    /// Base of the change notifications that a configuration passes on.
    /// </summary>
    public class SwiftElConfigurationChangedEventArgs : System.EventArgs
    {
    }
}
