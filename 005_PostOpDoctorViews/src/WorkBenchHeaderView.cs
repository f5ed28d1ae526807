/*
 * Hosts the workbench header: an HTML slider in a hybrid web view above a filter view.
 * `OnAppearing` loads the slider page, and when loading finishes the page receives its size and
 * the view model's image list. Later `ImageList` changes are pushed to the page only after that
 * first load. Clicks reported by the page run the view model's `AdvTappedCommand`.
 */
using System;

using Xamarin.Forms;

using PostOp.Shared.ViewModels;
using Mirolor.XForms.Controls;
using Mirolor.XCore;
using PostOp.Core;
using System.Threading.Tasks;
using PostOp.Core.Services;
using Mirolor.XPlatforms.Devices;
namespace PostOp.Doctor.Views
{
    public partial class WorkBenchHeaderView : ContentView
    {
        /// <summary>
        /// This static value is computed once, when the class is first used, from the main page
        /// width. For example, a width of 375 gives 273 + 49.875 = 322.875.
        /// </summary>
        public static double ViewHeight = 273 + Application.Current.MainPage.Width * 0.133;
        public static double FilterViewHeight = 45;
        public WorkBenchHeaderView()
        {
            InitializeComponent();

            DropDownHeaderView = new WorkBenchFilterView();

            // Only `DropDownHeaderView` is added to this view's layout; the second filter view
            // shares the binding context but is placed elsewhere by its users.
            TopDropDownHeaderView = new WorkBenchFilterView();

            layout_container.Children.Add(DropDownHeaderView);

            hybridWebView.LoadFinished += View_LoadFinished;
            // The page's "OnDataClick" callback passes its argument straight to the view model's
            // command.
            hybridWebView.RegisterCallback("OnDataClick", t =>
                                           (BindingContext as WorkBenchViewModel).AdvTappedCommand.Execute(t));
        }
        bool isLoaded = false;
        void View_LoadFinished(object sender, EventArgs e)
        {
            // The slider height is passed as 0.133 times the width, the same ratio used in
            // `ViewHeight`.
            hybridWebView.CallJsFunction("onLoadFinished", Width, Width * 0.133);
            Task.Delay(1000);
            // This flag gates the property-changed handler, so image lists arriving before load
            // are sent here instead.
            isLoaded = true;

            if (!string.IsNullOrWhiteSpace((BindingContext as WorkBenchViewModel).ImageList))
            {
                hybridWebView.CallJsFunction("LoadData", (BindingContext as WorkBenchViewModel).ImageList);
            }

        }
        public void OnAppearing()
        {
            hybridWebView.LoadFromContent("Html/slider/slider.html");
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            DropDownHeaderView.BindingContext = BindingContext;
            TopDropDownHeaderView.BindingContext = BindingContext;
            var vm = BindingContext as WorkBenchViewModel;
            if (vm != null)
            {
                // The handler looks up `BindingContext` when it fires rather than using `vm`, so
                // it always sends the currently bound model's images.
                vm.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == "ImageList" && isLoaded)
                    {
                        hybridWebView.CallJsFunction("LoadData", (BindingContext as WorkBenchViewModel).ImageList);
                    }
                };
            }
        }

        public WorkBenchFilterView DropDownHeaderView { get; set; }
        public WorkBenchFilterView TopDropDownHeaderView { get; set; }

    }
}
