namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the change volume functions, built from its settings.
    /// </summary>
    public class ChangeVolumeFunctionControl : FunctionPropertiesEditor
    {
    }
}
