using System;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	/// <summary>
	/// A patient's avatar: the photo of the TeamPatient given (its bundled picture when it has
	/// none), turned into an address as PhotoSourceConverter does; any other value is taken as the
	/// photo itself.
	/// </summary>
	public class AvatarSourceConverter : IValueConverter
	{
		readonly PhotoSourceConverter photoSourceConverter = new PhotoSourceConverter ();

		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var patient = value as TeamPatient;
			return photoSourceConverter.Convert (patient != null ? patient.UserPhoto : value, targetType, parameter, culture);
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
