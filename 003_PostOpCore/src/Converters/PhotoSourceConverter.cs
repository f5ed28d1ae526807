using System;
using Xamarin.Forms;
using PostOp.Core.Services;

namespace PostOp.Core.Converters
{
	/// <summary>
	/// Turns a stored photo value into the address an image is shown from. An empty value gives the
	/// bundled default picture; a bundled picture name, a local path or a full address stays as it
	/// is; any other value is a photo on the image host, and a PhotoSizeType parameter asks the host
	/// for that size.
	/// </summary>
	public class PhotoSourceConverter : IValueConverter
	{
		public PhotoSourceConverter()
		{
		}

		#region IValueConverter implementation

		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value == null || string.IsNullOrEmpty (value.ToString ()))
				return "ic_default.png";

			var photo = value.ToString ();
			if (photo.StartsWith ("http://") || photo.StartsWith ("https://") || photo.StartsWith ("/") || photo.StartsWith ("ic_"))
				return photo;

			var url = WebService.Instance.ImageUrl + "/" + photo;
			if (parameter is PhotoSizeType)
				url += "?size=" + parameter.ToString ().ToLower ();
			return url;
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}

		#endregion
	}
}
