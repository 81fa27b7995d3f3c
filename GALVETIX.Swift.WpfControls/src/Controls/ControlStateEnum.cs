namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// Possible state of a given control
    /// </summary>
    public enum ControlStateEnum
    {
        /// <summary>
        /// The implicit values run from 0 to 3 in this order, so inserting a member shifts the
        /// later ones.
        /// </summary>
        Normal, Mouse, Pressed, Disabled
    };
}
