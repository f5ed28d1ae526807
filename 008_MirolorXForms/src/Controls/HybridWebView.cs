/*
 * Adds a bindable CanScale flag to the XLabs hybrid web view; it defaults to true and binds
 * one-way.
 */
namespace Mirolor.XForms.Controls
{
    using Xamarin.Forms;
    using XLabs.Forms.Controls;

    public class HybridWebView : XLabs.Forms.Controls.HybridWebView
    {
        public HybridWebView()
        {
        }

        public bool CanScale
        {
            get
            {
                return (bool)this.GetValue(HybridWebView.CanScaleProperty);
            }

            set
            {
                // Assigning the current value returns early, so no change notification is raised.
                if (this.CanScale == value)
                {
                    return;
                }

                this.SetValue(HybridWebView.CanScaleProperty, value);
                this.OnPropertyChanged("CanScale");
            }
        }

        /// <summary>
        /// The lambda picks CanScale as the property's name, and the true argument is the default
        /// each new view starts with.
        /// </summary>
        public static readonly BindableProperty CanScaleProperty = BindableProperty.Create<HybridWebView, bool>(p => p.CanScale, true,propertyChanged:null,defaultValueCreator:null,coerceValue:null,validateValue:null,defaultBindingMode:BindingMode.OneWay);
    }
}
