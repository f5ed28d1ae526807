/*
 * Decides whether the handling-notes editor accepts input, from the same three checks as the
 * background and border converters. Editing is allowed while the item is missing, the editor has
 * focus, or the notes are empty. Existing notes lock it once focus leaves.
 */
using System;
using PostOp.Shared.ViewModels;
using System.Globalization;
using Xamarin;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class HandleNotesEnableConverter: IValueConverter
    {
        public HandleNotesEnableConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var item = value as FollowupItemDetailViewModel;

            if (item == null)
            {
                return true;
            }

            // Checked before the notes test so that a focused editor stays enabled while the user
            // types into a non-empty note.
            if (item.IsHandleNotesEditorFocused)
            {
                return true;
            }

            if (string.IsNullOrEmpty(item.RealHandleNotes))
            {
                return true;
            }

            // Non-empty notes with no focus lock the editor, matching the borderless, tinted look.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
