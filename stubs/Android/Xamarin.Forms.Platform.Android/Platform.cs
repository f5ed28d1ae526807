// Stand-in for Xamarin.Forms' Android platform: Platform keeps each element's renderer as an
// attached property. GetRenderer/SetRenderer are non-public: part 009 finds them by reflection.
namespace Xamarin.Forms.Platform.Android
{
    public class Platform
    {
        internal static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), default(IVisualElementRenderer));

        internal static IVisualElementRenderer GetRenderer(VisualElement bindable)
        {
            return (IVisualElementRenderer)bindable.GetValue(RendererProperty);
        }

        internal static void SetRenderer(VisualElement bindable, IVisualElementRenderer value)
        {
            bindable.SetValue(RendererProperty, value);
        }
    }
}
