/*
 * A thin subclass that gives CaseGroupCell a concrete LayoutCellView type, passing the context,
 * layout id and cell straight to the base.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mirolor.XForms.Droid.Renderers;
using PostOp.Core.Cells;
using Android.Graphics;

namespace PostOp.Doctor.Droid.Renderers
{
    public class CaseGroupCellView : LayoutCellView<CaseGroupCell>
    {
        public CaseGroupCellView(Context context, int id, CaseGroupCell cell) : base(context, id, cell)
        {
        }
    }
}
