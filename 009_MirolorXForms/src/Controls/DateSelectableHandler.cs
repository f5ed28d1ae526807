/*
 * Delegate that takes one DateTime and returns a bool verdict for it.
 */
using System;

namespace Mirolor.XForms.Controls
{
    public delegate bool DateSelectableHandler(DateTime date);
}
