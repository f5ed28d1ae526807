/*
 * Picks the name shown beside a comment from its Message: the sender's UserName for doctors and a
 * fixed string for patients. Any other user type or a value that is not a Message gives an empty
 * string. Conversion is one-way, so ConvertBack throws.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class FollowupItemDetailCommentUserNameConverter:IValueConverter
    {
        public FollowupItemDetailCommentUserNameConverter()
        {
        }

        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            var message = value as Message;

            if (message != null) {
                if(message.UserType == UserType.Doctor)
                {
                    return message.UserName;
                }
                else if(message.UserType == UserType.Patient)
                {
                    // Patient comments show this fixed label, not message.UserName.
                    return "我";
                }
            }

            return string.Empty;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }

        #endregion
    }
}
