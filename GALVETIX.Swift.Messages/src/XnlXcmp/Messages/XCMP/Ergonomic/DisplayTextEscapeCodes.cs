/*
 * Supplies an escape-prefixed sequence for bold styling inside display text.
 */
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public static class DisplayTextEscapeCodes
    {
        public static string Bold => "\x1b" + "[01m";
    }
}
