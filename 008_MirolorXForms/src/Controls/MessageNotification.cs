/*
 * Content view holding a bindable integer DisplayValue, which defaults to 0. It raises
 * onVlaueChanged with the current value whenever a DisplayValue change reaches OnPropertyChanged.
 */
using System;
using Xamarin.Forms;
using XLabs.Forms.Controls;

namespace Mirolor.XForms.Controls
{
	public class MessageNotification : ExtendedContentView
    {
        public MessageNotification()
        {
            
        }

		/// <summary>
		/// Updates from a binding write here without going through the CLR setter, but they still
		/// reach the override below.
		/// </summary>
		public static readonly BindableProperty DisplayValueProperty = BindableProperty.Create<MessageNotification, int>(p => p.DisplayValue, 0);

		public int DisplayValue {
			get { return (int)GetValue (DisplayValueProperty); }
			set {
				if (DisplayValue == value) {
					return;
				}
				SetValue (DisplayValueProperty, value);
				OnPropertyChanged ();
			}
		}

        public event Action<int> onVlaueChanged;

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Property names other than DisplayValue are passed to the base and raise no event.
            if (propertyName == DisplayValueProperty.PropertyName)
            {
                if (onVlaueChanged != null)
                {
                    onVlaueChanged(DisplayValue);
                }
            }
        }
	}
}
