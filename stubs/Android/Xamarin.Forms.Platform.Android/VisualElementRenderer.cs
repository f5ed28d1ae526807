// Stand-in for Xamarin.Forms' Android platform: base of the renderers. SetElement hands the
// renderer its element, registers it with Platform and follows the element's property changes;
// UpdateLayout lays the native view out at the element's bounds (in pixels).
using System;
using System.ComponentModel;
using Android.Runtime;
using AContext = Android.Content.Context;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public abstract class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(AContext context) : base(context)
        {
        }

        protected VisualElementRenderer() : this(Forms.Context)
        {
        }

        protected VisualElementRenderer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element
        {
            get { return Element; }
        }

        public AViewGroup ViewGroup
        {
            get { return this; }
        }

        /// <summary>
        /// Whether the renderer makes renderers for the element's children itself (Forms' default).
        /// </summary>
        protected bool AutoPackage { get; set; } = true;

        /// <summary>
        /// No renderers are made for the element's children here, whatever AutoPackage holds, while
        /// Xamarin.Forms packages them when it is true.
        /// </summary>
        public void SetElement(TElement element)
        {
            var oldElement = Element;
            Element = element;
            if (oldElement != null)
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
                Platform.SetRenderer(element, this);
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            SetElement((TElement)element);
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            ElementChanged?.Invoke(this, e);
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void UpdateLayout()
        {
            if (Element == null) return;
            var bounds = Element.Bounds;
            Layout((int)Context.ToPixels(bounds.X), (int)Context.ToPixels(bounds.Y), (int)Context.ToPixels(bounds.Right), (int)Context.ToPixels(bounds.Bottom));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
                if (Platform.GetRenderer(Element) == this)
                    Platform.SetRenderer(Element, null);
            }
            base.Dispose(disposing);
        }
    }
}
