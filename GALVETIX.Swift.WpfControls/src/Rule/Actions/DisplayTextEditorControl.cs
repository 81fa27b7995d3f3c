namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the display text functions, built from its settings.
    /// </summary>
    public class DisplayTextEditorControl : FunctionPropertiesEditor
    {
    }
}
