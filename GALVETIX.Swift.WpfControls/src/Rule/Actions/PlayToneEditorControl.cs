namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the play tone functions, built from its settings.
    /// </summary>
    public class PlayToneEditorControl : FunctionPropertiesEditor
    {
    }
}
