// Stand-in for the Android host: the Java-to-managed type map a binding registers its packages with.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    /// <summary>
    /// TypeManager stores registered package lookups in a list. LookupTypeMapping returns the
    /// managed name from the first "java:managed" entry whose Java half matches.
    /// </summary>
    public static class TypeManager
    {
        static readonly List<KeyValuePair<string[], Converter<string, Type>[]>> packages = new List<KeyValuePair<string[], Converter<string, Type>[]>>();

        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
            TypeManager.packages.Add(new KeyValuePair<string[], Converter<string, Type>[]>(packages, lookups));
        }

        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                var parts = mapping.Split(':');
                if (parts.Length == 2 && parts[0] == javaType)
                    return parts[1];
            }
            return null;
        }
    }
}
