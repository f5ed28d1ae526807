/*
 * Listener that reports a click on a WheelView item by its index.
 */
namespace Mirolor.XForms.Controls
{
    public interface OnWheelClickedListener
    {
        void onItemClicked(WheelView wheel, int itemIndex);
    }
}
