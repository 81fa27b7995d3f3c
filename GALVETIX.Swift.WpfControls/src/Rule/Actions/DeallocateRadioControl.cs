namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the deallocate radio functions, built from its settings.
    /// </summary>
    public class DeallocateRadioControl : FunctionPropertiesEditor
    {
    }
}
