/*
 * Keeps Frame.CornerRadius in step with a bindable Radius, default 5.
 */
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A frame whose corner radius is set through Radius.
    /// </summary>
    public class ExtFrame : Frame
    {
        public static readonly BindableProperty RadiusProperty = BindableProperty.Create("Radius", typeof(float), typeof(ExtFrame), 5f,
            propertyChanged: (b, o, n) => ((ExtFrame)b).CornerRadius = (float)n);

        public ExtFrame()
        {
            // The change callback does not run for the default value, so the constructor copies
            // the 5 across itself.
            CornerRadius = Radius;
        }

        public float Radius
        {
            get { return (float)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }
    }
}
