namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Editor of the send DTMF functions, built from its settings.
    /// </summary>
    public class SendDtmfControl : FunctionPropertiesEditor
    {
    }
}
