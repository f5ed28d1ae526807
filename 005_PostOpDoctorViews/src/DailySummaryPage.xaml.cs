/*
 * Sets up a day-summary page with a calendar and four numeric entry fields. The constructor styles
 * the calendar and attaches the same two handlers to every entry. While the user types, each entry
 * accepts only unsigned-integer text or empty text. When focus leaves an entry, an empty value
 * becomes "0" and the view model's ChangeNumberCommand runs. Once a DailySummaryViewModel is
 * bound, the page gives it a delegate so it can select a date on the calendar.
 */
using System;
using Xamarin.Forms;
using PostOp.Core;
using Mirolor.XForms.Controls;
using PostOp.Core.Views;
using PostOp.Shared.ViewModels;
using PostOp.Shared;

namespace PostOp.Doctor.Views
{
    public partial class DailySummaryPage
    {
        public DailySummaryPage()
        {
            InitializeComponent();
            
            calendar.ShouldHighlightDaysOfWeekLabels = true;

  
            calendar.BackgroundColor = Color.White;

            calendar.TextColor = Color.Black;
            calendar.MonthTitleBackgroundColor = Color.White;

            calendar.TodayDateForegroundColor = Color.White;
            calendar.TodayDateBackgroundColor = Color.FromHex("10906e");

            calendar.DayOfWeekLabelBackgroundColor = Color.White;
            calendar.DayOfWeekLabelForegroundColor = Color.FromHex("333333");


            calendar.DateLabelFont = Font.SystemFontOfSize(15);
            calendar.MonthTitleFont = Font.SystemFontOfSize(19);

            calendar.HighlightedDateBackgroundColor = Color.White;
            calendar.HighlightedDateForegroundColor = Color.FromHex("fb9d08");


            entry_ClinicNumber.Unfocused += Entry_Unfocused;
            entry_AdmissionNumber.Unfocused += Entry_Unfocused;
            entry_OperationNumber.Unfocused += Entry_Unfocused;
            entry_DischargedNumber.Unfocused += Entry_Unfocused;

            entry_ClinicNumber.TextChanged += Entry_TextChanged;
            entry_AdmissionNumber.TextChanged += Entry_TextChanged;
            entry_OperationNumber.TextChanged += Entry_TextChanged;
            entry_DischargedNumber.TextChanged += Entry_TextChanged;
        }

        void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Empty text is let through so the user can clear a field while editing;
            // Entry_Unfocused later turns it into "0".
            if (string.IsNullOrEmpty(e.NewTextValue))
            {
                return;
            }
           
            // When RegxData.IsUInt rejects the new text, the old text is put back, so a typed
            // letter or sign is undone and the entry keeps its last accepted value.
            if (!RegxData.IsUInt(e.NewTextValue))
            {
                (sender as TextEntry).Text = e.OldTextValue;
            }
        }

        void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            TextEntry entry = sender as TextEntry;
            // Filling in "0" before the command runs means the view model never sees an empty
            // count from a field the user has left.
            if (entry != null && string.IsNullOrEmpty(entry.Text))
            {
                entry.Text = "0";
            }
            DailySummaryViewModel dailySummaryViewModel = BindingContext as DailySummaryViewModel;
            if (dailySummaryViewModel != null)
            {
                dailySummaryViewModel.ChangeNumberCommand.Execute(null);
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            var model = this.BindingContext as DailySummaryViewModel;
            if (model != null)
            {
                // Gives the view model a way to move the calendar selection. The inner null check
                // keeps this from failing while the calendar's own SetSelectedDate delegate is
                // unassigned.
                model.SetSelectedDate = (DateTime t) =>
                {
                    if (calendar.SetSelectedDate != null)
                        calendar.SetSelectedDate(t);
                };
            }
        }

    }
}
