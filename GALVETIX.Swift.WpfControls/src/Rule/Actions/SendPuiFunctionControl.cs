namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the press button functions, built from its settings.
    /// </summary>
    public class SendPuiFunctionControl : FunctionPropertiesEditor
    {
    }
}
