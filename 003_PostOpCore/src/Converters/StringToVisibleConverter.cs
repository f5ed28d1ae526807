using System;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
	/// <summary>
	/// Text to visibility: a value whose text is not empty is visible.
	/// </summary>
	public class StringToVisibleConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value != null && !string.IsNullOrEmpty (value.ToString ());
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
