/*
 * Lists three image shape choices a control can pick from: Cirlce, Rounded or None.
 */
namespace Mirolor.XForms.Controls
{
    public enum ImageShapeType
    {
        Cirlce,
        Rounded,
        None
    }
}
