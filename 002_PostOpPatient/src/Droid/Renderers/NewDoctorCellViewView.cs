/*
 * Passes the context, layout resource id and cell to its base and adds nothing, giving the
 * renderer a concrete type to create and cast.
 */
using Android.Content;
using Android.Views;
using Mirolor.XForms.Droid.Renderers;
using PostOp.Core.Controls;
using MonoDroidToolkit.ImageLoader;
using Android.App;
using Android.Graphics;

namespace PostOp.Patient.Droid.Renderers
{
    public class NewDoctorCellViewView : LayoutCellView<NewDoctorCell>
    {
        public NewDoctorCellViewView(Context context, int id, NewDoctorCell cell):base(context, id, cell)
        {
        }

    }
}
