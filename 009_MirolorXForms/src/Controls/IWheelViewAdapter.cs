using Android.Database;
using Android.Views;
namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// Supplies item views to a wheel. GetItem and GetEmptyItem may reuse convertView instead of
    /// inflating a new view.
    /// </summary>
    public interface IWheelViewAdapter
    {
        /// <summary>
        /// Gets the items count.
        /// </summary>
        int ItemsCount
        {
            get;
        }
        /// <summary>
        /// Gets the item.
        /// </summary>
        /// <returns>The view for specified wheel item.</returns>
        /// <param name="index">Item index.</param>
        /// <param name="convertView">Old view to reuse if possible.</param>
        /// <param name="parent">Parent.</param>
        View GetItem(int index,View convertView,ViewGroup parent);
        /// <summary>
        /// Registered observers are told when the adapter's data changes.
        /// </summary>
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
        View GetEmptyItem(View convertView, ViewGroup parent);
    }
}
