using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;

namespace Mirolor.XCore.Routes
{
    /// <summary>
    /// What a route resolves to: the view model to open, the values for its Route call in template
    /// order, and for web routes the address to load.
    /// </summary>
    public class RouteParams
    {
        public Type ViewModelType { get; set; }

        public object[] Parameters { get; set; }

        public string Url { get; set; }
    }

    /// <summary>
    /// The app's named routes. A template is a name followed by typed segments, such as
    /// "FupTask/{taskId:long}"; a segment's type is int, long, bool, object or (unmarked) string.
    /// </summary>
    public static class RouteConfig
    {
        class RouteMap
        {
            public string[] Segments;
            public Type ViewModelType;
        }

        static readonly List<RouteMap> maps = new List<RouteMap>();

        public static void AddMap(string template, Type viewModelType)
        {
            lock (maps)
            {
                maps.Add(new RouteMap { Segments = template.Split('/'), ViewModelType = viewModelType });
            }
        }

        /// <summary>
        /// Web routes (WebView, IMWebView) open the routable web view models with routeName as the
        /// address, its {key} parts filled from @params. Other routes match the template with the
        /// same name: each parameter is taken from routeName's segment at its place ("FupTask/12"),
        /// else from @params under its name, and converted to its type. An unknown name gives no
        /// view model type.
        /// </summary>
        public static RouteParams ParseRoute(IMApplicationType type, string routeName, Dictionary<string, object> @params)
        {
            @params = @params ?? new Dictionary<string, object>();
            if (type == IMApplicationType.WebView || type == IMApplicationType.IMWebView)
            {
                var url = routeName;
                foreach (var pair in @params)
                {
                    url = url.Replace("{" + pair.Key + "}", Uri.EscapeDataString(System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture) ?? string.Empty));
                }
                return new RouteParams
                {
                    ViewModelType = type == IMApplicationType.WebView ? typeof(RoutableWebViewModel) : typeof(RoutableIMWebViewModel),
                    Parameters = new object[] { url },
                    Url = url
                };
            }

            var segments = (routeName ?? string.Empty).Split('/');
            RouteMap map;
            lock (maps)
            {
                map = maps.LastOrDefault(m => m.Segments[0] == segments[0]);
            }
            if (map == null)
            {
                return new RouteParams { Parameters = new object[0], Url = routeName };
            }

            var values = new List<object>();
            for (var i = 1; i < map.Segments.Length; i++)
            {
                var segment = map.Segments[i].Trim('{', '}').Split(':');
                object value = null;
                if (i < segments.Length && segments[i].Length > 0 && !segments[i].StartsWith("{"))
                {
                    value = segments[i];
                }
                else if (@params.ContainsKey(segment[0]))
                {
                    value = @params[segment[0]];
                }
                values.Add(ConvertTo(value, segment.Length > 1 ? segment[1] : "string"));
            }
            return new RouteParams { ViewModelType = map.ViewModelType, Parameters = values.ToArray(), Url = routeName };
        }

        static object ConvertTo(object value, string typeName)
        {
            if (value == null)
            {
                return null;
            }
            switch (typeName)
            {
                case "int":
                    return System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case "long":
                    return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case "bool":
                    return System.Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case "object":
                    return value;
                default:
                    return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
