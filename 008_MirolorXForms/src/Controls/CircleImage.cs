using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// An image shown in a circle, with a border of BorderThickness in BorderColor (drawn by the
    /// platform renderer).
    /// </summary>
    public class CircleImage : Image
    {
        public static readonly BindableProperty BorderThicknessProperty = BindableProperty.Create("BorderThickness", typeof(int), typeof(CircleImage), 0);

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create("BorderColor", typeof(Color), typeof(CircleImage), Color.White);

        public int BorderThickness
        {
            get { return (int)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }
    }
}
