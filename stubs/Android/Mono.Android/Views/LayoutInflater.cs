// Stand-in for the Android host: the layout inflater. No APK is packaged here: a layout is the
// XML file "layout/NAME.xml" that an assembly carries as an embedded resource, NAME being the name
// of the layout id in that assembly's Resource.Layout class. Its elements become views (Android
// widget names, or full class names for the app's own views), each with the id its android:id
// names in the same Resource.Id class, its android:visibility, and (inside a parent) layout
// parameters of the parent's kind with its layout_width and layout_height. A layout with no such
// file inflates to an empty frame that carries the layout's id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        LayoutInflater(Context context)
        {
            this.context = context;
        }

        public Context Context
        {
            get { return context; }
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return From(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = FromLayoutFile(resource, root) ?? new Android.Widget.FrameLayout(context) { Id = resource };
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        View FromLayoutFile(int resource, ViewGroup root)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
            {
                var name = ResourceName(assembly, "Layout", resource);
                if (name == null) continue;
                var stream = assembly.GetManifestResourceStream("layout/" + name + ".xml");
                if (stream == null) continue;
                using (stream)
                {
                    var document = new XmlDocument();
                    document.Load(stream);
                    return Build(document.DocumentElement, assembly, root);
                }
            }
            return null;
        }

        View Build(XmlElement element, Assembly assembly, ViewGroup parent)
        {
            var type = ViewType(element.LocalName);
            // Views get a null attribute set here, so a custom view that reads its attributes
            // finds none; Android passes the element's attributes.
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }) != null
                ? Activator.CreateInstance(type, context, null)
                : Activator.CreateInstance(type, context));
            var id = element.GetAttribute("id", AndroidNs);
            if (id.StartsWith("@+id/") || id.StartsWith("@id/"))
                view.Id = ResourceValue(assembly, "Id", id.Substring(id.IndexOf('/') + 1));
            var text = element.GetAttribute("text", AndroidNs);
            // Text starting with @, such as a string resource, is left unset here; Android
            // resolves it.
            if (!string.IsNullOrEmpty(text) && view is Android.Widget.TextView && !text.StartsWith("@"))
                ((Android.Widget.TextView)view).Text = text;
            var visibility = element.GetAttribute("visibility", AndroidNs);
            if (visibility == "gone") view.Visibility = ViewStates.Gone;
            if (visibility == "invisible") view.Visibility = ViewStates.Invisible;
            if (parent != null)
                view.LayoutParameters = LayoutParams(parent, element);
            var group = view as ViewGroup;
            if (group != null)
            {
                foreach (var child in element.ChildNodes.OfType<XmlElement>())
                    group.AddView(Build(child, assembly, group));
            }
            return view;
        }

        /// <summary>
        /// The layout parameters of the parent's kind (its nested LayoutParams) with the element's
        /// layout_width and layout_height.
        /// </summary>
        ViewGroup.LayoutParams LayoutParams(ViewGroup parent, XmlElement element)
        {
            // Margins, weight and gravity are not read here, unlike the layout parameters
            // Android's parent builds from the element.
            int width = Dimension(element.GetAttribute("layout_width", AndroidNs));
            int height = Dimension(element.GetAttribute("layout_height", AndroidNs));
            for (var type = parent.GetType(); type != null; type = type.BaseType)
            {
                var nested = type.GetNestedType("LayoutParams");
                var constructor = nested == null ? null : nested.GetConstructor(new[] { typeof(int), typeof(int) });
                if (constructor != null)
                    return (ViewGroup.LayoutParams)constructor.Invoke(new object[] { width, height });
            }
            return new ViewGroup.LayoutParams(width, height);
        }

        int Dimension(string value)
        {
            if (value == "match_parent" || value == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (value.EndsWith("dp") || value.EndsWith("dip"))
                return (int)(float.Parse(value.TrimEnd('d', 'i', 'p'), System.Globalization.CultureInfo.InvariantCulture) * context.Resources.DisplayMetrics.Density);
            if (value.EndsWith("px"))
                return int.Parse(value.Substring(0, value.Length - 2));
            // Anything else, such as sp, pt or a @dimen reference, becomes wrap_content here;
            // Android converts it.
            return ViewGroup.LayoutParams.WrapContent;
        }

        static Type ViewType(string name)
        {
            var types = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a =>
            {
                try { return a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
            });
            if (name.Contains('.'))
                return types.First(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) && typeof(View).IsAssignableFrom(t));
            foreach (var ns in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
            {
                var type = typeof(View).Assembly.GetType(ns + name);
                if (type != null) return type;
            }
            // Tags such as merge, include and requestFocus end here too, while Android handles
            // them specially.
            throw new InflateException("Binary XML file: Error inflating class " + name);
        }

        static string ResourceName(Assembly assembly, string kind, int value)
        {
            foreach (var field in ResourceFields(assembly, kind))
            {
                if ((int)field.GetValue(null) == value) return field.Name;
            }
            return null;
        }

        static int ResourceValue(Assembly assembly, string kind, string name)
        {
            var field = ResourceFields(assembly, kind).FirstOrDefault(f => f.Name == name);
            return field == null ? 0 : (int)field.GetValue(null);
        }

        static IEnumerable<FieldInfo> ResourceFields(Assembly assembly, string kind)
        {
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.Where(t => t.Name == kind && t.DeclaringType != null && t.DeclaringType.Name == "Resource")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Where(f => f.FieldType == typeof(int));
        }
    }

    public class InflateException : Java.Lang.Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }
}
