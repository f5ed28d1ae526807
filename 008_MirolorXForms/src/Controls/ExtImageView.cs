using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// An image drawn in TintColor (the renderer tints it); Color.Default keeps its own colours.
    /// </summary>
    public class ExtImageView : Image
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.Create("TintColor", typeof(Color), typeof(ExtImageView), Color.Default);

        public Color TintColor
        {
            get { return (Color)GetValue(TintColorProperty); }
            set { SetValue(TintColorProperty, value); }
        }
    }
}
