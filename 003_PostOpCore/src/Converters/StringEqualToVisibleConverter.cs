/*
 * Shows an element when the bound string equals one of the comma-separated entries in the
 * converter parameter.
 */
using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
    public class StringEqualToVisibleConverter : IValueConverter
	{
		#region IValueConverter implementation

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var refString = (string)value;
			var strings = (string)parameter;
			// Each entry must match exactly and case-sensitively, and spaces after commas stay in
			// the entries. A null value never matches, and the parameter must not be null.
			if (strings.Split(',').Contains (refString))
				return true;
			return false;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
