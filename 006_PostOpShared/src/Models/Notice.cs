/*
 * Holds one notice read from and written to JSON with Newtonsoft.Json, and reports each real
 * change through INotifyPropertyChanged so bound views can refresh. Each setter compares the
 * incoming value with its backing field, stores it only when it differs, and then raises
 * PropertyChanged with the property's name. Handlers are kept in one private delegate field that
 * the event accessors update without locks. OnPropertyChanged reads that field once before
 * invoking it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;
using Mirolor.XCore.IM;

namespace PostOp.Shared.Models
{
	public class Notice : INotifyPropertyChanged
	{

		public Notice()
		{
		}

		[JsonProperty("noticeId")]
		public int Id
		{
			get { return id; }

			set
			{
				// Returning early on an equal value means a repeated assignment, such as reloading
				// the same data, raises no PropertyChanged and causes no redraw of bound views.
				if (id == value)
				{
					return;
				}

				id = value;

				OnPropertyChanged("Id");
			}
		}

		[JsonProperty("title")]
		public string Title
		{
			get { return title; }

			set
			{
				// Ordinal comparison treats strings as equal only when every character matches
				// exactly; two nulls also count as equal, so assigning null over null raises
				// nothing.
				if (string.Equals(title, value, StringComparison.Ordinal))
				{
					return;
				}

				title = value;

				OnPropertyChanged("Title");
			}
		}

		[JsonProperty("titleBadge")]
		public string TitleBadge
		{
			get { return titleBadge; }

			set
			{
				if (string.Equals(titleBadge, value, StringComparison.Ordinal))
				{
					return;
				}

				titleBadge = value;

				OnPropertyChanged("TitleBadge");
			}
		}

		[JsonProperty("builderName")]
		public string BuilderName
		{
			get { return builderName; }

			set
			{
				// For strings, == is an ordinal value comparison, the same test the other string
				// setters make through string.Equals.
				if (builderName == value)
				{
					return;
				}

				builderName = value;

				OnPropertyChanged("BuilderName");
			}
		}

		[JsonProperty("content")]
		public string Content
		{
			get { return content; }

			set
			{
				if (string.Equals(content, value, StringComparison.Ordinal))
				{
					return;
				}

				content = value;

				OnPropertyChanged("Content");
			}
		}

		/// <summary>
		/// The value goes through UnixDateTimeConverter; null is allowed, and the lifted == below
		/// treats two nulls as equal and a null and a date as different.
		/// </summary>
		[JsonProperty("eventTime")]
		[JsonConverter(typeof(UnixDateTimeConverter))]
		public DateTime? EventTime
		{
			get { return eventTime; }

			set
			{
				if (eventTime == value)
				{
					return;
				}

				eventTime = value;

				OnPropertyChanged("EventTime");
			}
		}

		/// <summary>
		/// This is kept as its own JSON value, so setting EventTime neither changes this string nor
		/// raises a change for it.
		/// </summary>
		[JsonProperty("eventTimeDisplay")]
		public string EventTimeDisplay
		{
			get { return eventTimeDisplay; }

			set
			{
				if (string.Equals(eventTimeDisplay, value, StringComparison.Ordinal))
				{
					return;
				}

				eventTimeDisplay = value;

				OnPropertyChanged("EventTimeDisplay");
			}
		}

		[JsonProperty("isRead")]
		public bool IsRead
		{
			get { return isRead; }

			set
			{
				if (isRead == value)
				{
					return;
				}

				isRead = value;

				OnPropertyChanged("IsRead");
			}
		}

		[JsonProperty("photo")]
		public string Photo
		{
			get { return photo; }

			set
			{
				if (string.Equals(photo, value, StringComparison.Ordinal))
				{
					return;
				}

				photo = value;

				OnPropertyChanged("Photo");
			}
		}

		[JsonProperty("businessId")]
		public long BusinessId
		{
			get { return businessId; }

			set
			{
				if (businessId == value)
				{
					return;
				}

				businessId = value;

				OnPropertyChanged("BusinessId");
			}
		}

		[JsonProperty("businessTypeId")]
		public int BusinessTypeId
		{
			get { return businessTypeId; }

			set
			{
				if (businessTypeId == value)
				{
					return;
				}

				businessTypeId = value;

				OnPropertyChanged("BusinessTypeId");
			}
		}

		[JsonProperty("routeName")]
		public string RouteName
		{
			get { return routeName; }

			set
			{
				if (string.Equals(routeName, value, StringComparison.Ordinal))
				{
					return;
				}

				routeName = value;

				OnPropertyChanged("RouteName");
			}
		}

		[JsonProperty("routeType")]
		public IMApplicationType RouteType
		{
			get { return routeType; }

			set
			{
				if (routeType == value)
				{
					return;
				}

				routeType = value;

				OnPropertyChanged("RouteType");
			}
		}

		/// <summary>
		/// Backing fields are hidden from the debugger so each value shows once, through its
		/// property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string title;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string titleBadge;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string builderName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string content;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? eventTime;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string eventTimeDisplay;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isRead;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string photo;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long businessId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int businessTypeId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string routeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		IMApplicationType routeType;


		/// <summary>
		/// [NonSerialized] keeps the handler list out of formatter-based serialization, since
		/// subscribers are not part of the notice's data.
		/// </summary>
		[NonSerialized] private PropertyChangedEventHandler propertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Delegates are immutable, so Combine builds a new list. CompareExchange stores it
			// only if the field still holds the list it was built from; otherwise it returns the
			// newer list and the loop retries with that one. Two threads subscribing at once
			// therefore both end up in the list.
			add
			{
				PropertyChangedEventHandler handler = propertyChanged;
				PropertyChangedEventHandler original;
				do
				{
					original = handler;
					PropertyChangedEventHandler _value = (PropertyChangedEventHandler)Delegate.Combine(original, value);
					handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, _value, original);
				}
				while (!ReferenceEquals(handler, original));
			}

			// This uses the same retry loop as add; removing a handler that was never added leaves
			// the list as it was.
			remove
			{
				PropertyChangedEventHandler handler = propertyChanged;
				PropertyChangedEventHandler original;
				do
				{
					original = handler;
					PropertyChangedEventHandler _value = (PropertyChangedEventHandler)Delegate.Remove(original, value);
					handler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, _value, original);
				}
				while (!ReferenceEquals(handler, original));
			}
		}

		public virtual void OnPropertyChanged(string propertyName)
		{

			// Copying the field first means a handler removed on another thread between the null
			// test and the call cannot make the call hit null.
			PropertyChangedEventHandler propChanged = propertyChanged;

			if (propChanged != null)
			{

				propChanged(this, new PropertyChangedEventArgs(propertyName));
			}

		}
	}
}
