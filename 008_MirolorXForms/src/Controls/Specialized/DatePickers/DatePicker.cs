using System.Runtime.CompilerServices;

using Xamarin.Forms;

namespace Mirolor.XForms.Controls.Specialized.DatePickers
{
}
