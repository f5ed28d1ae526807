/*
 * Delegate called with the month cell descriptor that a click concerns.
 */
namespace Mirolor.XForms.Controls
{
    public delegate void ClickHandler(Mirolor.XForms.Controls.MonthCellDescriptor cell);
}
