/*
 * Adapts any list to the wheel: each item becomes a centred TextView showing its ToString, or
 * empty text for a null item. The wheel asks for views by index, may pass an old view back to be
 * refilled, and registers its data observers here.
 */
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Views;
using Android.Widget;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// The wheel adapter of a list: one centred text per item (its ToString).
    /// </summary>
    public class CountryADD : IWheelViewAdapter
    {
        readonly Context context;
        /// <summary>
        /// May be null; ItemsCount then reports 0, so GetItem gives null for every index.
        /// </summary>
        readonly IList items;
        readonly List<DataSetObserver> observers = new List<DataSetObserver>();

        public CountryADD(Context context, IList items)
        {
            this.context = context;
            this.items = items;
        }

        public int ItemsCount
        {
            get { return items == null ? 0 : items.Count; }
        }

        public View GetItem(int index, View convertView, ViewGroup parent)
        {
            if (index < 0 || index >= ItemsCount) return null;
            // A convertView that is not a TextView is set aside and a new centred one is made; a
            // reused TextView keeps the gravity it already has.
            var text = convertView as TextView ?? new TextView(context) { Gravity = GravityFlags.Center };
            var item = items[index];
            text.Text = item == null ? string.Empty : item.ToString();
            return text;
        }

        public View GetEmptyItem(View convertView, ViewGroup parent)
        {
            return convertView ?? new TextView(context);
        }

        public void RegisterDataSetObserver(DataSetObserver observer)
        {
            observers.Add(observer);
        }

        public void UnregisterDataSetObserver(DataSetObserver observer)
        {
            observers.Remove(observer);
        }
    }
}
