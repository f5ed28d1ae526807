/*
 * Creates list cells through the base renderer and makes sure the ExtAndroidImageView instances
 * inside them load, writing timing figures to the console. For a recycled view it finds the
 * registered CellImageList whose Cell hash code equals that of convertView and reloads only images
 * flagged IsNeedUpdataImage, then clears each flag. For a new view it collects the image views
 * under the cell, registers them in the list renderer's CurrentImageViews and loads them all. The
 * list renderer sets the flags when the items source changes or a refresh ends.
 */
using System;
using Xamarin.Forms.Platform.Android;
using Android.Views;
using Android.Content;
using Xamarin.Forms;
using System.Linq;

namespace Mirolor.XForms.Droid.Controls.PullToRefresh
{
    public class ExtViewCellRender:ViewCellRenderer
    {
        public ExtViewCellRender()
        {
        }

        protected override Android.Views.View GetCellCore(Cell item, Android.Views.View convertView, ViewGroup parent, Context context)
        {
            Console.WriteLine("-------------bug---------------");
            var temp = DateTime.Now;
            var result=base.GetCellCore(item, convertView, parent, context);
            Console.WriteLine("getCell 时间："+(DateTime.Now-temp).TotalMilliseconds);
         
            temp=DateTime.Now;
            // The list renderer is looked up through App.Shared.GetRenderer with ParentView; image
            // handling is skipped entirely when the result does not implement ICacheImageListView.
            var imagelist=App.Shared.GetRenderer.Invoke(null, new object[] { ParentView }) as ICacheImageListView;
            //为他自动加载图片，因为有缓存的cell不会自动刷新

            if (convertView != null)
            {
                if (imagelist!=null) {
                    var cellimagelist = imagelist.CurrentImageViews.FirstOrDefault(c=> {
                        // Recycled views are matched by hash code against the view stored at
                        // registration, so a view never registered yields null and nothing
                        // reloads.
                        return c.Cell.GetHashCode() == convertView.GetHashCode() ;
                    });
                    if(cellimagelist!=null&&cellimagelist.CellImages!=null)
                        foreach(var i in cellimagelist.CellImages) {
                            if (i.IsNeedUpdataImage) { i.LoadImage(); i.IsNeedUpdataImage = false; }
                    }
                }
                return result;
            }
                

            else
            {
                //convertView==null  新创建的cell 寻找ImageView
                if (imagelist != null) {
                    var imageViewList=new System.Collections.Generic.List<ExtAndroidImageView>();

                    // Fills imageViewList with ExtAndroidImageView descendants of the cell's root
                    // view.
                    Tools.FindViewByType(imageViewList, result as ViewGroup);

                    var cellImageList = new CellImageList();
                    cellImageList.CellImages = imageViewList;
                    cellImageList.Cell = result;

                    // Cells without images are not registered, so later recycling of them finds no
                    // entry.
                    if (cellImageList.CellImages.Count() > 0)
                    {
                        imagelist.CurrentImageViews.Add(cellImageList);
                        //刷新
                        foreach (var i in cellImageList.CellImages)
                            i.LoadImage();
                    }
                }
             
            }
            Console.WriteLine("" + (DateTime.Now - temp).TotalMilliseconds);
            temp = DateTime.Now;
            Console.WriteLine("-------------bug end---------------");
            return result;
        }
    }
}
