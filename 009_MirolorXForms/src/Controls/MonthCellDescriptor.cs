using System;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// One day cell of a month grid: its date, whether it can be selected (DateSelectableHandler)
    /// and is selected, and its place in a selected range.
    /// </summary>
    public class MonthCellDescriptor
    {
        public MonthCellDescriptor(DateTime date, bool isSelectable, bool isSelected, RangeState rangeState)
        {
            DateTime = date;
            IsSelectable = isSelectable;
            IsSelected = isSelected;
            RangeState = rangeState;
        }

        public DateTime DateTime { get; set; }

        public bool IsSelectable { get; set; }

        public bool IsSelected { get; set; }

        public RangeState RangeState { get; set; }
    }
}
