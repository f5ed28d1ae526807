/*
 * Maps a bound Feedback's item status to a Chinese status label for display, and returns an empty
 * string for anything it does not recognise.
 */
using System;
using Xamarin.Forms;
using PostOp.Core;
using System.Globalization;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
    public class FeedbackLevelTextConveter:IValueConverter
    {
        public FeedbackLevelTextConveter()
        {
        }
        #region IValueConverter implementation

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Feedback feedback = value as Feedback;

            // A null value or one that is not a Feedback skips the switch and falls through to the
            // empty string.
            if (feedback != null)
            {
                switch (feedback.Status)
                {
                    case FollowupItemStatus.Waiting:return "待反馈";
                    case FollowupItemStatus.Waited:return "已反馈";
                    case FollowupItemStatus.Processed:return "已处理";
                    case FollowupItemStatus.Overdue:return "过期";
                    // Both Unavalible and any status not listed here yield an empty string, which
                    // leaves the label blank.
                    case FollowupItemStatus.Unavalible:return string.Empty;
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
