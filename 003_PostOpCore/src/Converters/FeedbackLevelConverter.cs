using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	/// <summary>
	/// A FeedbackLevel to its label ("良好", "警告", "严重"), as SexConverter labels a sex; no level
	/// gives no text.
	/// </summary>
	public class FeedbackLevelConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is FeedbackLevel)
				return EnumHelper.GetEnumDescription<FeedbackLevel> (value);
			return string.Empty;
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
