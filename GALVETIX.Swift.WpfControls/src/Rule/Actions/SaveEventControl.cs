namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the save event functions, built from its settings.
    /// </summary>
    public class SaveEventControl : FunctionPropertiesEditor
    {
    }
}
