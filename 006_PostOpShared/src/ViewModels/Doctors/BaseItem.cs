/*
 * Holds one selectable entry for data binding and JSON: id, title, display text and the chosen
 * flag are serialized under lowercase names, while the modified, new-item and last-item flags are
 * left out of JSON and kept only for the UI. Every setter compares with the stored value and
 * returns early, so PropertyChanged is raised only on a real change. CloseItem has no field of its
 * own and always reads as the inverse of Chosen.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// 基礎標題物件
	/// </summary>
	public class BaseItem : INotifyPropertyChanged
	{
		/// <summary>
		/// New items start as not new and not last; a list owner must clear IsNotLastItem on its
		/// final entry.
		/// </summary>
		public BaseItem()
		{
			this.IsNewItem = false;
			this.IsNotLastItem = true;
		}

		/// <summary>
		/// Id
		/// </summary>
		[JsonProperty(PropertyName = "id")]
		public string Id
		{
			get { return _id; }
			set
			{
				// Ordinal comparison treats null and empty as different, so changing null to ""
				// still raises a notification.
				if (string.Equals(_id, value, StringComparison.Ordinal))
					return;

				_id = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 欄位名稱
		/// </summary>
		[JsonProperty(PropertyName = "title")]
		public string Title
		{
			get { return title; }
			set
			{
				if (string.Equals(title, value, StringComparison.Ordinal))
					return;

				title = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 是否修改過                                                       
		/// </summary>
		[JsonIgnore]
		public bool IsModify
		{
			get { return _isModify; }
			set
			{
				if (_isModify == value)
					return;

				_isModify = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 顯示值
		/// </summary>
		[JsonProperty(PropertyName = "display")]
		public string Display
		{
			get { return _display; }
			set
			{
				if (string.Equals(_display, value, StringComparison.Ordinal))
					return;

				_display = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 選擇值
		/// </summary>
		[JsonProperty(PropertyName = "chosen")]
		public bool Chosen
		{
			get { return _chosen; }
			set
			{
				if (_chosen == value) 
					return;

				_chosen = value;
				// CloseItem is computed from Chosen, so its binding has to be told separately that
				// it changed.
				OnPropertyChanged("CloseItem");
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 是否要打來項目
		/// </summary>
		[JsonIgnore]
		public bool CloseItem
		{
			get { return !this.Chosen; }
			set
			{
				// The write goes through the Chosen setter, so for example setting CloseItem to
				// true stores false in Chosen and raises the Chosen and CloseItem notices there.
				this.Chosen = !value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 是否為新的項目
		/// </summary>
		[JsonIgnore]
		public bool IsNewItem
		{
			get { return _isNewItem; }
			set
			{
				if (_isNewItem == value)
					return;

				_isNewItem = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// 不是最後一個項目
		/// </summary>
		[JsonIgnore]
		public bool IsNotLastItem 
		{
			get { return _isNotLastItem; }
			set 
			{
				if (_isNotLastItem == value)
					return;

				_isNotLastItem = value;
				OnPropertyChanged();
			}
		}

		#region Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _id;

		private string title;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isModify;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _display;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _chosen;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isNewItem;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isNotLastItem;

		#endregion

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// Copying the handler first keeps a subscriber that unsubscribes after the null check
			// from causing a null call.
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
