/*
 * A SwipeMenu is an ordered list of items bound to a context, and SwipeMenuView turns it into a
 * row of TextViews titled from the items. A tap reports the view, the menu and the item's index to
 * the OnSwipeItemClickListener set at that moment. Position is only stored, for the owner to set
 * and read.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;

namespace PullToRefresharp.SwipeMenuList
{
    /// <summary>
    /// The buttons a list row shows when swiped, in order.
    /// </summary>
    public class SwipeMenu
    {
        readonly List<SwipeMenuItem> items = new List<SwipeMenuItem>();

        public SwipeMenu(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        /// <summary>
        /// Returns the live list, not a copy, so items added through it join the menu.
        /// </summary>
        public List<SwipeMenuItem> MenuItems
        {
            get { return items; }
        }

        public void AddMenuItem(SwipeMenuItem item)
        {
            items.Add(item);
        }

        public SwipeMenuItem GetMenuItem(int index)
        {
            return items[index];
        }
    }

    /// <summary>
    /// The row of a swipe menu's buttons; a tap on button index tells the click listener.
    /// </summary>
    public class SwipeMenuView : LinearLayout
    {
        public SwipeMenuView(SwipeMenu menu) : base(menu.Context)
        {
            Menu = menu;
            // Buttons are made once here, so items added to the menu afterwards get no button.
            for (int i = 0; i < menu.MenuItems.Count; i++)
            {
                var index = i;
                var item = menu.MenuItems[i];
                var button = new TextView(menu.Context) { Text = item.Title };
                button.Click += (sender, e) =>
                {
                    if (OnSwipeItemClickListener != null)
                        OnSwipeItemClickListener.OnItemClick(this, Menu, index);
                };
                AddView(button);
            }
        }

        public SwipeMenu Menu { get; private set; }

        public int Position { get; set; }

        public IOnSwipeItemClickListener OnSwipeItemClickListener { get; set; }
    }
}
