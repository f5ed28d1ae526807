/*
 * Maps a bound value to a text colour: null, or a value whose text is empty, gives the lighter
 * #cccccc, and anything else gives the darker #333333. ConvertBack throws, so bindings can only
 * flow one way.
 */
using System;
using Xamarin.Forms;

namespace PostOp.Core.Converters
{
	public class LabelTextColorConverter : IValueConverter
	{
		public LabelTextColorConverter()
		{
		}

		#region IValueConverter implementation

		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if(value==null)
				return Color.FromHex("cccccc");

			var userComment = value.ToString ();
			if (string.IsNullOrEmpty (userComment))
				return Color.FromHex("cccccc");
			else
				return Color.FromHex("333333");
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}

		#endregion
	}
}
