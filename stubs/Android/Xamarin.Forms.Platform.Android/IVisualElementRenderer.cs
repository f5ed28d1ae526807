// Stand-in for Xamarin.Forms' Android platform: a renderer, the native view of a Forms element.
using System;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        AViewGroup ViewGroup { get; }

        void SetElement(VisualElement element);

        void UpdateLayout();
    }
}
