/*
 * Defines an image gallery view with a bindable ItemsSource and ItemTemplate, plus plain
 * field-backed CurrentIndex and InitImageIndex that start at 0 and raise property-changed
 * notifications when changed. ItemSelected and CurrentIndexChanged are raised only through their
 * invoking methods, so subscribers depend on other code calling those methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.Forms;
using XLabs;

namespace Mirolor.XForms.Controls
{
	public class ExtImageGallery : View
	{
		/// <summary>
		/// default(IEnumerable&lt;object&gt;) is null, so no source exists until one is bound or
		/// assigned.
		/// </summary>
		public static readonly BindableProperty ItemsSourceProperty =
			BindableProperty.Create(
			"ItemsSource",
			typeof(IEnumerable),
			typeof(ExtImageGallery),
			default(IEnumerable<object>));

		public static readonly BindableProperty ItemTemplateProperty =
			BindableProperty.Create(
			"ItemTemplate",
			typeof(DataTemplate),
			typeof(ExtImageGallery),
			default(DataTemplate));

		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set
			{
				if (ItemsSource == value) return;
				SetValue(ItemsSourceProperty, value);
				OnPropertyChanged("ItemsSource");
			}
		}

		public DataTemplate ItemTemplate
		{
			get { return (DataTemplate)GetValue(ItemTemplateProperty); }
			set
			{
				if (ItemTemplate == value) return;
				SetValue(ItemTemplateProperty, value);
				OnPropertyChanged("ItemTemplate");
			}
		}

		//When the item is selected otherwise tapped.
		public event EventHandler<EventArgs<object>> ItemSelected;

		/// <summary>
		/// Forwards the given sender rather than this gallery, wrapping item in
		/// EventArgs&lt;object&gt;.
		/// </summary>
		public void InvokeItemSelectedEvent(object sender, object item)
		{
			if (this.ItemSelected != null)
				this.ItemSelected (sender, new EventArgs<object>(item));
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int currentIndex = default(int);
		/// <summary>
		/// Setting this raises only PropertyChanged, not CurrentIndexChanged; that event fires only
		/// through OnCurrentIndexChanged.
		/// </summary>
		public int CurrentIndex
		{
			get
			{
				return this.currentIndex;
			}
			set
			{
				if (this.currentIndex == value) return;
				this.currentIndex = value;
				OnPropertyChanged("CurrentIndex");
			}
		}

		public event EventHandler<int> CurrentIndexChanged;
		public void OnCurrentIndexChanged(int index)
		{
			if (this.CurrentIndexChanged != null) 
				this.CurrentIndexChanged(this, index);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int initImageIndex = default(int);
		public int InitImageIndex
		{
			get
			{
				return this.initImageIndex;
			}
			set
			{
				if (this.initImageIndex == value) return;
				this.initImageIndex = value;
				OnPropertyChanged("InitImageIndex");
			}
		}

		public ExtImageGallery ()
		{
		}
	}
}
