/*
 * A disease search page without a navigation bar. Each text change waits 800 ms, then runs the
 * bound view model's search command, but only if the box still holds that same non-empty text, so
 * a burst of typing ends in one search. The entry gets focus only the first time the page appears.
 */
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Patient.Views
{
    public partial class DiseaseSearchPage
    {
        /// <summary>
        /// Cleared on the first OnAppearing, so coming back to the page does not refocus the entry.
        /// </summary>
        bool isFirstAppearing = true;
        public DiseaseSearchPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            this.SetHasNavgationBar(false);

            textEntryView.TextChanged += textEntryView_TextChanged;
            if(Xamarin.Forms.Device.OS == TargetPlatform.iOS)
            {
                this.Padding = new Thickness(0, 20, 0, 0);
            }
        }

        async void textEntryView_TextChanged(object sender, TextChangedEventArgs e)
        {
            var viewModel = this.BindingContext as DiseaseSearchViewModel;
            if (viewModel?.SearchCommand == null)
            {
                return; //沒有搜索命令, 则不执行, 解绑也会触发输入, 执行这里会导致崩溃
            }

            await Task.Delay(800);
            // Example: typing "a" then "ab" quickly starts two waits; after 800 ms the "a" handler
            // sees the box now holds "ab" and skips, while the "ab" handler matches and searches.
            // Clearing the box never searches.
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
