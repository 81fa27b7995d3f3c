/*
 * Arrow direction for controls, with Up as 1 and Down as 2.
 */
namespace GALVETIX.Swift.WpfControls.MacControl
{
    public enum ArrowType
    {
        Up=1,
        Down=2,
    }
}
