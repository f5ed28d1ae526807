/*
 * An operation search page without a navigation bar that debounces its text box. Each keystroke
 * waits 800 ms and then calls the view model's search command, but only if the typed text is still
 * what the entry shows and is not empty. Focus goes to the entry on the first appearance only.
 */
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;
using Mirolor.XForms.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Patient.Views
{
    public partial class OperationSearchPage 
    {
        /// <summary>
        /// Set to false after the first OnAppearing, so later appearances leave focus alone.
        /// </summary>
        bool isFirstAppearing = true;
        public OperationSearchPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            this.SetHasNavgationBar(false);
    
            if (Xamarin.Forms.Device.OS == TargetPlatform.iOS)
            {
                this.Padding = new Thickness(0, 20, 0, 0);
            }
            textEntryView.TextChanged += textEntryView_TextChanged;
        }

        async void textEntryView_TextChanged(object sender, TextChangedEventArgs e)
        {
            var viewModel = this.BindingContext as OperationSearchViewModel;
            // The view model is read at event time, so a page with no OperationSearchViewModel
            // bound, or one with no search command, ignores typing.
            if (viewModel?.SearchCommand == null)
            {
                return; //沒有搜索命令, 则不执行, 解绑也会触发输入, 执行这里会导致崩溃
            }
            await Task.Delay(800);
            // A stale handler whose text no longer matches the entry does nothing, so only the
            // last pause in typing triggers a search; empty text never searches.
            if (!string.IsNullOrEmpty(e.NewTextValue) && e.NewTextValue.Equals(this.textEntryView.Text))
            {
                viewModel.SearchCommand.Execute(e.NewTextValue);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (isFirstAppearing)
            {
                textEntryView.Focus();
                isFirstAppearing = false;
            }
        }
    }
}
