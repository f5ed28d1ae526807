/*
 * Four states: outside a range, or its first, middle or last element.
 */
namespace Mirolor.XForms.Controls
{
    public enum RangeState
    {
        None,
        First,
        Middle,
        Last
    }
}
