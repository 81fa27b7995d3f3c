/*
 * Names the frame's edges and corners by fixed numeric values, with NONE as zero.
 */
using System.Windows;

namespace GALVETIX.Swift.WpfControls
{
    public enum FrameElement
    {
        NONE=0,
        TOP = 12,
        LEFT = 10,
        RIGHT = 11,
        BOTTOM = 15,
        TOPLEFT = 13,
        TOPRIGHT = 14,
        BOTTOMLEFT = 16,
        BOTTOMRIGHT = 17
    }

}
