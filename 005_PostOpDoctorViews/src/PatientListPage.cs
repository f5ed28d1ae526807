using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using PostOp.Shared.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mirolor.XPlatforms.Devices;
using Mirolor.XForms.Views;
using PostOp.Core;
using PostOp.Core.Controls;
using Mirolor.XCore;
using Mirolor.XForms.Services;
using PostOp.Shared.Services;
using PostOp.Core.Services;
using ZXing.Mobile;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
    public class PatientListPage : BaseView
    {
        IMaskService maskService;
        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private RelativeLayout layout;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private PullToRefreshListView1 listView;
        float offY = 64f;

        public PatientListPage()
        {
            InitializeComponent();

            EnableFirstLoadingAnimation = true;

            maskService = ObjectContainer.Resolve<IMaskService>();

            if (Device.OS == TargetPlatform.Android)
                offY = 44f;

            PatientListHeaderView listHeaderView = listView.Header as PatientListHeaderView;

            var headerView = listHeaderView.DropDownHeaderView;

            listHeaderView.TopDropDownHeaderView.IsVisible = false;

            layout.Children.Add(listHeaderView.TopDropDownHeaderView,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(c=>c.Width),
                Constraint.Constant(CaseDropDownHeaderView.ViewHeight));

            listView.OnScrolled += (sender, e) =>
            {
                if (e > listHeaderView.ViewHeight - CaseDropDownHeaderView.ViewHeight)
                    listHeaderView.TopDropDownHeaderView.IsVisible = true;
                else
                    listHeaderView.TopDropDownHeaderView.IsVisible = false;
            };

			Device.BeginInvokeOnMainThread(()=> NavigationBar.RightButtonItems = new ObservableCollection<View>
			{
				new TeamDropDownHeaderView(AppColors.TextColor, "icon_xiala.png")
			});
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
			var vm = BindingContext as CaseListViewModel;
			if (vm!=null)
			{
				vm.TeamButtonPosDelegate = () =>
				{
					var img = NavigationBar.RightButtonLayout;
					var win = ObjectContainer.Resolve<IDeviceExtend>();
					var rect = win.GetBoundsToWindow(img);
					return new Tuple<double,double>(rect.X + rect.Width / 2,rect.Y + rect.Height+ 2);
				};
			}
        }

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private void InitializeComponent()
        {
            this.LoadFromXaml(typeof(PatientListPage));
            layout = this.FindByName<RelativeLayout>("layout");
            listView = this.FindByName<PullToRefreshListView1>("listView");
        }
    }
}
