/*
 * Lists three background styles a control can pick from: Fill, CircleFill or CircleOutline.
 */
namespace Mirolor.XForms.Controls
{
    public enum BackgroundStyle
    {
        Fill,
        CircleFill,
        CircleOutline
    }
}
