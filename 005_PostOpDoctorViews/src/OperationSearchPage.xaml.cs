/*
 * Search page that runs the view model's SearchCommand once typing pauses and focuses the entry
 * whenever the page appears.
 */
using System;
using System.Threading.Tasks;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    public partial class OperationSearchPage : BaseView
    {
        public OperationSearchPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            SetHasNavgationBar(false, false);
            textEntryView.TextChanged += textEntryView_TextChanged;
            if (Device.OS == TargetPlatform.iOS)
            {
                // Top padding of 20 applies on iOS only.
                Padding = new Thickness(0, 20, 0, 0);
            }
        }

        private async void textEntryView_TextChanged(object sender, TextChangedEventArgs e)
        {
            var vm = this.BindingContext as OperationSearchViewModel;
            if (vm != null && vm.SearchCommand != null)
            {
                // After 800 ms the search runs only if the text is non-empty and unchanged. Typing
                // "a" then "ab" within that time skips "a" and searches "ab".
                await Task.Delay(800);
                if (!string.IsNullOrEmpty(e.NewTextValue) && e.NewTextValue.Equals(this.textEntryView.Text))
                {
                    vm.SearchCommand.Execute(e.NewTextValue);
                }

            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.textEntryView.Focus();
        }
    }
}
