/*
 * Chooses the text color for a comment's sender by the Message's UserType, using the doctor or
 * patient main color from AppColors. A null or non-Message value, or any other user type, falls
 * back to AppColors.TextColor, so the binding always receives a color. Only one-way conversion is
 * supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class FollowupItemDetailCommentUserTextColorConverter:IValueConverter
    {
        public FollowupItemDetailCommentUserTextColorConverter()
        {
        }

        #region IValueConverter implementation

        public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
        {
            var message = value as Message;

            if (message != null) {
                if(message.UserType == UserType.Doctor)
                {
                    return AppColors.DoctorMainColor;
                }
                else if(message.UserType == UserType.Patient)
                {
                    return AppColors.PatientMainColor;
                }
            }

            return AppColors.TextColor;
        }

        public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException ();
        }

        #endregion
    }
}
