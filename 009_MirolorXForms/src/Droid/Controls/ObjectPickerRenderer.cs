/*
 * Renders an ObjectPicker as a read-only single-line EditText that shows the selected item, or the
 * title as a hint, and opens a NumberPicker dialog for choosing. A tap reaches the renderer
 * through the shared PickerListener, which finds it through the EditText's Tag, and gaining focus
 * opens the dialog as well. The element's IsFocused is set true while the dialog is open and false
 * on each way it closes, and the dialog field holds the open dialog so that losing focus can hide
 * it. Changes to Items, Title and SelectedIndex all refresh the text through UpdatePicker.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AWidget = Android.Widget;
using AView = Android.Views;
using AGraphics = Android.Graphics;
using Mirolor.XForms.Controls;
using ACOntent = Android.Content;
using Android.App;
using System.Linq;
using Xamarin.Forms.Internals;
using XLabs.Forms.Extensions;

namespace Mirolor.XForms.Droid.Controls
{
    public class ObjectPickerRenderer : ViewRenderer<ObjectPicker, AWidget.EditText>
    {

        /// <summary>
        /// NumberPicker that sets the text size of its inner EditText children, in dp, from
        /// FontSize as they arrive through any of the three AddView overloads.
        /// </summary>
        private class CustomNumberPicker : AWidget.NumberPicker
        {
            static double fontSize = 18;
            public CustomNumberPicker(ACOntent.Context context, Android.Util.IAttributeSet attrs = null) : base(context, attrs) { }

            /// <summary>
            /// Static, so it is shared by every picker; OnClick sets it before constructing a
            /// picker, so the size is already in place when the picker adds its child views during
            /// construction.
            /// </summary>
            public static double FontSize { get => fontSize; set => fontSize = value; }

            public override void AddView(Android.Views.View child)
            {
                base.AddView(child);
                updateView(child);
            }

            public override void AddView(Android.Views.View child, int index, Android.Views.ViewGroup.LayoutParams @params)
            {
                base.AddView(child, index, @params);
                updateView(child);
            }

            public override void AddView(Android.Views.View child, Android.Views.ViewGroup.LayoutParams @params)
            {
                base.AddView(child, @params);
                updateView(child);
            }
            public void updateView(Android.Views.View view)
            {
                if (view is AWidget.EditText)
                    ((AWidget.EditText)view).SetTextSize(Android.Util.ComplexUnitType.Dip, (float)FontSize);
            }
        }

        /// <summary>
        /// The dialog currently open, or null; the negative button, the positive button, cancelling
        /// and focus loss each reset it.
        /// </summary>
        private AlertDialog dialog;
        public ObjectPickerRenderer()
        {
        }
        protected override void OnElementChanged(ElementChangedEventArgs<ObjectPicker> e)
        {
            if (e.NewElement == null)
                return;
            // Subscribed on every new element, so adding or removing items updates the shown text.
            e.NewElement.Items.CollectionChanged += RowsCollectionChanged;
            // The native EditText is built only the first time; later element swaps reuse it and
            // only reapply the styling below.
            if (e.OldElement == null)
            {
                // Focusable is false and Clickable is true, so a tap is handled as a click rather
                // than as text editing; Tag lets the shared listener find this renderer.
                var textView = new AWidget.EditText(Context)
                {
                    Focusable = false,
                    Clickable = true,
                    Tag = this
                };

                textView.SetOnClickListener(PickerListener.Instance);

                SetNativeControl(textView);
                UpdatePicker();

                Control.SetSingleLine();
            }

            var view = Element;
            SetFont(view);
            SetTextAlignment(view);
            SetBorder(view);
            SetPlaceholderTextColor(view);
        }

        void RowsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdatePicker();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            var view = Element;

            if (e.PropertyName == ObjectPicker.FontProperty.PropertyName)
                SetFont(view);
            if (e.PropertyName == ObjectPicker.XAlignProperty.PropertyName)
                SetTextAlignment(view);
            if (e.PropertyName == ObjectPicker.HasBorderProperty.PropertyName)
                SetBorder(view);
            if (e.PropertyName == ObjectPicker.PlaceholderTextColorProperty.PropertyName)
                SetPlaceholderTextColor(view);
            if (e.PropertyName == ObjectPicker.SelectedIndexProperty.PropertyName)
                UpdatePicker();
            if (e.PropertyName == ObjectPicker.TitleProperty.PropertyName)
                UpdatePicker();
            if (e.PropertyName == ObjectPicker.SelectedIndexProperty.PropertyName)
                UpdatePicker();
        }

        void UpdatePicker()
        {
            if (Control != null && Element != null)
            {
                Control.Hint = Element.Title;
                // A SelectedIndex of -1 or lower or past the last item, or a null item list, gives
                // empty text so the hint shows.
                Control.Text = Element.SelectedIndex <= -1 || Element.Items == null || Element.SelectedIndex >= Element.Items.Count ? string.Empty : Element.Items[Element.SelectedIndex];
            }
        }

        void SetPlaceholderTextColor(ObjectPicker view)
        {
            // Color.Default leaves the platform's hint color untouched.
            if (view.PlaceholderTextColor != Xamarin.Forms.Color.Default)
                Control.SetHintTextColor(view.PlaceholderTextColor.ToAndroid());
        }

        void SetBorder(ObjectPicker view)
        {
            // With HasBorder false the background drawable is removed; a true value leaves the
            // background as it is.
            if (!view.HasBorder)
                Control.SetBackgroundDrawable(null);
        }

        void SetTextAlignment(ObjectPicker view)
        {
            // Only Center, End and Start change the gravity; any other value keeps the current
            // one.
            switch (view.XAlign)
            {
                case Xamarin.Forms.TextAlignment.Center:
                    Control.Gravity = AView.GravityFlags.CenterHorizontal;
                    break;
                case Xamarin.Forms.TextAlignment.End:
                    Control.Gravity = AView.GravityFlags.End;
                    break;
                case Xamarin.Forms.TextAlignment.Start:
                    Control.Gravity = AView.GravityFlags.Start;
                    break;
            }
        }

        void SetFont(ObjectPicker view)
        {
            // Font.Default keeps the control's own text size and typeface.
            if (view.Font != Xamarin.Forms.Font.Default)
            {
                Control.TextSize = view.Font.ToScaledPixel();
                Control.Typeface = view.Font.ToExtendedTypeface(Context);
            }
        }

        internal void OnClick()
        {

            var model = this.Element;

            // This must be set before the picker is constructed, and it falls back to 18 when
            // there is no element.
            CustomNumberPicker.FontSize = this.Element == null ? 18 : this.Element.PickerItemFontSize;
            var picker = new CustomNumberPicker(Context);
            // With no items the picker keeps its default range and values.
            if (model.Items != null && model.Items.Any())
            {
                // The range 0..Count-1 maps each wheel value to an item index, and the items are
                // shown through SetDisplayedValues; for 3 items MaxValue is 2.
                picker.MaxValue = model.Items.Count - 1;
                picker.MinValue = 0;
                picker.SetDisplayedValues(model.Items.ToArray());
                // The wheel does not wrap from the last item to the first, and blocking descendant
                // focus keeps the inner EditText from being typed into.
                picker.WrapSelectorWheel = false;
                picker.DescendantFocusability = AView.DescendantFocusability.BlockDescendants;
                picker.Value = model.SelectedIndex;

            }
            var pickerLayout = new AWidget.LinearLayout(this.Context);
            pickerLayout.Orientation = AWidget.Orientation.Vertical;
            pickerLayout.AddView(picker);
			
			((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, true);

			var dialogBuilder = new AlertDialog.Builder (this.Context);
			dialogBuilder.SetView (pickerLayout);
			dialogBuilder.SetTitle (model.Title ?? string.Empty);
			// The negative button and the dialog's cancel event both close without touching
			// SelectedIndex, only clearing focus and the dialog field.
			dialogBuilder.SetNegativeButton("取消", (s, a) => {
				
				((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
				Control.ClearFocus();
				dialog = null;
			});
			// Confirming writes the wheel value back as SelectedIndex and shows that item at once;
			// if SelectedIndex is still negative afterwards while items exist, the first item is
			// selected.
			dialogBuilder.SetPositiveButton("确定", (s, a) => {
				if (model.Items != null && model.Items.Count > 0 )
				{
					((IElementController)Element).SetValueFromRenderer(ObjectPicker.SelectedIndexProperty, picker.Value);
					Control.Text = model.Items[picker.Value];
				}
				((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
				
				Control.ClearFocus();
				dialog = null;
				if(Element.SelectedIndex < 0 && Element.Items.Count > 0)
                            Element.SelectedIndex = 0;
			});
			dialog = dialogBuilder.Create ();
			dialog.CancelEvent += (object s, EventArgs a) => {
				((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
				Control.ClearFocus();
				dialog = null;
			};
			dialog.Show ();
        }
		/// <summary>
		/// Gaining focus opens the dialog just as a tap does; losing focus while a dialog is open
		/// hides it and clears the focus state.
		/// </summary>
		protected override void OnFocusChanged (bool gainFocus, AView.FocusSearchDirection direction, AGraphics.Rect previouslyFocusedRect)
		{
			base.OnFocusChanged (gainFocus, direction, previouslyFocusedRect);
			if (gainFocus)
				OnClick ();
			else {
				if (dialog != null) {
					dialog.Hide ();
					
					((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
					Control.ClearFocus();
					dialog = null;
				}
			}
		}

		/// <summary>
		/// One stateless listener serves every picker, because the renderer is taken from the
		/// clicked view's Tag; a view whose Tag is not a renderer is ignored.
		/// </summary>
		private class PickerListener : Java.Lang.Object, AView.View.IOnClickListener
		{
			public static readonly PickerListener Instance = new PickerListener ();

			public PickerListener ()
			{
			}

			public void OnClick (AView.View v)
			{
				var renderer = (v.Tag as ObjectPickerRenderer);
				if (renderer == null)
					return;

				renderer.OnClick ();
			}
		}
    }
}
