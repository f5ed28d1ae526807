/*
 * Keeps one child view per adapter item in a vertical layout, plus a chosen index. Setting
 * ViewAdapter moves the single data observer from the old adapter to the new one, resets the
 * choice to 0 and rebuilds the children. The observer rebuilds them again on every adapter change.
 * Choosing an item only updates the index and notifies the changing listeners; the children are
 * not moved or redrawn.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// A wheel of the items of its ViewAdapter, one of which (CurrentItem) is chosen. Changing the
    /// chosen item tells the changing listeners the old and new index.
    /// </summary>
    public class WheelView : LinearLayout
    {
        IWheelViewAdapter viewAdapter;
        readonly List<OnWheelChangedListener> changingListeners = new List<OnWheelChangedListener>();
        /// <summary>
        /// There is one instance per wheel, so the adapter it was registered with can later
        /// unregister exactly this instance.
        /// </summary>
        readonly DataObserver dataObserver;
        int currentItem;

        public WheelView(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
            dataObserver = new DataObserver(this);
        }

        public WheelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
            dataObserver = new DataObserver(this);
        }

        public IWheelViewAdapter ViewAdapter
        {
            get { return viewAdapter; }
            set
            {
                if (viewAdapter != null)
                    viewAdapter.UnregisterDataSetObserver(dataObserver);
                viewAdapter = value;
                if (viewAdapter != null)
                    viewAdapter.RegisterDataSetObserver(dataObserver);
                // Reset without notifying the changing listeners, whatever the old index was.
                currentItem = 0;
                BuildItems();
            }
        }

        public int CurrentItem
        {
            get { return currentItem; }
        }

        public void addChangingListener(OnWheelChangedListener listener)
        {
            changingListeners.Add(listener);
        }

        public void removeChangingListener(OnWheelChangedListener listener)
        {
            changingListeners.Remove(listener);
        }

        /// <summary>
        /// Chooses the item at index; an index outside the adapter's items is ignored.
        /// </summary>
        public void setCurrentItem(int index, bool animated)
        {
            // Example with 5 items and currentItem 2: index 7 or index 2 returns at once, while
            // index 4 sets 4 and calls each listener with (2, 4).
            if (viewAdapter == null || viewAdapter.ItemsCount == 0 || index < 0 || index >= viewAdapter.ItemsCount || index == currentItem)
                return;
            var old = currentItem;
            currentItem = index;
            // Iterates a copy, so a listener may add or remove listeners from inside onChanged.
            foreach (var listener in changingListeners.ToArray())
                listener.onChanged(this, old, currentItem);
        }

        void BuildItems()
        {
            // Old children are saved first so that child i can be offered as convertView for item
            // i. A null view from the adapter is skipped, so there may be fewer children than
            // items.
            var old = new List<View>();
            for (int i = 0; i < ChildCount; i++) old.Add(GetChildAt(i));
            RemoveAllViews();
            if (viewAdapter == null) return;
            for (int i = 0; i < viewAdapter.ItemsCount; i++)
            {
                var view = viewAdapter.GetItem(i, i < old.Count ? old[i] : null, this);
                if (view != null) AddView(view);
            }
        }

        class DataObserver : DataSetObserver
        {
            readonly WheelView wheel;

            public DataObserver(WheelView wheel)
            {
                this.wheel = wheel;
            }

            public override void OnChanged()
            {
                wheel.BuildItems();
            }
        }
    }
}
