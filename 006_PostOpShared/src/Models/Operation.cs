/*
 * Represents a selectable operation with an id and a name from JSON, raising PropertyChanged
 * whenever a setter stores a different value. Selected is marked JsonIgnore, so it only tracks a
 * choice made in the app and is never read from or written to JSON. Event subscription uses a
 * lock-free compare-and-swap loop on a private delegate field.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
	public class Operation : INotifyPropertyChanged
	{
		public Operation()
		{
		}

		[JsonProperty("id")]
		public long Id
		{
			get { return id; }

			set
			{
				if (id == value)
				{
					return;
				}

				id = value;

				OnPropertyChanged("Id");
			}
		}

		[JsonProperty("name")]
		public string Name
		{
			get { return name; }

			set
			{
				if (string.Equals(name, value, StringComparison.Ordinal))
				{
					return;
				}

				name = value;

				OnPropertyChanged("Name");
			}
		}

		[JsonIgnore]
		public bool Selected
		{
			get { return selected; }

			set
			{
				if (selected == value)
				{
					return;
				}

				selected = value;

				OnPropertyChanged("Selected");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long id;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string name;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool selected;

		/// <summary>
		/// Controls that display items through ToString show the name; a null Name returns null.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		[NonSerialized] private PropertyChangedEventHandler propertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Combine and CompareExchange repeat until the new handler list is stored over the
			// exact list it was built from, so concurrent subscriptions are not lost.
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

			// The local copy keeps a concurrent unsubscribe from leaving null between the test and
			// the call.
			PropertyChangedEventHandler propChanged = propertyChanged;

			if (propChanged != null)
			{

				propChanged(this, new PropertyChangedEventArgs(propertyName));
			}

		}

	}
}
