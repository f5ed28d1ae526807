// Stand-in for Xamarin.Forms' Android platform: a renderer, the native view of a Forms element.
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        AViewGroup ViewGroup { get; }

        void SetElement(VisualElement element);
    }
}
