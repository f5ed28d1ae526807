/*
 * Returns the same #333333 colour for every bound value, including null, and ignores the target
 * type and parameter. ConvertBack throws, so bindings can only flow from source to view.
 */
using System;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
	public class PatientCommentTextColorConverter : IValueConverter
	{
		public PatientCommentTextColorConverter()
		{
		}

		#region IValueConverter implementation

		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return Color.FromHex("333333");
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}

		#endregion
	}
}
