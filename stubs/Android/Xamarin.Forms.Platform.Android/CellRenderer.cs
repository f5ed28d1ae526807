// Stand-in for Xamarin.Forms' Android platform: a cell's renderer. GetCell gives the cell's native
// view and follows the cell's property changes; ParentView is the list the cell is in.
using System.ComponentModel;
using AContext = Android.Content.Context;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class CellRenderer : IRegisterable
    {
        protected Cell Cell { get; private set; }

        protected View ParentView
        {
            get { return Cell == null ? null : Cell.Parent as View; }
        }

        public AView GetCell(Cell item, AView convertView, AViewGroup parent, AContext context)
        {
            if (Cell != null)
                Cell.PropertyChanged -= OnCellPropertyChanged;
            Cell = item;
            Cell.PropertyChanged += OnCellPropertyChanged;
            return GetCellCore(item, convertView, parent, context);
        }

        protected virtual AView GetCellCore(Cell item, AView convertView, AViewGroup parent, AContext context)
        {
            // A recycled convertView is handed back unchanged here, not rebound to the new cell as
            // Xamarin.Forms' ViewCellRenderer does.
            if (convertView != null) return convertView;
            var viewCell = item as ViewCell;
            if (viewCell != null && viewCell.View != null)
            {
                var renderer = Platform.CreateRendererWithContext(viewCell.View, context);
                return renderer.ViewGroup;
            }
            return new global::Android.Widget.LinearLayout(context);
        }

        protected virtual void OnCellPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class ViewCellRenderer : CellRenderer
    {
    }

    public class TextCellRenderer : CellRenderer
    {
    }
}
