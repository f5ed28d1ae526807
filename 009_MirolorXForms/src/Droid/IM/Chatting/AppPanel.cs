/*
 * Builds the chat footer's capability pages: the fixed Capabilities array is cut into pages of
 * APPPANEL_COLUMNS × APPPANEL_ROWS items. Each page is a GridView over its own slice, added to the
 * CCPFlipper, with one CCPDotView dot per page. A grid tap maps its page position back to an array
 * index and goes through onPanleItemClick, which picks the listener method by capability id. A
 * height given to setPanelHeight takes effect only when initFlipperRotateMe runs.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// The footer's app panel: the chat's capabilities (take a picture, choose a picture, choose a
    /// file) as grid items on flipper pages with page dots. A tap on an item goes to the
    /// IOnAppPanelItemClickListener.
    /// </summary>
    public class AppPanel : LinearLayout, IOnCapabilityItemClickListener
    {
        private const int CapabilityTakingPicture = 0;
        private const int CapabilitySelectImage = 1;
        private const int CapabilitySelectFile = 2;

        private static int APPPANEL_COLUMNS = 4;
        private static int APPPANEL_ROWS = 2;

        /// <summary>
        /// Id, name and icon of each capability, in the order the panel shows them.
        /// </summary>
        private static readonly Capability[] Capabilities =
        {
            new Capability(CapabilityTakingPicture, "拍照", Resource.Drawable.photograph_icon),
            new Capability(CapabilitySelectImage, "图片", Resource.Drawable.pictures_select_icon),
            new Capability(CapabilitySelectFile, "文件", Resource.Drawable.capability_file_icon),
        };

        /// <summary>
        /// -1 means no height has been set; only a height above 0 is ever applied to the display
        /// view.
        /// </summary>
        private int mAppPanelHeight = -1;
        /// <summary>
        /// Starts true so that the first initFlipperRotateMe call checks the height even if none
        /// was set.
        /// </summary>
        private bool mAppPanelHeightChange = true;
        private IOnAppPanelItemClickListener mAppPanelItemClickListener;
        private CCPFlipper mFlipper;
        private CCPDotView mDotView;
        private List<GridView> mAppGrid = new List<GridView>();

        public AppPanel(Context context) : base(context)
        {
            InitAppPanel();
        }

        public AppPanel(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitAppPanel();
        }

        private void InitAppPanel()
        {
            // The layout is inflated into this panel, so the flipper and dot view are found among
            // its own children and exist before refreshAppPanel is called.
            Inflate(Context, Resource.Layout.app_panel, this);
            mFlipper = (CCPFlipper)FindViewById(Resource.Id.app_panel_flipper);
            mDotView = (CCPDotView)FindViewById(Resource.Id.app_panel_dot);
            refreshAppPanel();
        }

        public void setOnAppPanelItemClickListener(IOnAppPanelItemClickListener l)
        {
            mAppPanelItemClickListener = l;
        }

        /// <summary>
        /// Setting the same height again changes nothing; a new height is applied by the next
        /// initFlipperRotateMe.
        /// </summary>
        public void setPanelHeight(int height)
        {
            if (mAppPanelHeight == height)
            {
                return;
            }

            mAppPanelHeight = height;
            mAppPanelHeightChange = true;
        }

        /// <summary>
        /// Gives the display area the panel height (when one is set and has changed) before the
        /// panel is shown.
        /// </summary>
        public void initFlipperRotateMe()
        {
            if (!mAppPanelHeightChange)
            {
                return;
            }
            // Cleared before anything is applied, so later calls do nothing until setPanelHeight
            // brings a different height. This holds even if nothing was applied now because the
            // height was not above 0 or the view had no layout parameters.
            mAppPanelHeightChange = false;
            View displayView = FindViewById(Resource.Id.app_panel_display_view);
            if (mAppPanelHeight > 0 && displayView.LayoutParameters != null)
            {
                displayView.LayoutParameters.Height = mAppPanelHeight;
                displayView.RequestLayout();
            }
        }

        /// <summary>
        /// Lays the capabilities out again, APPPANEL_COLUMNS x APPPANEL_ROWS per page, and stays
        /// on the page that was shown.
        /// </summary>
        public void refreshAppPanel()
        {
            // Read before the pages are removed; slipInto returns the flipper to this page once
            // they are rebuilt.
            int index = mFlipper.getCurrentIndex();
            mFlipper.RemoveAllViews();
            mAppGrid.Clear();
            int itemsPerPage = APPPANEL_COLUMNS * APPPANEL_ROWS;
            // Ceiling division: 3 capabilities at 8 per page give (3 + 7) / 8 = 1 page, and 9
            // would give (9 + 7) / 8 = 2.
            int pageCount = (Capabilities.Length + itemsPerPage - 1) / itemsPerPage;
            for (int i = 0; i < pageCount; i++)
            {
                GridView gridView = (GridView)LayoutInflater.From(Context).Inflate(Resource.Layout.app_grid, null);
                gridView.SetNumColumns(APPPANEL_COLUMNS);
                // Declared inside the loop, so each page's ItemClick handler keeps its own offset:
                // a tap at position 0 on the second page maps to Capabilities[8].
                int first = i * itemsPerPage;
                // On the last page the slice holds only what is left: page 0 of 3 capabilities
                // gets Math.Min(8, 3 - 0) = 3 items.
                gridView.Adapter = new AppGridAdapter(Context, new ArraySegment<Capability>(Capabilities, first, Math.Min(itemsPerPage, Capabilities.Length - first)));
                gridView.ItemClick += (sender, e) =>
                {
                    Capability capability = Capabilities[first + e.Position];
                    onPanleItemClick(first + e.Position, capability.Id, capability.Name);
                };
                mFlipper.setInterceptTouchEvent(true);
                mFlipper.AddView(gridView, new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent));
                mAppGrid.Add(gridView);
            }

            // Dots are hidden when all capabilities fit on one page.
            mDotView.Visibility = mAppGrid.Count > 1 ? ViewStates.Visible : ViewStates.Gone;
            mDotView.setDotCount(mAppGrid.Count);
            mFlipper.slipInto(index);
            // The dot follows the flipper's index after slipInto rather than the saved one, so
            // both show the page the flipper actually settled on.
            mDotView.setSelectedDot(mFlipper.getCurrentIndex());
        }

        public void onPanleItemClick(int index, int capabilityId, string capabilityName)
        {
            if (mAppPanelItemClickListener == null)
            {
                return;
            }

            // Dispatch goes by capability id, not by position, so reordering Capabilities keeps
            // each tap on its own listener method. An id without a case does nothing.
            switch (capabilityId)
            {
                case CapabilityTakingPicture:
                    mAppPanelItemClickListener.OnTakingPictureClick();
                    break;
                case CapabilitySelectImage:
                    mAppPanelItemClickListener.OnSelectImageClick();
                    break;
                case CapabilitySelectFile:
                    mAppPanelItemClickListener.OnSelectFileClick();
                    break;
            }
        }

        private class Capability
        {
            public Capability(int id, string name, int icon)
            {
                Id = id;
                Name = name;
                Icon = icon;
            }

            public int Id { get; private set; }

            public string Name { get; private set; }

            public int Icon { get; private set; }
        }

        /// <summary>
        /// One page of capabilities: icon and name per item.
        /// </summary>
        private class AppGridAdapter : BaseAdapter
        {
            private readonly LayoutInflater mLayoutInflater;
            private readonly IList<Capability> mItems;

            public AppGridAdapter(Context context, IList<Capability> items)
            {
                mLayoutInflater = LayoutInflater.From(context);
                mItems = items;
            }

            public override int Count
            {
                get { return mItems.Count; }
            }

            /// <summary>
            /// Null for every position; the grid's click handler looks items up in Capabilities
            /// directly instead.
            /// </summary>
            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }

            public override long GetItemId(int position)
            {
                // The capability id doubles as the row id.
                return mItems[position].Id;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // A recycled item view is refilled. A new one is inflated with parent used only
                // for its layout parameters, and is not attached to it.
                View view = convertView ?? mLayoutInflater.Inflate(Resource.Layout.app_grid_item, parent, false);
                Capability item = mItems[position];
                ((ImageView)view.FindViewById(Resource.Id.app_grid_item_icon)).SetImageResource(item.Icon);
                ((TextView)view.FindViewById(Resource.Id.app_grid_item_name)).Text = item.Name;
                return view;
            }
        }
    }
}
