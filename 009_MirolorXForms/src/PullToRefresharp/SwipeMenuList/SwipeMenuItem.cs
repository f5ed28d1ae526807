/*
 * Holds the display data for one swipe menu entry (id, title, title color and size, icon,
 * background, width). The Set methods take resource ids and resolve them at once through the
 * context given to the constructor.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace PullToRefresharp.SwipeMenuList {
    public class SwipeMenuItem {

        private Context mContext;
        public SwipeMenuItem (Context context) {
            mContext = context;
        }

        public String ID { get; set; }
        public String Title { get; set; }
        public Color TitleColor { get; set; }
        public int TitleSize { get; set; }
        public Drawable Icon { get; set; }
        public Drawable Background { get; set; }
        public int Width { get; set; }

        /// <summary>
        /// Title, Icon and Background store the resolved values, not the resource ids.
        /// </summary>
        public void SetTitle (int resId) {
            Title = mContext.GetString (resId);
        }

        public void SetIcon (int resId) {
            Icon =mContext.Resources.GetDrawable(resId);
        }

        public void SetBackground (int resId) {
            Background = mContext.Resources.GetDrawable (resId);
        }
    }
}
