using Xamarin.Forms;

namespace Mirolor.XForms.Views
{
    /// <summary>
    /// A content view shown as one part of a page (a tab or segment): the hosting page tells it when
    /// it appears and disappears, and the view model hears it as from a page.
    /// </summary>
    public class ExtContentView : ContentView
    {
        public virtual void OnAppearing()
        {
            var viewModel = BindingContext as Mirolor.XCore.Mvvm.BaseViewModel;
            if (viewModel != null)
            {
                viewModel.OnViewAppearing();
            }
        }

        public virtual void OnDisappearing()
        {
            var viewModel = BindingContext as Mirolor.XCore.Mvvm.BaseViewModel;
            if (viewModel != null)
            {
                viewModel.OnViewDisappearing();
            }
        }
    }
}
