/*
 * Defines a generic view whose items live in a bindable ObservableCollection, so changes made
 * through Add, Replace and Remove raise collection-change notifications for whatever displays
 * Data. Click, edit and cell-tap callbacks are plain delegate properties that notify when
 * reassigned, and OnSelected is raised only through InvokeItemSelectedEvent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.Forms;
using XLabs;
using System.Collections.ObjectModel;

namespace Mirolor.XForms.Controls
{
	public class DynListView<T> : View
	{
		public static readonly BindableProperty DataProperty =
			BindableProperty.Create<DynListView<T>, ObservableCollection<T>>(
            p => p.Data, default(ObservableCollection<T>));

		/// <summary>
		/// Each instance gets its own collection here, since the property default is null; if Data
		/// is later set to null, Add, Replace and Remove throw.
		/// </summary>
		public DynListView ()
        {
			Data = new ObservableCollection<T>();
        }

        public void Add(T item)
        {
            this.Data.Add(item);
        }

        /// <summary>
        /// IndexOf finds the first item equal to original by the type's default equality; with no
        /// match nothing changes and false is returned, otherwise the indexer assignment replaces
        /// that item in place.
        /// </summary>
        public bool Replace(T original, T replacement)
        {
            int index = this.Data.IndexOf(original);
            if (index < 0)
                return false;
            this.Data[index] = replacement;
            return true;
        }

        public void Remove(T item)
        {
            this.Data.Remove(item);
        }

		//When the item is selected otherwise tapped.
		public event EventHandler<EventArgs<T>> OnSelected;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Action onClicked = default(Action);
		public Action OnClicked
		{
			get
			{
				return this.onClicked;
			}
			set
			{
				if (this.onClicked == value) return;
				this.onClicked = value;
				OnPropertyChanged("OnClicked");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Action<int> onEdit = default(Action<int>);
		public Action<int> OnEdit
		{
			get
			{
				return this.onEdit;
			}
			set
			{
				if (this.onEdit == value) return;
				this.onEdit = value;
				OnPropertyChanged("OnEdit");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		Action<object> onTappedCell = default(Action<object>);
		public Action<object> OnTappedCell
		{
			get
			{
				return this.onTappedCell;
			}
			set
			{
				if (this.onTappedCell == value) return;
				this.onTappedCell = value;
				OnPropertyChanged("OnTappedCell");
			}
		}

		public ObservableCollection<T> Data
		{
			get { return (ObservableCollection<T>)GetValue(DataProperty); }
			set
			{
				if (Data == value) return;
				SetValue(DataProperty, value);
				OnPropertyChanged("Data");
			}
		}

        /// <summary>
        /// Passes the caller's sender through unchanged rather than this view; nothing happens
        /// without subscribers.
        /// </summary>
        public void InvokeItemSelectedEvent(object sender, T item)
        {
            if (this.OnSelected != null)
                this.OnSelected(sender, new EventArgs<T>(item));
        }
	}
}
