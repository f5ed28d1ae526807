/*
 * Turns any bound value into an empty string, whatever its type or parameter; ConvertBack throws,
 * so the converter is one-way only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
	public class TeamLeaderConvert: IValueConverter
	{
		public TeamLeaderConvert ()
		{
		}
		#region IValueConverter implementation

		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			return  string.Empty;
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
		#endregion
	}
}
