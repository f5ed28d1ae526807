/*
 * Extends the XLabs entry renderer: a false HasBorder drops the control's background, and a
 * TextEntry with ClearBool gets a clear icon at its right end. The icon is shown while there is
 * text, removed when focus is lost, and tapping it empties the field; three listener objects share
 * the control and the icon to do this. IsSearch switches the keyboard action to Search, which runs
 * CompleteCommand.
 */
using System;
using Xamarin.Forms.Platform.Android;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Java.Lang;
using System.ComponentModel;
using Android.Text;
using Android.Widget;
using Android.Views;
using Mirolor.XForms.Controls;

namespace Mirolor.XForms.Droid
{
	public class ExtTextEntryRender: XLabs.Forms.Controls.ExtendedEntryRenderer
	{
		Drawable imgEnable;

		public ExtTextEntryRender()
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Entry> e)
		{
			base.OnElementChanged(e);
			var editText = (XLabs.Forms.Controls.ExtendedEntry)Element;
			if (editText != null) {
				SetBorder(editText);
			}

			var view = Element as Mirolor.XForms.Controls.TextEntry;
			// The clear icon and its listeners are wired only on first attach, so a later element
			// swap keeps the earlier ones.
			if (e.OldElement == null && view != null && Control != null &&view.ClearBool) {
				imgEnable = this.Resources.GetDrawable (Resource.Drawable.name_btn_pressed);
				if (Control.Length () == 0) {
					Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, null,null);
				} else {
					// The intrinsic-bounds call also sets the icon's Bounds, which OnTouch reads
					// for the icon's height.
					Control.SetCompoundDrawablesWithIntrinsicBounds(null, null, imgEnable, null);
				}
				var twatcher=new AndroidTextWatcher();
				twatcher.Control=Control;
				twatcher.ImgEnable=imgEnable;
				Control.AddTextChangedListener (twatcher);
				var ontget=new OnTouchEventListener ();
				ontget.Control=Control;
				ontget.ImgEnable=imgEnable;
				Control.SetOnTouchListener (ontget);
				var ffcl=new OnFocusChangeListener ();
				ffcl.Control=Control;
				ffcl.ImgEnable=imgEnable;
				// Assigning this property, like SetOnTouchListener above, replaces any listener
				// set on the control before.
				Control.OnFocusChangeListener =ffcl;

				if (view.IsSearch) {
					Control.ImeOptions= Android.Views.InputMethods.ImeAction.Search;
					Control.EditorAction += (object sender, TextView.EditorActionEventArgs args) => {
						if(args.ActionId==Android.Views.InputMethods.ImeAction.Search&&view.CompleteCommand!=null){
							view.CompleteCommand.Execute(null);
						}
					};
				}
			}

		}
	
		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			// This is a hard cast, so once properties change the renderer expects only TextEntry
			// elements.
			var view = (Mirolor.XForms.Controls.TextEntry)Element;

			if (e.PropertyName == XLabs.Forms.Controls.ExtendedEntry.HasBorderProperty.PropertyName) {
				SetBorder(view);
			} 
			if (e.PropertyName == Mirolor.XForms.Controls.TextEntry.FocusedBoolProperty.PropertyName) {
				if (view.FocusedBool) {
					view.Focus ();
				} else {
					view.Unfocus();
				}
			}
			if (e.PropertyName == Mirolor.XForms.Controls.TextEntry.IsSearchProperty.PropertyName) {
				// Turning IsSearch back off leaves ImeOptions unchanged.
				if (view.IsSearch) {
					Control.ImeOptions= Android.Views.InputMethods.ImeAction.Search;
				}
			}
		}

		void SetBorder(XLabs.Forms.Controls.ExtendedEntry view)
		{
			// Only removes the background; setting HasBorder to true restores nothing.
			if (!view.HasBorder) {
				Control.SetBackgroundDrawable (null);
			}
		}
	}

	public class OnTouchEventListener:Java.Lang.Object,Android.Views.View.IOnTouchListener
	{
		public Drawable ImgEnable { get; set;}
		public EditText Control { get; set;}

		public OnTouchEventListener ()
		{
		}

		#region IOnTouchListener implementation

		public  bool OnTouch (Android.Views.View v, Android.Views.MotionEvent e)
		{
			Console.WriteLine ("ontouchable");
			if (ImgEnable != null ) {
				if(e.Action == MotionEventActions.Up){
					Console.WriteLine ("ontouchable11");
					int startPoint = (int)e.GetX ();
					// TotalPaddingRight includes the right compound drawable, so the hit zone runs
					// from the icon's left edge to the inner padding.
					bool isInBound = (startPoint < Control.Width - Control.PaddingRight) && 
						(startPoint > (Control.Width - Control.TotalPaddingRight));
					Android.Graphics.Rect bounds =ImgEnable.Bounds;
					int clearIconHeight = bounds.Height ();
					int deltaY =(int)e.GetY();
					// The icon is vertically centred; for example, a height of 100 and an icon of
					// 40 give t 30, so 30 < y < 70 counts as a hit.
					var  t = (Control.Height - clearIconHeight) / 2;
					bool isInVerticalBoudns = deltaY > t && deltaY < t + clearIconHeight;
					if (isInVerticalBoudns && isInBound) {
						// Clearing the text fires the text watcher, which then removes the icon.
						Control.Text = string.Empty;
					}
				}

			}
			// Passing the event on keeps normal cursor and focus handling, and its result is
			// returned as whether the touch was consumed.
			return Control.OnTouchEvent(e);
		
		}

		#endregion
	}

	public class AndroidTextWatcher : Java.Lang.Object, ITextWatcher, INoCopySpan
	{
		public Drawable ImgEnable { get; set;}
		public EditText Control { get; set;}

		#region ITextWatcher implementation

		public void AfterTextChanged (IEditable s)
		{
			
		}

		public void BeforeTextChanged (Java.Lang.ICharSequence s, int start, int count, int after)
		{
			
		}
		public void OnTextChanged (Java.Lang.ICharSequence s, int start, int before, int count)
		{	if (Control.Length () == 0) {
				Console.WriteLine ("000000000000");
				Control.SetCompoundDrawablesWithIntrinsicBounds (null, null, null, null);
			} else {
				if(ImgEnable!=null){
					Console.WriteLine ("1111111111111");
				}
				Control.SetCompoundDrawablesWithIntrinsicBounds (null, null, ImgEnable, null);
			}
		}

		#endregion
	}

	public class OnFocusChangeListener:Java.Lang.Object,Android.Views.View.IOnFocusChangeListener
	{
		public Drawable ImgEnable { get; set;}
		public EditText Control { get; set;}

		public OnFocusChangeListener ()
		{
		}
		#region IOnFocusChangeListener implementation

		public void OnFocusChange (Android.Views.View v, bool hasFocus)
		{
			// Gaining focus restores nothing; the icon returns on the next text change.
			if (hasFocus) {
			} else {
				Control.SetCompoundDrawablesWithIntrinsicBounds (null, null, null, null);
			}
		}

		#endregion
	}
}
