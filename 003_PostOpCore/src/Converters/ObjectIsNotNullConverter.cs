/*
 * Binding converter that yields true for any non-null value, including empty strings and zero;
 * converting back throws, so it only suits one-way bindings.
 */
using System;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
	/// <summary>
	/// True when the value is set.
	/// </summary>
	public class ObjectIsNotNullConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value != null;
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
