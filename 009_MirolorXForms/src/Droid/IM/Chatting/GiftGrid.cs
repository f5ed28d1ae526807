/*
 * Shows IMApplication gift items in a grid and reports taps to an IOnGiftItemClickListener.
 * setAppPanelBase sets the column count and stores paging values. setAppPanelItems installs a new
 * GiftGirdApapter and registers the grid as its own item click listener, and a click reads the
 * item back from the tapped cell's holder. setAppPanelItems must run before getCount, which reads
 * the adapter.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Mirolor.XCore.IM;
using Java.Lang;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class GiftGrid : GridView, AdapterView.IOnItemClickListener
    {
        private Context mContext;
        private List<IMApplication> imApps;
        private GiftGirdApapter mGirdApapter;
        private IOnGiftItemClickListener onGiftItemClickListener;


        public GiftGrid(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            mContext = context;
        }

        public GiftGrid(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            mContext = context;
        }

        public GiftGrid(Context context)
            : base(context)
        {
            mContext = context;
        }


        /// <summary>
        /// Paging values from setAppPanelBase; the grid itself only stores them.
        /// </summary>
        private int mPanelIndex;
        private int mItems;
        private int mPageItems;
        private int mPanelPageCount;
        private int mReserveItems; 
 
        public void setAppPanelBase(int position, int items, int pageItems, int pageCount, int column, int reserve)
        {
            mPanelIndex = position;
            mItems = items;
            mPageItems = pageItems;
            mPanelPageCount = pageCount;
            mReserveItems = reserve;
            SetNumColumns(column);


        }

        public void setAppPanelItems(List<IMApplication> imApps)
        {
            mGirdApapter = new GiftGirdApapter(Context, imApps, this);
            // Preloading starts without being awaited, so the adapter is attached while the icons
            // are still being requested.
            mGirdApapter.PreloadImages();

            SetBackgroundResource(0);
            Adapter = mGirdApapter;


            OnItemClickListener = this;


            // Padding is 10 dp on the sides, 6 dp at the top and none at the bottom; at 480 dpi
            // that is 30 and 18 px.
            int gridViewPadding = DensityUtil.GetMetricsDensity(mContext,10f);
            int gridViewPaddingVer = DensityUtil.GetMetricsDensity(mContext, 6f);


            SetPadding(gridViewPadding, gridViewPaddingVer, gridViewPadding, 0);
        }

        public int getCount()
        {
            // One less than the adapter count, so eight items give 7.
            return mGirdApapter.Count - 1;
        }

        public void setPanelVerticalSpacing(int verticalSpacing)
        {
            // Non-positive spacing keeps the padding set earlier. A spacing of 20 px becomes 20 px
            // of top padding and 10 px between rows.
            if (verticalSpacing <= 0)
                return;

            int gridViewPadding = DensityUtil.GetMetricsDensity(mContext, 10f);

            SetPadding(gridViewPadding, verticalSpacing, gridViewPadding, 0);

            SetVerticalSpacing(verticalSpacing / 2);
        }


        #region onItemClickListener

        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {

            GiftGirdApapter.GiftGridViewHolder viewHolder = view.Tag as GiftGirdApapter.GiftGridViewHolder;

            // The position is checked against the adapter size, and nothing is sent when no
            // listener is set.
            if (mGirdApapter != null && position <= (mGirdApapter.Count - 1))
            {

                if (onGiftItemClickListener != null)
                {
                    onGiftItemClickListener.onItemClick(position, viewHolder.Application);
                }
            }
        }

        public void setOnGiftItemClickListener(IOnGiftItemClickListener listener)
        {
            onGiftItemClickListener = listener;
        }
        #endregion
    }
}
