// Stand-in for AutoMapper (4.x static API): Mapper.CreateMap registers a type, Mapper.Map copies an
// object member by member onto a new or an existing object of the same type. Members whose type is
// registered are copied in turn; lists get new lists of copied items; other members are assigned.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AutoMapper
{
    /// <summary>
    /// Has no members here, so no ForMember or other configuration can be chained, unlike
    /// AutoMapper.
    /// </summary>
    public interface IMappingExpression<TSource, TDestination>
    {
    }

    public static class Mapper
    {
        class MappingExpression<TSource, TDestination> : IMappingExpression<TSource, TDestination>
        {
        }

        static readonly ConcurrentDictionary<Type, bool> maps = new ConcurrentDictionary<Type, bool>();

        public static void CreateMap(Type sourceType, Type destinationType)
        {
            // A map between two different types throws here, while AutoMapper maps them by
            // matching member names.
            if (sourceType != destinationType)
                throw new NotSupportedException("Only same-type maps are supported: " + sourceType + " -> " + destinationType);
            maps[sourceType] = true;
        }

        public static IMappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            CreateMap(typeof(TSource), typeof(TDestination));
            return new MappingExpression<TSource, TDestination>();
        }

        public static TDestination Map<TDestination>(object source)
        {
            if (source == null)
                return default(TDestination);
            // Copies the object even when its type was never passed to CreateMap, while AutoMapper
            // throws for a missing type map.
            return (TDestination)Copy(source, source.GetType(), null, new Dictionary<object, object>(ReferenceComparer.Instance));
        }

        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            if (source == null)
                return default(TDestination);
            return (TDestination)Copy(source, typeof(TDestination), null, new Dictionary<object, object>(ReferenceComparer.Instance));
        }

        public static TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            if (source == null)
                return destination;
            return (TDestination)Copy(source, typeof(TDestination), destination, new Dictionary<object, object>(ReferenceComparer.Instance));
        }

        static bool IsMapped(Type type)
        {
            if (maps.ContainsKey(type))
                return true;
            return type.IsGenericType && maps.ContainsKey(type.GetGenericTypeDefinition());
        }

        static object Copy(object source, Type type, object destination, Dictionary<object, object> copies)
        {
            if (source == null)
                return null;
            object done;
            if (copies.TryGetValue(source, out done))
                return done;

            var runtimeType = source.GetType();
            if (destination == null)
                destination = Activator.CreateInstance(runtimeType, true);
            copies[source] = destination;

            foreach (var property in AllProperties(runtimeType))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                    continue;
                var value = property.GetValue(source);
                var setter = property.GetSetMethod();
                if (value == null || IsSimple(property.PropertyType))
                {
                    if (setter != null)
                        setter.Invoke(destination, new[] { value });
                    continue;
                }

                if (value is IList && !(value is Array))
                {
                    var current = property.GetValue(destination) as IList;
                    if (current != null && !current.IsReadOnly && !ReferenceEquals(current, value))
                    {
                        // An existing list on the destination keeps its instance (bindings stay) and
                        // takes the copied items.
                        var items = CopyItems((IList)value, copies);
                        current.Clear();
                        foreach (var item in items)
                            current.Add(item);
                        continue;
                    }
                    if (setter != null)
                    {
                        var list = (IList)Activator.CreateInstance(value.GetType());
                        foreach (var item in CopyItems((IList)value, copies))
                            list.Add(item);
                        setter.Invoke(destination, new object[] { list });
                    }
                    continue;
                }

                if (value is Array)
                {
                    if (setter != null)
                    {
                        var array = (Array)value;
                        var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                        var items = CopyItems(array, copies);
                        for (int i = 0; i < items.Count; i++)
                            copy.SetValue(items[i], i);
                        setter.Invoke(destination, new object[] { copy });
                    }
                    continue;
                }

                if (setter != null)
                {
                    var memberValue = IsMapped(value.GetType()) ? Copy(value, value.GetType(), null, copies) : value;
                    setter.Invoke(destination, new[] { memberValue });
                }
            }
            return destination;
        }

        static List<object> CopyItems(IList items, Dictionary<object, object> copies)
        {
            var result = new List<object>();
            foreach (var item in items)
            {
                if (item != null && !IsSimple(item.GetType()) && IsMapped(item.GetType()))
                    result.Add(Copy(item, item.GetType(), null, copies));
                else
                    result.Add(item);
            }
            return result;
        }

        static IEnumerable<PropertyInfo> AllProperties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
        }

        static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid)
                || (Nullable.GetUnderlyingType(type) != null);
        }

        class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
