/*
 * Picks an editor background color from the follow-up item's handling-notes state. It is white
 * while notes are empty or being edited, and a fixed hex tint once notes are saved and the editor
 * is unfocused. The border and enable converters apply the same three checks.
 */
using System;
using PostOp.Shared.ViewModels;
using System.Globalization;
using Xamarin;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
 public class HandleNotesBgColorConverter: IValueConverter
    {
        public HandleNotesBgColorConverter()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "as" yields null for any other type, so unrelated or null values fall through to
            // white instead of throwing.
            var item = value as FollowupItemDetailViewModel;

            if (item == null) {
                return Color.White;
            }

            if (item.IsHandleNotesEditorFocused) {
                return Color.White;
            }

            if (string.IsNullOrEmpty(item.RealHandleNotes)) {
                return Color.White;
            }

            // Reached only when the editor is not focused and RealHandleNotes holds at least one
            // character.
            return Color.FromHex("ecf4f7");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
