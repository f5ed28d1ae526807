/*
 * Backs the picker's photo grid: each cell shows one image file with a checkbox. The selection is
 * kept in a map from grid position to path, capped at nine. Tapping the image toggles the
 * checkbox, and the checkbox listener updates the map, so both paths enforce the cap. While the
 * grid flings, cells are bound without loading images; when the fling ends, the whole set is
 * rebound so visible cells load.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;
using Android.Views;
using Android.Graphics;
using Android.App;
using Android.Util;
using Android.Animation;
using Android.Content;

namespace Mirolor.XForms.Droid.Services.PhotoPickerService
{
	public class ChildAdapter : BaseAdapter, AbsListView.IOnScrollListener
	{
		private GridView mGridView;
		private List<string> list;
		protected LayoutInflater mInflater;
		private bool isScrolling = false;

		private Point mPoint = new Point(0, 0);
		/// <summary>
		/// Keys are grid positions, so a selection survives view recycling; GetSelectItems returns
		/// these values.
		/// </summary>
		private Dictionary<int, string> mSelectMap = new Dictionary<int, string>();

		public ChildAdapter(Context context, List<string> list, GridView mGridView)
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
			return list [position];
		}

		public override long GetItemId (int position)
		{
			return position;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			ViewHolder viewHolder;
			String path = list [position];

			if (convertView == null) {
				convertView = mInflater.Inflate (Resource.Layout.grid_child_item, null);
				viewHolder = new ViewHolder ();
				viewHolder.ImageView = (ExtImageView)convertView.FindViewById (Resource.Id.child_image);
				viewHolder.CheckBox = (CheckBox)convertView.FindViewById (Resource.Id.child_checkbox);
				convertView.Tag = viewHolder;

				// The handler is attached once per inflated view, but it reads the holder it
				// captured, and GetView rebinds that holder on reuse.
				viewHolder.ImageView.Click += (sender, e) => {
					if (!viewHolder.CheckBox.Checked && mSelectMap.Count() >= 9) {
						Toast toast = Toast.MakeText (Application.Context, "最多只能选择9张图片，请重新选择",ToastLength.Short);
						toast.Show ();
						return;
					}

					viewHolder.CheckBox.Checked = !viewHolder.CheckBox.Checked;
				};


			} else {
				viewHolder = (ViewHolder)convertView.Tag;
			}

			viewHolder.ImageView.Tag = path;
			// A fresh listener is set before Checked is restored, so a recycled checkbox's state
			// change is applied to this position rather than to the one the view showed before.
			// Restoring a selected cell finds its key already in the map, so it neither adds nor
			// animates.
			viewHolder.CheckBox.SetOnCheckedChangeListener(new CheckedChangeListenerImp(mSelectMap, position, viewHolder.CheckBox, path));
			viewHolder.CheckBox.Checked = mSelectMap.Keys.Contains(position) ? true : false;

			if (!isScrolling) {
				ImageLoader.Instance.DisplayImage ("file://" + path, viewHolder.ImageView);
			}

			return convertView;
		}

		public List<string> GetSelectItems(){
			List<string> result = new List<string>();

			foreach (KeyValuePair<int, string> item in this.mSelectMap) {
				result.Add (item.Value);
			}

			return result;
		}

		#region AbsListView.IOnScrollListener
		public void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
		{
			
		}

		public void OnScrollStateChanged (AbsListView view, ScrollState scrollState)
		{
			// Only Fling suspends image loading; touch scrolling still loads images.
			if (scrollState == ScrollState.Fling) {
				isScrolling = true;
			} else {
				isScrolling = false;
				NotifyDataSetChanged ();
			}
		}
		#endregion

		public class ViewHolder : Java.Lang.Object
		{
			public ExtImageView ImageView { get; set; }

			public CheckBox CheckBox{ get; set; }
		}

		public class CheckedChangeListenerImp : Java.Lang.Object, CompoundButton.IOnCheckedChangeListener
		{
			private Dictionary<int, string> mSelectMap;
			private int mPosition;
			private string mPath;
			private CheckBox mCheckBox;
			public CheckedChangeListenerImp (Dictionary<int, string> selectMap, int position, CheckBox checkBox, string path)
			{
				mSelectMap = selectMap;
				mPosition = position;
				mCheckBox = checkBox;
				mPath = path;
			}

			/// <summary>
			/// Pops the checkbox: both scales go from 0.5 up to 1.3 and settle back to 1 within 150
			/// ms.
			/// </summary>
			private void AddAnimation(View view)
			{
				float[] vaules = new float[] { 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1f, 1.1f, 1.2f, 1.3f, 1.25f, 1.2f, 1.15f, 1.1f, 1f };
				AnimatorSet set = new AnimatorSet();
				set.PlayTogether(ObjectAnimator.OfFloat(view, "ScaleX", vaules),ObjectAnimator.OfFloat(view, "ScaleY", vaules));
				set.SetDuration(150);
				set.Start();
			}

			public void OnCheckedChanged (CompoundButton buttonView, bool isChecked)
			{
				if (isChecked && !mSelectMap.Keys.Contains(mPosition) && mSelectMap.Count() >= 9) {
					Toast toast = Toast.MakeText (Application.Context, "最多只能选择9张图片，请重新选择",ToastLength.Short);
					toast.Show ();
					// Unchecking here calls this listener again with false; the position is not in
					// the map, so that second call changes nothing.
					this.mCheckBox.Checked = false;
					return;
				}

				if (isChecked) { 
					if (!mSelectMap.Keys.Contains(mPosition)) {
						AddAnimation (mCheckBox);
						mSelectMap.Add (mPosition, mPath);
					}
				} else { 
					if (mSelectMap.Keys.Contains(mPosition))
						mSelectMap.Remove (mPosition);
				}
			}
		}
	}
}
