using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// An editor set up the way an Entry is: its font as one Font, its placeholder's colour, and
    /// the MaxLength of its text (InputView's).
    /// </summary>
    public class ExtEditorWithMaxLength : Editor
    {
        public Font Font
        {
            get { return Font.OfSize(FontFamily, FontSize).WithAttributes(FontAttributes); }
            set
            {
                FontFamily = value.FontFamily;
                FontSize = value.FontSize;
                FontAttributes = value.FontAttributes;
            }
        }

        public Color PlaceholderTextColor
        {
            get { return PlaceholderColor; }
            set { PlaceholderColor = value; }
        }
    }
}
