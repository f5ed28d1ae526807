/*
 * A row view that inflates one Android layout and refreshes its child views from a cell through
 * registered actions. Subclasses call Add to bind child view ids to actions under cell property
 * names. UpdateAll runs the actions for every registered name, and the renderer calls it right
 * after SetCell. Touches tint the row grey while pressed.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Util;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;
using View = Android.Views.View;
using Log = Android.Util.Log;
using Mirolor.XForms.Controls;
using Android.Content.Res;
using Org.Json;



namespace Mirolor.XForms.Droid.Renderers
{
    public abstract partial class LayoutCellView<TCell> : LinearLayout where TCell : Cell
    {
        /// <summary>
        /// The outer key is a cell property name, and the inner map pairs each bound child view
        /// with the action that refreshes it for that name; one view may sit under several names.
        /// </summary>
        Dictionary<string, Dictionary<View, Action<View, TCell>>> propertyUpdateActionMaps = new Dictionary<string, Dictionary<View, Action<View, TCell>>>();

        View layout;

        public TCell Cell { get; private set; }

        public LayoutCellView(Context context, int layoutId, TCell cell)
            : base(context)
        {
            Cell = cell;
            var inflater = LayoutInflater.From(context);
            // Inflated with no parent and added as this layout's only child; Add searches it for
            // view ids.
            layout = inflater.Inflate(layoutId, null);

            AddView(layout);

            this.SetBackgroundColor(global::Android.Graphics.Color.White);
        }

        public void SetCell(TCell cell)
        {
            Cell = cell;
        }

        /// <summary>
        /// Runs Update once per registered name, so an action listed under several names runs
        /// several times.
        /// </summary>
        public void UpdateAll(TCell cell)
        {
            foreach (var pair in propertyUpdateActionMaps)
            {
                Update(pair.Key, cell);
            }
        }

        public void Add<TView>(int id, params KeyValuePair<string, Action<View, TCell>>[] updateActions) where TView : View
        {
            var view = layout.FindViewById<TView>(id);

            foreach (var updataAction in updateActions)
            {
                // A key may list several names separated by commas, such as Title,Detail; names
                // are not trimmed, so a space after a comma becomes part of the name.
                var keys = updataAction.Key.Split(',');

                for (int i = 0, count = keys.Length; i < count; i++)
                {
                    var key = keys[i];
                    if (!propertyUpdateActionMaps.ContainsKey(key))
                    {
                        propertyUpdateActionMaps.Add(key, new Dictionary<View, Action<View, TCell>>());
                    }

                    // Registering the same view twice under one name throws ArgumentException, and
                    // an id missing from the layout gives a null view, which throws
                    // ArgumentNullException here.
                    propertyUpdateActionMaps[key].Add(view, updataAction.Value);
                }
            }
        }

        public override bool DispatchTouchEvent(global::Android.Views.MotionEvent e)
        {
            try
            {
                // Down shows grey dedede, while Up and every other action reset to white, so a
                // move or cancel ends the highlight; the event then goes through normal dispatch
                // either way.
                if (e.Action == MotionEventActions.Down)
                {
                    this.SetBackgroundColor(Xamarin.Forms.Color.FromHex("dedede").ToAndroid());
                }
                else if (e.Action == MotionEventActions.Up)
                {
                    this.SetBackgroundColor(global::Android.Graphics.Color.White);
                }
                else
                {
                    this.SetBackgroundColor(global::Android.Graphics.Color.White);
                }
            }
            catch (Exception ex)
            {
                Log.Debug("ExtLayoutRenderer", ex.Message);
            }
            return base.DispatchTouchEvent(e);
        }
    }
}
