/*
 * Supplies the gift grid with one cell per IMApplication, showing its name, a points note and its
 * icon. The constructor keeps the list and an inflater. GetView inflates or recycles a cell and
 * binds it through a GiftGridViewHolder stored in the view's Tag, which the grid reads back on a
 * click. PreloadImages walks the same list on a background task and requests every icon from the
 * shared image loader.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Mirolor.XCore.IM;
using Mirolor.XForms.Droid.Renderers;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class GiftGirdApapter : BaseAdapter
    {

        /// <summary>
        /// Derives from Java.Lang.Object so it can be stored in a View's Tag; Application is the
        /// item the cell last showed.
        /// </summary>
        public class GiftGridViewHolder : Java.Lang.Object
        {
            public ImageView Icon { get; set; }
            public TextView Name { get; set; }
            public TextView Note { get; set; }
            public IMApplication Application { get; set; }
        }

        public async void PreloadImages()
        {
            await PreloadImagesAsync(context, mLists);
        }

        private Task PreloadImagesAsync(Context context, List<IMApplication> lists)
        {
            return Task.Run(() =>
            {
                // A null or empty list ends the task with nothing loaded; Count and GetView, in
                // contrast, need a non-null list.
                if (lists == null || lists.Count <= 0)
                {
                    return;
                }

                foreach ( IMApplication app in lists)
                {
                    // Each icon goes through DisplayImage into a new ImageView that is never
                    // attached to a layout.
                    Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(app.Icon, new ImageView(context));
                }
            });
        }

        private List<IMApplication> mLists;

        private int width;
        private int height;
        private GiftGrid grid;
        private LayoutInflater mLayoutInflater;
        private Context context;


        public GiftGirdApapter(Context context, List<IMApplication> lists, GiftGrid grid)
        {
            this.context = context;
            this.grid = grid;

            mLists = lists;
            // These are 64 dp and 53.3 dp scaled by DensityDpi / 160; at 480 dpi they give 192 and
            // 160 px.
            width = DensityUtil.GetMetricsDensity(context, 64.0f);
            height = DensityUtil.GetMetricsDensity(context, 53.3f);
            mLayoutInflater = LayoutInflater.From(context);
        }

        public override int Count
        {
            get
            {
                return mLists.Count;
            }
        }


        public override Java.Lang.Object GetItem(int position)
        {
            return new WrapJavaObject(mLists[position]);
        }

        public override long GetItemId(int position)
        {
            return 0;
        }



        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Android.Util.Log.Debug("GiftGridAdapter", "1");
            View view = null;
            GiftGridViewHolder viewHolder = null;
             
            IMApplication item = mLists[position];

            // A recycled view with no holder in its Tag is replaced by a fresh inflation instead
            // of being reused.
            if (convertView == null || convertView.Tag == null)
            {
               view = mLayoutInflater.Inflate(Resource.Layout.gift_grid_item, parent, false);

                viewHolder = new GiftGridViewHolder();
                viewHolder.Icon = (ImageView)view.FindViewById(Resource.Id.gift_grid_item_icon);
                viewHolder.Name = (TextView)view.FindViewById(Resource.Id.gift_grid_item_name);
                viewHolder.Note = (TextView)view.FindViewById(Resource.Id.gift_grid_item_note);

                view.Tag = viewHolder;
            }
            else
            {
                view = convertView;
                viewHolder = (GiftGridViewHolder)view.Tag;
            }

            if (item != null)
            {

                viewHolder.Application = item;
                viewHolder.Name.Text = item.Name;
                // The note is the points value followed by a fixed suffix.
                viewHolder.Note.Text = item.Points.ToString() + "个定心丸";

                if (!string.IsNullOrEmpty(item.Icon))
                {
                    // The icon is loaded synchronously on the calling thread and stretched to fill
                    // the ImageView; an empty Icon leaves a recycled cell's previous image.
                    Bitmap bmp = (Bitmap)Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.LoadImageSync(item.Icon);
                    viewHolder.Icon.SetImageBitmap(bmp); 
                    viewHolder.Icon.SetScaleType(ImageView.ScaleType.FitXy);
                }

            }
    
            Android.Util.Log.Debug("GiftGridAdapter", "100"); 
            return view;
            
        }

    }
}
