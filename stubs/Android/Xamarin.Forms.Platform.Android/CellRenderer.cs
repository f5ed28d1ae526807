// Stand-in for Xamarin.Forms' Android platform: the renderers of list cells (skeletons: the
// members part 009's cell renderers override and call). GetCell gives the cell's native view and
// follows the cell's property changes.
using System.ComponentModel;
using AContext = Android.Content.Context;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class CellRenderer
    {
        Cell cell;

        public AView GetCell(Cell item, AView convertView, AViewGroup parent, AContext context)
        {
            if (cell != null)
                cell.PropertyChanged -= OnCellPropertyChanged;
            cell = item;
            cell.PropertyChanged += OnCellPropertyChanged;
            return GetCellCore(item, convertView, parent, context);
        }

        protected virtual AView GetCellCore(Cell item, AView convertView, AViewGroup parent, AContext context)
        {
            return convertView ?? new AView(context);
        }

        protected virtual void OnCellPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public class ViewCellRenderer : CellRenderer
    {
    }
}
