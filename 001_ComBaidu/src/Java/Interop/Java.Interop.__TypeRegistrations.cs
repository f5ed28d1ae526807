/*
 * Calls TypeManager.RegisterPackages with empty package and converter arrays; Lookup maps a Java
 * type name to a managed Type, returning null when unmapped.
 */
using System;

namespace Java.Interop
{

	internal class __TypeRegistrations
	{

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[]{
					},
					new Converter<string, Type>[]{
					});
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}
	}
}
