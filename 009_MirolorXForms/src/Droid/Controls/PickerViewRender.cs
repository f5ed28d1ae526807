/*
 * Renders PickerView as an inflated layout holding two WheelViews, the second initially hidden
 * unless List2 has items. Each wheel gets a CountryADD adapter over its list and a change listener
 * that passes the wheel's current item back through List1SelectValue or List2SelectValue. Property
 * changes rebuild adapters and listeners when a list is replaced, switch wheel visibility for
 * DefaultDisplayCount, and move a wheel to its Selected value, or to its default when there is
 * none. The ExportRenderer attribute registers this type as the Android renderer for PickerView.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Platform.Android;
using Android.Util;
using Xamarin.Forms;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using System.ComponentModel;
using Mirolor.XForms.Controls;
using XLabs.Forms;
using XLabs.Platform.Mvvm;
using XLabs.Platform.Services;
using XLabs.Platform.Device;
using XLabs.Forms.Controls;
using XLabs.Platform.Services.Media;

[assembly: ExportRenderer(typeof(Mirolor.XForms.Controls.PickerView), typeof(Mirolor.XForms.Droid.Controls.PickerViewRender))]
namespace Mirolor.XForms.Droid.Controls
{
	public class PickerViewRender:ViewRenderer<Mirolor.XForms.Controls.PickerView,LinearLayout>
	{

		public Mirolor.XForms.Controls.PickerView view;
		public Android.Views.View containerView;
		private Mirolor.XForms.Controls.WheelView picker1;
		private OnWheelChangedListenerAnonymousInnerClassHelper OnWheelChangedList1;
		private OnWheelChangedListenerAnonymousInnerClassHelper1 OnWheelChangedList2;
		private IXFormsApp<XFormsApplicationDroid> app;
		private Mirolor.XForms.Controls.WheelView picker2;
		public PickerViewRender()
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<Mirolor.XForms.Controls.PickerView> e)
		{
			base.OnElementChanged (e);
			// Setup runs only for the first element attached; later element swaps keep the
			// existing wheels and the view field.
			if (e.OldElement == null) {
				view=e.NewElement;
				var layoutInflater = (Android.Views.LayoutInflater)Context.GetSystemService (Context.LayoutInflaterService);
				containerView = layoutInflater.Inflate(Resource.Layout.wheelcity_cities_layout,null);
				picker1=(Mirolor.XForms.Controls.WheelView)containerView.FindViewById(Resource.Id.wheelcity_country);
				picker2=(Mirolor.XForms.Controls.WheelView)containerView.FindViewById(Resource.Id.wheelcity_city);
				picker1.Visibility = ViewStates.Visible;
				picker2.Visibility = ViewStates.Gone;

				// The container's IXFormsApp must be the Android generic form, since its
				// AppContext feeds every adapter.
				app= Mirolor.XCore.ObjectContainer.Resolve<IXFormsApp>() as  IXFormsApp<XFormsApplicationDroid>;
				if(view.List1!=null && view.List1.Count!=0){
					picker1.Visibility = ViewStates.Visible;
					OnWheelChangedList1 = new OnWheelChangedListenerAnonymousInnerClassHelper(view,picker1);
					picker1.ViewAdapter=new Mirolor.XForms.Controls.CountryADD(app.AppContext , view.List1);
					picker1.addChangingListener(OnWheelChangedList1);

				}
				if(view.List2!=null && view.List2.Count!=0){
					picker2.Visibility = ViewStates.Visible;
					OnWheelChangedList2 = new OnWheelChangedListenerAnonymousInnerClassHelper1(view,picker2);
					picker2.ViewAdapter=new Mirolor.XForms.Controls.CountryADD(app.AppContext, view.List2);
					picker2.addChangingListener(OnWheelChangedList2);
				}
				// Selections are applied after the layout becomes the native control and the
				// adapters are set, so setCurrentItem has items to index.
				SetNativeControl ((LinearLayout)containerView);
				SetSelected1Value ();
				SetSelected2Value ();
			}
		}

		class OnWheelChangedListenerAnonymousInnerClassHelper : OnWheelChangedListener{
			private readonly Mirolor.XForms.Controls.PickerView outerInstance;
			private Mirolor.XForms.Controls.WheelView country;
			private System.Collections.IList list;
			public OnWheelChangedListenerAnonymousInnerClassHelper(Mirolor.XForms.Controls.PickerView outerInstance,Mirolor.XForms.Controls.WheelView country)
			{
				this.outerInstance = outerInstance;
				this.country = country;
				// The list is captured once here, so replacing List1 needs a new listener, which
				// OnElementPropertyChanged creates.
				list=outerInstance.List1 ;
			}

			public void onChanged(Mirolor.XForms.Controls.WheelView wheel, int oldValue, int newValue)
			{
				// Reads the wheel's CurrentItem rather than newValue, and ignores indexes past the
				// captured list, such as CurrentItem 3 with three items.
				if (list != null && list.Count > country.CurrentItem)
				{
					object currentCity = list [country.CurrentItem];
					outerInstance.List1SelectValue ( currentCity);
				}
			}
		}
		class OnWheelChangedListenerAnonymousInnerClassHelper1 : OnWheelChangedListener{
			private readonly Mirolor.XForms.Controls.PickerView outerInstance;
			private Mirolor.XForms.Controls.WheelView country;
			private System.Collections.IList list;
			public OnWheelChangedListenerAnonymousInnerClassHelper1(Mirolor.XForms.Controls.PickerView outerInstance,Mirolor.XForms.Controls.WheelView country)
			{
				this.outerInstance = outerInstance;
				this.country = country;
				// Captures List2 once, in the same way as the first listener.
				list=outerInstance.List2 ;
			}

			public void onChanged(Mirolor.XForms.Controls.WheelView wheel, int oldValue, int newValue)
			{
				if (list != null && list.Count > country.CurrentItem)
				{
					object currentCity = list [country.CurrentItem];
					outerInstance.List2SelectValue (currentCity);
				}
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged (sender, e);
			if (e.PropertyName == Mirolor.XForms.Controls.PickerView.List1Property.PropertyName) {
				// The old listener is removed first so that it stops reporting from the replaced
				// list.
				if(OnWheelChangedList1!=null)
					picker1.removeChangingListener (OnWheelChangedList1);
				OnWheelChangedList1 = new OnWheelChangedListenerAnonymousInnerClassHelper(view,picker1);
				picker1.ViewAdapter=new Mirolor.XForms.Controls.CountryADD(app.AppContext, view.List1);
				picker1.addChangingListener(OnWheelChangedList1);
			}else if (e.PropertyName == Mirolor.XForms.Controls.PickerView.List2Property.PropertyName) {
				// Unlike List1, replacing List2 also shows or hides its wheel, depending on
				// whether the new list has items.
				picker2.Visibility = (view.List2!=null && view.List2.Count!=0) ? ViewStates.Visible : ViewStates.Gone;
				if(OnWheelChangedList2!=null)
				picker2.removeChangingListener (OnWheelChangedList2);
				OnWheelChangedList2 = new OnWheelChangedListenerAnonymousInnerClassHelper1(view,picker2);
				picker2.ViewAdapter=new Mirolor.XForms.Controls.CountryADD(app.AppContext, view.List2);
				picker2.addChangingListener(OnWheelChangedList2);
			}else if(e.PropertyName== Mirolor.XForms.Controls.PickerView.DefaultDisplayCountProperty.PropertyName){
				// A value of 2 shows both wheels; 1 and any other value show only the first.
				if(this.view.DefaultDisplayCount==2){
					picker1.Visibility = ViewStates.Visible;
					picker2.Visibility = ViewStates.Visible;
				}else if(this.view.DefaultDisplayCount==1){
					picker1.Visibility = ViewStates.Visible;
					picker2.Visibility = ViewStates.Gone;
				}else{
					picker1.Visibility = ViewStates.Visible;
					picker2.Visibility = ViewStates.Gone;
				}
			}else if(e.PropertyName== Mirolor.XForms.Controls.PickerView.Selected1Property.PropertyName){
				SetSelected1Value();
			}else if(e.PropertyName== Mirolor.XForms.Controls.PickerView.Selected2Property.PropertyName){
				SetSelected2Value();
			}else if(e.PropertyName== Mirolor.XForms.Controls.PickerView.DefaultValue1Property.PropertyName){
				SetSelected1Value();
			}else if(e.PropertyName== Mirolor.XForms.Controls.PickerView.DefaultValue2Property.PropertyName){
				SetSelected2Value();
			}
		}

		void SetSelected2Value()
		{
			// Picks Selected2, or else DefaultValue2, finds its first Equals match in List2 and
			// moves the wheel there; for example, List2 [x,y,z] with Selected2 null and
			// DefaultValue2 y selects index 1. Nothing happens when both values are null, the list
			// is null or no item matches.
			var selected=view.Selected2;
			if(selected==null){
				selected=view.DefaultValue2;
			}
			if(selected==null){
				return;
			}
			if(view.List2==null){
				return;
			}
			var rets=-1;
			for(int i=0;i<view.List2.Count;i++){
				if(view.List2[i].Equals(selected)){
					rets=i;
					break;
				}
			}
			if(rets!=-1){
				picker2.setCurrentItem(rets,false);
			}
		}
		void SetSelected1Value()
		{
			// Does the same lookup as SetSelected2Value against List1, but first forces the first
			// wheel visible.
			picker1.Visibility = ViewStates.Visible;
			var selected=view.Selected1;
			if(selected==null){
				selected=view.DefaultValue1;
			}
			if(selected==null){
				return;
			}
			if(view.List1==null){
				return;
			}
			var rets=-1;
			for(int i=0;i<view.List1.Count;i++){
				if(view.List1[i].Equals(selected)){
					rets=i;
					break;
				}
			}
			if(rets!=-1){
				picker1.setCurrentItem(rets,false);

			}
		}

	}
}
