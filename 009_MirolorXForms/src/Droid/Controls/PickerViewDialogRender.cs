/*
 * Turns a text entry into a tap target that opens an AlertDialog hosting the PickerView's native
 * wheel layout. The entry is made clickable but not focusable, and a single shared listener finds
 * the renderer through the control's Tag. The OK button writes the chosen or default values back
 * as Selected1 and Selected2 and runs OkCommand. Cancel and dialog cancellation run CancelCommand,
 * and every close path clears IsFocused and the dialog field.
 */
using System;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Android.Widget;
using Java.Lang;
using Xamarin.Forms;
using Android.App;
using Android.Content;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Droid.Controls
{
	public class PickerViewDialogRender:ExtTextEntryRender
	{
		PickerViewDialog view;
		AlertDialog dialog;
		LinearLayout _picker;
		public PickerViewDialogRender()
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
		{
			base.OnElementChanged(e);
			if (Control != null) {
				if (e.NewElement == null)
					return;
				var custTextBox = Control;
				custTextBox.Tag = this;
				custTextBox.Clickable = true;
				// Not focusable, so a tap goes to the click listener instead of starting text
				// input.
				custTextBox.Focusable = false;
				custTextBox.SetOnClickListener(PickerListener.Instance);
			}
		}

		public void SetPickerView()
		{
			var pickerDialog=Element as PickerViewDialog;

			if (pickerDialog.PickerView == null) {
				return;
			}
			// Reuses the renderer already built for PickerView and borrows its LinearLayout.
			// RemoveFromParent is needed because an Android view can be added to only one parent.
			var render=  Xamarin.Forms.Platform.Android.RendererFactory.GetRenderer(pickerDialog.PickerView) as  PickerViewRender;
			_picker = render.Control;
			_picker.Visibility = ViewStates.Visible;
			var layout = new LinearLayout(Context) { Orientation = Android.Widget.Orientation.Vertical};
			_picker.RemoveFromParent ();
			layout.AddView(_picker, new ViewGroup.LayoutParams(Android.Views.ViewGroup.LayoutParams.FillParent, Android.Views.ViewGroup.LayoutParams.FillParent));
			((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, true);
			AlertDialog.Builder builder = new AlertDialog.Builder(Context);
			builder.SetView(layout);
			builder.SetTitle(Control.Text ?? string.Empty);
			builder.SetNegativeButton("取消",(object s,DialogClickEventArgs a)=>{
				((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
				Control.ClearFocus();
				dialog=null;
				if(pickerDialog.CancelCommand!=null){
					pickerDialog.CancelCommand.Execute(null);
				}
			});
			builder.SetPositiveButton("确定",(object s,DialogClickEventArgs a)=>{
				((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
				Control.ClearFocus();
				dialog=null;
				var item1= pickerDialog.Value1;
				var item2= pickerDialog.Value2;
				// When no value has been chosen yet, the first list falls back to DefaultValue1,
				// or else its first item, and the wheel is moved there; for example, List1 [A,B]
				// with no default gives Selected1 A.
				if(pickerDialog.Value1==null && pickerDialog.PickerView.List1!=null && pickerDialog.PickerView.List1.Count>0){
					if(pickerDialog.PickerView.DefaultValue1!=null){
						pickerDialog.PickerView.List1SelectValue(pickerDialog.PickerView.DefaultValue1);
						item1=pickerDialog.PickerView.DefaultValue1;
					}
					else{
						pickerDialog.PickerView.List1SelectValue(pickerDialog.PickerView.List1[0]);
						item1=pickerDialog.PickerView.List1[0];
					}
				}
				if(pickerDialog.Value2==null && pickerDialog.PickerView.List2!=null && pickerDialog.PickerView.List2.Count>0){
					if(pickerDialog.PickerView.DefaultValue2!=null){
						pickerDialog.PickerView.List2SelectValue(pickerDialog.PickerView.DefaultValue2);
						item2=pickerDialog.PickerView.DefaultValue2;
					}
					else{
						pickerDialog.PickerView.List2SelectValue(pickerDialog.PickerView.List2[0]);
						item2=pickerDialog.PickerView.List2[0];
					}
				}
				// An empty or missing second list always yields a null Selected2, even if Value2
				// was set.
				if(pickerDialog.PickerView.List2==null || pickerDialog.PickerView.List2.Count==0){
					item2=null;
				}
				pickerDialog.PickerView.Selected1=item1;
				pickerDialog.PickerView.Selected2=item2;
				if(pickerDialog.OkCommand!=null){
					pickerDialog.OkCommand.Execute (null);
				}
			});
			dialog = builder.Create();
			// Fires when the dialog is cancelled, such as with the back key, rather than through
			// either button.
			dialog.CancelEvent += (object s, EventArgs a) => {
				((IElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedProperty, false);
				Control.ClearFocus();
				dialog=null;
				if(pickerDialog.CancelCommand!=null){
					pickerDialog.CancelCommand.Execute(null);
				}
			};
			dialog.Show ();

		}
		class PickerListener : Java.Lang.Object, Android.Views.View.IOnClickListener
		{
			public static readonly PickerListener Instance = new PickerListener();

			public void OnClick(Android.Views.View v)
			{
				var renderer = v.Tag as PickerViewDialogRender;
				if (renderer == null)
					return;
				 renderer.SetPickerView();
			}
		}
	}
}
