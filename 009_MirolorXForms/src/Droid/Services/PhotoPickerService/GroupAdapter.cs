/*
 * Backs the picker's folder grid: each ImageBean supplies a folder name, its image count and the
 * path of a cover image shown in the cell. Views are recycled through a ViewHolder stored in the
 * view's Tag. As in the photo grid, images are skipped while the grid flings and are loaded by
 * rebinding all cells once the fling ends.
 */
using System;
using System.Collections.Generic;

using Android.Graphics;
using Android.Util;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;
using Android.Views;
using Android.Content;
using System.Linq;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
	public class GroupAdapter : BaseAdapter, AbsListView.IOnScrollListener
	{
		private List<ImageBean> list;
		private GridView mGridView;
		protected LayoutInflater mInflater;
		private bool isScrolling = false;
		private Point mPoint = new Point(0, 0);
		public GroupAdapter(Context context, List<ImageBean> list, GridView mGridView)
		{
			this.list = list;
			this.mGridView = mGridView;
			mInflater = LayoutInflater.From(context);
			mGridView.SetOnScrollListener(this);
		}

		public override int Count {
			get{
				return list.Count();
			}
		}

		public override Java.Lang.Object GetItem (int position)
		{
			return list[position];
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;
			var item = list[position];
			var path = item.TopImagePath;

			if (convertView == null) {
				holder = new ViewHolder ();
				convertView = mInflater.Inflate (Resource.Layout.grid_group_item, null);
				holder.ImageView = (ExtImageView)convertView.FindViewById (Resource.Id.group_image);
				holder.TextViewTitle = (TextView)convertView.FindViewById (Resource.Id.group_title);
				holder.TextViewCounts = (TextView)convertView.FindViewById (Resource.Id.group_count);

				convertView.Tag = holder;
			} else {
				holder = (ViewHolder)convertView.Tag;
			}

			holder.TextViewTitle.Text = item.FolderName;
			holder.TextViewCounts.Text = item.ImageCounts.ToString();
			// The path is stored on the image view before loading, so a recycled cell carries the
			// path of the folder it now shows.
			holder.ImageView.Tag = path;
			if (!isScrolling) {
				ImageLoader.Instance.DisplayImage("file://" + path, holder.ImageView);
			}
			return convertView;
		}

		public void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
			
		}

		public void OnScrollStateChanged (AbsListView view, ScrollState scrollState)
		{
			if (scrollState == ScrollState.Fling) {
				isScrolling = true;
			} else {
				isScrolling = false;
				// Any state other than Fling, including idle and touch scroll, rebinds the visible
				// cells so their images load.
				NotifyDataSetChanged ();
			}
		}


		public class ViewHolder : Java.Lang.Object
		{
			public ExtImageView ImageView { get; set; }
			public TextView TextViewTitle { get; set; }
			public TextView TextViewCounts { get; set; }
		}
	}


	/// <summary>
	/// Derives from Java.Lang.Object so that GetItem can hand it to the Android adapter API as is.
	/// </summary>
	public class ImageBean : Java.Lang.Object
	{
		public String TopImagePath { get; set; }
		public String FolderName{ get; set; }
		public int ImageCounts{ get; set; }
	}
}
