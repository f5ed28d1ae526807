/*
 * Picks the notes editor's border thickness from the follow-up item's handling-notes state. It
 * uses the same three checks as the background and enable converters: a 1-unit border while notes
 * are empty or being edited, and no border once notes exist and the editor is unfocused.
 */
using System;
using PostOp.Shared.ViewModels;
using System.Globalization;
using Xamarin;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class HandleNotesBorderConverter: IValueConverter
    {
        public HandleNotesBorderConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-matching value becomes null here and gets the default 1-unit border.
            var item = value as FollowupItemDetailViewModel;

            if (item == null)
            {
                return new Thickness(1);
            }

            if (item.IsHandleNotesEditorFocused)
            {
                return new Thickness(1);
            }

            if (string.IsNullOrEmpty(item.RealHandleNotes))
            {
                return new Thickness(1);
            }

            // A zero border matches the tinted background, so saved notes read as plain text.
            return new Thickness(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
