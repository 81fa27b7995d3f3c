namespace GALVETIX.Common.Interfaces
{
    /// <summary>
    /// A control hosted in a window (NS.Common.BaseWindow) that may keep it open: the window
    /// asks it before closing.
    /// </summary>
    public interface IWindowClosing
    {
        /// <summary>
        /// False keeps the window open.
        /// </summary>
        bool AllowClose();
    }
}
