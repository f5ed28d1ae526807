/*
 * Keeps the imageGallery and a bound PhotoEditingViewModel in sync in both directions. Swiping the
 * gallery writes the new index into the view model's CurrentImageIndex, and a change to the view
 * model's InitImageIndex is pushed back to the gallery. The view model link is made only when the
 * binding context is set.
 */
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using PostOp.Shared.ViewModels;
using System.ComponentModel;

namespace PostOp.Doctor.Views
{
    public partial class PhotoEditingPage : BaseView
    {
        public PhotoEditingPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            this.imageGallery.CurrentIndexChanged += imageGallery_CurrentIndexChanged;
        }

        void imageGallery_CurrentIndexChanged(object sender, int e)
        { 
            // The "is" test already fails for null, and it also skips any other kind of view
            // model.
            if (this.BindingContext!= null && this.BindingContext is PhotoEditingViewModel)
            {
                var vm = (this.BindingContext as PhotoEditingViewModel);
                vm.CurrentImageIndex = e;
            }
        }

        protected override void OnBindingContextChanged ()
        {
            base.OnBindingContextChanged ();
            if (this.BindingContext != null && this.BindingContext is PhotoEditingViewModel)
            {
                var vm = (this.BindingContext as PhotoEditingViewModel);
                vm.PropertyChanged += PhotoEditingPage_PropertyChanged;
            }
        }

        void PhotoEditingPage_PropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            if (this.BindingContext != null && this.BindingContext is PhotoEditingViewModel)
            {
                var vm = (this.BindingContext as PhotoEditingViewModel);
                // Only InitImageIndex is mirrored to the gallery; every other property change is
                // ignored.
                if (e.PropertyName == "InitImageIndex")
                {
                    imageGallery.InitImageIndex = vm.InitImageIndex;
                }
            }
        }
    }
}
