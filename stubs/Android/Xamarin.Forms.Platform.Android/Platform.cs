// Stand-in for Xamarin.Forms' Android platform: Platform keeps each element's renderer as an
// attached property and makes renderers: the one an [assembly: ExportRenderer] names for the
// element's type (or its nearest base type), else a plain container. GetRenderer/SetRenderer are
// non-public: part 009 finds them by reflection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AContext = Android.Content.Context;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Keeps each element's renderer in an attached property and makes renderers from the type
    /// exported for the element's type or its nearest base type, with DefaultRenderer otherwise;
    /// each lookup first scans, under a lock, any assemblies loaded since the last one.
    /// </summary>
    public class Platform
    {
        internal static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), default(IVisualElementRenderer));

        static readonly Dictionary<Type, Type> handlers = new Dictionary<Type, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        internal static IVisualElementRenderer GetRenderer(VisualElement bindable)
        {
            return (IVisualElementRenderer)bindable.GetValue(RendererProperty);
        }

        internal static void SetRenderer(VisualElement bindable, IVisualElementRenderer value)
        {
            bindable.SetValue(RendererProperty, value);
        }

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
        {
            var type = GetHandlerType(element.GetType());
            var renderer = (IVisualElementRenderer)(type.GetConstructor(new[] { typeof(AContext) }) != null
                ? Activator.CreateInstance(type, context)
                : Activator.CreateInstance(type, true));
            renderer.SetElement(element);
            return renderer;
        }

        public static IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            return CreateRendererWithContext(element, Forms.Context);
        }

        internal static Type GetHandlerType(Type elementType)
        {
            lock (handlers)
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (!scanned.Add(assembly) || assembly.IsDynamic) continue;
                    // Only ExportRenderer attributes are read, so a cell exported with ExportCell
                    // is not found and CellFactory gives the plain CellRenderer, unlike
                    // Xamarin.Forms, which registers exported cells too.
                    foreach (var attribute in assembly.GetCustomAttributes<ExportRendererAttribute>())
                        handlers[attribute.Handler] = attribute.Target;
                }
                for (var type = elementType; type != null; type = type.BaseType)
                {
                    Type handler;
                    if (handlers.TryGetValue(type, out handler)) return handler;
                }
                return typeof(DefaultRenderer);
            }
        }
    }

    /// <summary>
    /// The renderer of an element no renderer is exported for: a container of its children's
    /// renderers.
    /// </summary>
    public class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(AContext context) : base(context)
        {
        }
    }

    /// <summary>
    /// A list row's native view, made by the renderer exported for the cell's type (else the
    /// plain cell renderer).
    /// </summary>
    public static class CellFactory
    {
        public static global::Android.Views.View GetCell(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, AContext context, View view)
        {
            var type = Platform.GetHandlerType(item.GetType());
            var renderer = typeof(CellRenderer).IsAssignableFrom(type) ? (CellRenderer)Activator.CreateInstance(type, true) : new CellRenderer();
            return renderer.GetCell(item, convertView, parent, context);
        }
    }

    public static class RendererFactory
    {
        [Obsolete("Use Platform.CreateRendererWithContext")]
        public static IVisualElementRenderer GetRenderer(VisualElement view)
        {
            return Platform.CreateRenderer(view);
        }
    }
}

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Xamarin.Forms.HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
            Handler = handler;
            Target = target;
        }

        public Type Handler { get; private set; }

        public Type Target { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportCellAttribute : Xamarin.Forms.HandlerAttribute
    {
        public ExportCellAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}
