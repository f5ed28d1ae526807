using System;
using Xamarin.Forms;
using PostOp.Shared.Models;

namespace PostOp.Core.Converters
{
	/// <summary>
	/// A SexType to its label ("男", "女"); an unknown sex or any other value gives no text.
	/// </summary>
	public class SexConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is SexType && (SexType)value != SexType.Unkonwn)
				return EnumHelper.GetEnumDescription<SexType> (value);
			return string.Empty;
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}

	/// <summary>
	/// A SexType to its badge colour, the colour its Description attribute names; an unknown sex or
	/// any other value keeps the gray badge.
	/// </summary>
	public class SexToColorConverter : IValueConverter
	{
		public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is SexType) {
				var color = EnumHelper.GetEnumProty (typeof(SexType), value, "Color");
				if (!string.IsNullOrEmpty (color))
					return Color.FromHex (color);
			}
			return AppColors.GrayTextColor;
		}

		public object ConvertBack (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException ();
		}
	}
}
