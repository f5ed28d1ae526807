/*
 * Holds one option built on a PatientEnumType value, with its display text and whether it is
 * selected. Each setter stores only a changed value and then raises PropertyChanged with the
 * property's name. Handlers are added and removed through a lock-free compare-and-swap loop on a
 * private delegate field, and OnPropertyChanged reads that field once before invoking it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace PostOp.Shared.Models
{
	public class PatientHospitalType : INotifyPropertyChanged
	{
		public PatientHospitalType()
		{
		}

		/// <summary>
		/// The backing fields are hidden from the debugger so each value shows once, through its
		/// property.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string displayText;

		public string DisplayText
		{
			get { return displayText; }

			set
			{
				if (string.Equals(displayText, value, StringComparison.Ordinal))
				{
					return;
				}

				displayText = value;

				OnPropertyChanged("DisplayText");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		PatientEnumType type;

		public PatientEnumType Type
		{
			get { return type; }

			set
			{
				if (type == value)
				{
					return;
				}

				type = value;

				OnPropertyChanged("Type");
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool isSelected;

		public bool IsSelected
		{
			get { return isSelected; }

			set
			{
				if (isSelected == value)
				{
					return;
				}

				isSelected = value;

				OnPropertyChanged("IsSelected");
			}
		}


		/// <summary>
		/// [NonSerialized] keeps subscribers out of formatter-based serialization.
		/// </summary>
		[NonSerialized] private PropertyChangedEventHandler propertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			// Each pass builds a new delegate list and stores it only if no other thread changed
			// the field in the meantime; otherwise it retries on the newer list.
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

			// Reading the field once keeps a concurrent remove from leaving null between the test
			// and the call.
			PropertyChangedEventHandler propChanged = propertyChanged;

			if (propChanged != null)
			{

				propChanged(this, new PropertyChangedEventArgs(propertyName));
			}

		}
	}
}
