namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the emergency functions, built from its settings.
    /// </summary>
    public class ActivateEmergencyControl : FunctionPropertiesEditor
    {
    }
}
