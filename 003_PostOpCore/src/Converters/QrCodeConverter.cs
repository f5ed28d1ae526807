/*
 * Turns a bound code into the address of a 180 by 180 QR image served under
 * BaseWebService.BaseUrl, inserting the value as its ToString text. Null becomes an empty string,
 * and ConvertBack throws.
 */
using System;
using Xamarin.Forms;
using PostOp.Core.Services;

namespace PostOp.Core.Converters
{
	public class QrCodeConverter : IValueConverter
	{
		/// <summary>
		/// Computed once, when the type is first used, from the plain http base address.
		/// </summary>
		private static readonly string qrCodeUrl = BaseWebService.BaseUrl + "/qrcode?";

		public QrCodeConverter()
		{
		}

		#region IValueConverter implementation

		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null)
				return string.Empty;

			return qrCodeUrl + "code=" + value.ToString() + "&width=180&height=180";
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}

		#endregion
	}
}
