// Stand-in for XLabs.Forms (not served): the calendar control. It keeps the colours and fonts set
// on it for its renderer; picking a date sets SelectedDate, as the native calendar does.
using System;
using Xamarin.Forms;

namespace XLabs.Forms.Controls
{
    public class CalendarView : View
    {
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create("SelectedDate", typeof(DateTime?), typeof(CalendarView), null, BindingMode.TwoWay);

        public CalendarView()
        {
            SetSelectedDate = d => SelectedDate = d.Date;
        }

        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        /// <summary>
        /// Moves the selection to a date from the app's side.
        /// </summary>
        public Action<DateTime> SetSelectedDate { get; set; }

        public bool ShouldHighlightDaysOfWeekLabels { get; set; }

        public Color TextColor { get; set; }

        public Color MonthTitleBackgroundColor { get; set; }

        public Color TodayDateForegroundColor { get; set; }

        public Color TodayDateBackgroundColor { get; set; }

        public Color DayOfWeekLabelBackgroundColor { get; set; }

        public Color DayOfWeekLabelForegroundColor { get; set; }

        public Color HighlightedDateBackgroundColor { get; set; }

        public Color HighlightedDateForegroundColor { get; set; }

        public Font DateLabelFont { get; set; }

        public Font MonthTitleFont { get; set; }
    }
}
