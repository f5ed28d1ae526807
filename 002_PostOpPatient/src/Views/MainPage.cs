/*
 * A four-tab container whose tabs are each created by ViewFactory from a view model type and
 * initialized before being added. The order of the Children.Add calls fixes each tab's index, and
 * CurrentPageIndex on MainViewModel selects tabs by that same index. MainViewModel's pushed and
 * popped callbacks are forwarded to every tab's view model. The first tab's icon switches between
 * a highlighted and a normal image as the selection changes.
 */
using Xamarin.Forms;

using Mirolor.XForms;
using Mirolor.XCore.Mvvm;
using XLabs.Forms.Controls;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Mirolor.XForms.Services;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Shared.ViewModels;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class MainPage : ExtTabbedPage
    {
        public MainPage()
        {
            TintColor = AppColors.PatientMainColor;
            // The page comes back with its view model as BindingContext, and Init runs on that
            // view model before the tab is shown.
            HealthPage = (ViewFactory.CreatePage<HealthViewModel>() as Page);
            (HealthPage.BindingContext as BaseViewModel).Init();
            MessageCenter = ViewFactory.CreatePage<MessageCenterViewModel>() as Page;
            (MessageCenter.BindingContext as BaseViewModel).Init();
            KnowledgeViewPage = (ViewFactory.CreatePage<KnowledgeViewModel>() as Page);
            (KnowledgeViewPage.BindingContext as BaseViewModel).Init();
            MorePage = (ViewFactory.CreatePage<MoreViewModel>() as Page);
            (MorePage.BindingContext as BaseViewModel).Init();

            // Index 0 is health, 1 messages, 2 knowledge, 3 more; the switch below and the badge
            // list in MessageCenterPage rely on this order.
            Children.Add(HealthPage);
            Children.Add(MessageCenter);
            Children.Add(KnowledgeViewPage);
            Children.Add(MorePage);

            CurrentPageChanged += (sender, e) =>
            {
                // Runs on the main thread, and compares icons first so an unchanged icon is not
                // set again.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (this.CurrentPage is HealthPage)
                    {
                        if((string)Children[0].Icon != "btn_healthy_h.png")
                        {
                            Children[0].Icon = "btn_healthy_h.png";
                        }
                    }
                    else
                    {
                        if ((string)Children[0].Icon != "btn_healthy_n.png")
                        {
                            Children[0].Icon = "btn_healthy_n.png";
                        }
                    }
                });

            };

            // Sets the back button title for pages pushed on top of this tab page.
            NavigationPage.SetBackButtonTitle(this, "返回");
        }

        public Page HealthPage
        {
            get;
            set;
        }

        public Page MessageCenter
        {
            get;
            set;
        }

        public Page KnowledgeViewPage { get; set; }

        public Page MorePage { get; set; }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (ParentView is ExtNavigationPage)
            {
                var parentPage = ParentView as ExtNavigationPage;
                // Uses the regular text color here, whereas LoginPage sets white bar text.
                parentPage.BarTextColor = AppColors.TextColor;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = this.BindingContext as MainViewModel;
            if (vm != null)
            {
                // Fans the push notification out to the view model of every tab that has a
                // BaseViewModel.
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
                // Fans the pop notification out to each tab's view model in the same way.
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
                vm.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == "CurrentPageIndex")
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // Only 0 to 3 are mapped; any other index leaves the selected tab
                            // unchanged.
                            switch (vm.CurrentPageIndex)
                            {
                                case 0:
                                    this.CurrentPage = HealthPage;
                                    break;
                                case 1:
                                    this.CurrentPage = MessageCenter;
                                    break;
                                case 2:
                                    this.CurrentPage = KnowledgeViewPage;
                                    break;
                                case 3:
                                    this.CurrentPage = MorePage;
                                    break;
                            }
                        });
                    }
                };
            }
        }
    }
}
