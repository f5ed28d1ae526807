using System.ComponentModel;
using Xamarin.Forms;


namespace Mirolor.XForms.Controls
{
	/// <summary>
	/// Tap gesture recognizer.
	/// </summary>
	public class ExtTapGestureRecognizer : IGestureRecognizer, INotifyPropertyChanged
	{
		/// <summary>
		/// Implements IGestureRecognizer directly and raises change notification itself through
		/// OnPropertyChanged.
		/// </summary>
		public ExtTapGestureRecognizer ()
		{
		}


		#region INotifyPropertyChanged implementation
		/// <summary>
		/// Occurs when property changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the property changed event.
		/// </summary>
		/// <param name="propertyName">Property name.</param>
		public virtual void OnPropertyChanged (string propertyName)
		{
			// Copying the handler to a local keeps a subscriber that detaches between the null
			// check and the call from causing a null reference.
			var changed = PropertyChanged;
			if (changed != null) {
				changed.Invoke (this, new PropertyChangedEventArgs (propertyName));
			}
		}
		#endregion
	}
}
