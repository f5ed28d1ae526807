/*
 * Base for list cell renderers that display a cell through a LayoutCellView built from an Android
 * layout. GetCellCore reuses the recycled view when it is a LayoutCellView and otherwise has the
 * subclass create one. It then points the view at the current cell and runs every registered
 * update. Later property changes are forwarded to that view by name.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Org.Json;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Android.App.Application;
using View = Android.Views.View;

namespace Mirolor.XForms.Droid.Renderers
{
    public abstract class LayoutCellRenderer<TCell> : ViewCellRenderer where TCell : Cell
    {
        static ViewGroup container;

        protected LayoutCellView<TCell> View { get; set; }

        protected abstract LayoutCellView<TCell> CreateView(Context context, TCell cell);

        protected override View GetCellCore(Cell item, View convertView, ViewGroup parent, Context context)
        {
            var cell = (TCell)item;
            View = convertView as LayoutCellView<TCell> ?? CreateView(context, cell);
            View.SetCell(cell);
            View.UpdateAll(cell);
            return View;
        }

        protected override void OnCellPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnCellPropertyChanged(sender, e);
            // Goes to the view most recently returned by GetCellCore, together with the renderer's
            // current Cell.
            View.Update(e.PropertyName, Cell);
        }
    }

    /// <summary>
    /// Holds any managed object inside a Java.Lang.Object so it can be passed where Android expects
    /// a Java object.
    /// </summary>
    public class WrapJavaObject : Java.Lang.Object
    {
        public object Object { get; set; }

        public WrapJavaObject(object obj)
        {
            Object = obj;
        }
    }
}
