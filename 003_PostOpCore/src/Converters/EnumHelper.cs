/*
 * Reads a named property of the PostOp.Shared.DescriptionAttribute placed on an enum member, so
 * display text comes from attribute data rather than member names. The generic and Type-based
 * Description and Mark helpers all pass through GetEnumProty, which maps the value to its member
 * name, finds that field's attribute by reflection and returns the chosen property as text.
 */
using System;
using Xamarin.Forms;
using System.Reflection;
using System.Linq;

namespace PostOp.Core.Converters
{
    public class EnumHelper 
    {
		public EnumHelper ()
        {
		}
		
		public static string GetEnumDescription<TEnum>(object value)
		{
			Type enumType = typeof(TEnum);
			return GetEnumDescription(enumType, value);
		}
		
		public static string GetEnumDescription(Type enumType, object value)
		{
			return GetEnumProty (enumType,value,"Description");
		}

		public static string GetEnumMark<TEnum>(object value)
		{
			Type enumType = typeof(TEnum);
			return GetEnumMark(enumType, value);
		}
		
		public static string GetEnumMark(Type enumType, object value)
		{
			return GetEnumProty (enumType, value, "Mark");
		}

		public static string GetEnumProty(Type enumType, object value, string protyName)
		{
			if (!(value is Enum))
			{
				throw new ArgumentException("必须输入枚举类型");
			}
			
			string strValue = Enum.GetName(enumType, (int)value );
			// A number with no named member gives a null name, so an empty string is returned
			// instead of looking up a field.
			if (strValue == null)
			{
				return string.Empty;
			}
			
			
			var desAttributes = (enumType.GetRuntimeField(strValue)).GetCustomAttributes(typeof(PostOp.Shared.DescriptionAttribute),false);
			
			if (desAttributes == null || desAttributes.Count() == 0)
			{
				return string.Empty;
			}
			
			// Reads the property by name from the first attribute found; this class passes only
			// "Description" or "Mark".
			return typeof(PostOp.Shared.DescriptionAttribute).GetRuntimeProperty(protyName).GetValue(desAttributes.First()).ToString();
		}
	}
}
