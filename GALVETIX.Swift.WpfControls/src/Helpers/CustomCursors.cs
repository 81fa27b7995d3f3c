/*
 * Lazily creates a WinForms cursor from the handle of the CursorWithBall image resource on first
 * access, and returns that same instance on every later call.
 */
using System.Windows.Forms;

namespace GALVETIX.Swift.WpfControls.Helpers
{
    public static class CustomCursors
    {
        private static Cursor m_cursorWithBall;

        public static Cursor CursorWithBall
        {
            get
            {
                if (m_cursorWithBall == null)
                {
                    m_cursorWithBall = new Cursor(GALVETIX.Swift.WpfControls.Images.ResImg.CursorWithBall.Handle);
                }
                return m_cursorWithBall;
            }
        }
    }
}
