/*
 * Maps a TeamDoctorStatus to a display color: the Invited status gets a highlight color, and every
 * other status gets a fixed default color.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	public class TeamColorConvert: IValueConverter
	{
		public TeamColorConvert ()
		{
		}
		#region IValueConverter implementation
		public object Convert (object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value must be a boxed TeamDoctorStatus, because the cast fails for any other
			// type.
			var status = (TeamDoctorStatus)value;
			var statusString = status.ToString ();
			Color resultColor = Color.FromRgb(138,158,175);
			// This matches on the enum member's name, so only a member named exactly Invited
			// changes the color.
			if(statusString.Equals("Invited"))
			{
				resultColor = Color.FromHex("F25a59");
			}
			return resultColor;
		}

		public object ConvertBack (object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
		#endregion
	}
}
