using System;
using System.Collections.Generic;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors.FollowUpTemplate;
using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// A medication item: the medicine (typed or picked from the defaults), when and how often,
    /// the amount and for how long. Each pick goes to the view model's command for it; back asks
    /// before unsaved changes are dropped.
    /// </summary>
    public partial class DrugUsagePage : BaseView
    {
        public DrugUsagePage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            Picked(usage1, vm => vm.Usage1SelectedCommand, vm => vm.SelectedUsage1);
            Picked(usage2, vm => vm.Usage2SelectedCommand, vm => vm.SelectedUsage2);
            Picked(time, vm => vm.SelectTimeNumberCommand, vm => vm.SelectedTime);
            Picked(timeUnit, vm => vm.SelectTimeUnitCommand, vm => vm.SelectedTimeUnit);
            NavigationBar.BackButtonClicked = () =>
            {
                var viewModel = BindingContext as DrugUsageViewModel;
                if (viewModel != null)
                    viewModel.BackCommand.Execute(null);
            };
        }

        void Picked(Picker picker, Func<DrugUsageViewModel, ICommand> command, Func<DrugUsageViewModel, PickerData> selected)
        {
            picker.SelectedIndexChanged += (sender, e) =>
            {
                var viewModel = BindingContext as DrugUsageViewModel;
                if (viewModel != null && picker.SelectedItem != null && picker.SelectedItem != selected(viewModel))
                    command(viewModel).Execute(picker.SelectedItem);
            };
        }

        /// <summary>
        /// The view model fills its lists and choices in Init, after the page is bound: the
        /// pickers get them when the page first shows, each with the stored choice selected.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            var viewModel = BindingContext as DrugUsageViewModel;
            if (viewModel == null || usage1.ItemsSource != null)
                return;
            Fill(usage1, viewModel.UsageList1, viewModel.SelectedUsage1);
            Fill(usage2, viewModel.UsageList2, viewModel.SelectedUsage2);
            Fill(time, viewModel.TimesList, viewModel.SelectedTime);
            Fill(timeUnit, viewModel.TimeUnitList, viewModel.SelectedTimeUnit);
        }

        static void Fill(Picker picker, List<PickerData> items, PickerData selected)
        {
            picker.ItemsSource = items;
            picker.SelectedItem = selected;
        }
    }
}
