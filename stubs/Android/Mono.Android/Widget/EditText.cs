// Stand-in for the Android host: android.widget.EditText, an editable text view.
using Android.Content;

namespace Android.Widget
{
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }
}
