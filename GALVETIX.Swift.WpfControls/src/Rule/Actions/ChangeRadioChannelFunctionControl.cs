namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the increment and decrement channel functions, built from its settings.
    /// </summary>
    public class ChangeRadioChannelFunctionControl : FunctionPropertiesEditor
    {
    }
}
