/*
 * Builds the four tab pages from their view models, calls Init on each view model, adds the pages
 * in tab order and binds every tab title to its view model. When its own binding context is a
 * MainViewModel, it gives that view model two delegates that forward push and pop notices to each
 * tab's view model. A parent ExtNavigationPage gets the app's text colour for its bar text.
 */
using Xamarin.Forms;

using Mirolor.XForms;
using Mirolor.XCore.Mvvm;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.ViewModels;
using PostOp.Core;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's main tabs: workbench, patients, messages and me.
    /// </summary>
    public partial class MainPage : ExtTabbedPage
    {
        public MainPage()
        {
            TintColor = AppColors.DoctorMainColor;
            // The page and its BindingContext are both cast with as, so if CreatePage returns no
            // Page, or a view model that is not a BaseViewModel, the Init call throws
            // NullReferenceException.
            WorkBenchPage = ViewFactory.CreatePage<WorkBenchViewModel>() as Page;
            (WorkBenchPage.BindingContext as BaseViewModel).Init();
            PatientManagementPage = ViewFactory.CreatePage<PatientManagementViewModel>() as Page;
            (PatientManagementPage.BindingContext as BaseViewModel).Init();
            MainMessagePage = ViewFactory.CreatePage<MainMessageViewModel>() as Page;
            (MainMessagePage.BindingContext as BaseViewModel).Init();
            PersonalPage = ViewFactory.CreatePage<PersonalViewModel>() as Page;
            (PersonalPage.BindingContext as BaseViewModel).Init();

            Children.Add(WorkBenchPage);
            Children.Add(PatientManagementPage);
            Children.Add(MainMessagePage);
            Children.Add(PersonalPage);
            foreach (var page in Children)
            {
                // Reads Title from each page's BindingContext. Renaming that view-model property
                // leaves the tab label empty without any error.
                page.SetBinding(Page.TitleProperty, "Title");
            }

            // Sets the back text shown on pages pushed over these tabs.
            NavigationPage.SetBackButtonTitle(this, "返回");
        }

        public Page WorkBenchPage { get; set; }

        public Page PatientManagementPage { get; set; }

        public Page MainMessagePage { get; set; }

        public Page PersonalPage { get; set; }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (ParentView is ExtNavigationPage)
            {
                var parentPage = ParentView as ExtNavigationPage;
                parentPage.BarTextColor = AppColors.TextColor;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Any other context type, or null, installs no delegates. Delegates already handed to
            // an earlier MainViewModel stay attached to it.
            var vm = this.BindingContext as MainViewModel;
            if (vm != null)
            {
                // Children is read when the delegate runs, not when it is created, so it reaches
                // whatever tabs exist at that moment. Tabs whose context is not a BaseViewModel
                // are skipped.
                vm.OnPushedDelegate = () =>
                {
                    foreach (var page in this.Children)
                    {
                        var viewModel = page.BindingContext as BaseViewModel;
                        if (viewModel != null)
                        {
                            viewModel.OnPushed();
                        }
                    }
                };
                // Same walk as the push delegate, calling OnPoped on each tab's view model in tab
                // order.
                vm.OnPopedDelegate = () =>
                {
                    foreach (var page in this.Children)
                    {
                        var viewModel = page.BindingContext as BaseViewModel;
                        if (viewModel != null)
                        {
                            viewModel.OnPoped();
                        }
                    }
                };
            }
        }
    }
}
