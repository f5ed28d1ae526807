using System;
using System.CodeDom.Compiler;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PostOp.Shared;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Controls;
using PostOp.Core;
using PostOp.Core.Views;
using Mirolor.XPlatforms.Devices;

namespace PostOp.Doctor.Views
{
	public class PatientMoreInfoEditingPage : BaseView
	{
		INavigationService navigationService;
		AlertLayout alertLayout;
		bool showTips;
		bool isSetCaseVisible;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private RelativeLayout caseLayout;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private XLabs.Forms.Controls.ImageButton MenZ;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private XLabs.Forms.Controls.ImageButton ZhuY;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private XLabs.Forms.Controls.ImageButton ChuY;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private StackLayout inviteBtn;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private Image inviteImage;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private StackLayout moreCaseInfoLayout;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private StackLayout caseExpandBtn;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private Image expandImage;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private ScrollView contentView;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private StackLayout inviteBtn1;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private Image inviteImage1;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private Mirolor.XForms.Controls.DatePicker birthdayDatePicker;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private Mirolor.XForms.Controls.DatePicker operationDatePicker;
		
		public PatientMoreInfoEditingPage ()
		{
			InitializeComponent();
			
			alertLayout = new AlertLayout(this, caseLayout);
			alertLayout.YesClicked = OnYesClicked;
			alertLayout.NoClicked = OnNoClicked;

			var layoutClickRecognizer = new TapGestureRecognizer();
			layoutClickRecognizer.Tapped += (sender, e) => {
				var vm = BindingContext as PatientMoreInfoEditingViewModel;
				vm.IsCaseVisible = !vm.IsCaseVisible;
			};
			caseExpandBtn.GestureRecognizers.Add(layoutClickRecognizer);
			
			var inviteGesture = new TapGestureRecognizer();
			inviteGesture.Tapped += (sender, e) => {
				var vm = BindingContext as PatientMoreInfoEditingViewModel;
				vm.IsInvite = !vm.IsInvite;
			};
			inviteBtn.GestureRecognizers.Add(inviteGesture);
			
			inviteBtn1.GestureRecognizers.Add(inviteGesture);


            birthdayDatePicker.MaximumDate = DateTime.Today;
		}
		public virtual INavigationService NavigationService {
			get
			{
				if (navigationService!=null)
					return navigationService;
				else
					return ObjectContainer.Resolve<INavigationService>();
			}
			private set{
				navigationService = value;
			}
		}

		void OnYesClicked()
		{
			showTips = true;
			var vm = BindingContext as PatientMoreInfoEditingViewModel;
			vm.EnableSave = true;
		}
		void OnNoClicked()
		{
			var vm = BindingContext as PatientMoreInfoEditingViewModel;
			vm.EnableSave = true;
			vm.IsInvite = false;
			vm.Case.PatientMobile = string.Empty;
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged();

			var vm = BindingContext as PatientMoreInfoEditingViewModel;
			vm.PropertyChanged -= ViewModelPropertyChanged;
			vm.PropertyChanged += ViewModelPropertyChanged;
			
			if (vm.Case != null) {
				vm.Case.PropertyChanged += CasePropertyChanged;
			}
		}

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);
        }

		void CasePropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			var vm = BindingContext as PatientMoreInfoEditingViewModel;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			if (isSetCaseVisible)
			{
				ChangeCaseVisible();
				isSetCaseVisible = false;
			}
		}

		void ChangeCaseVisible()
		{
			var vm = BindingContext as PatientMoreInfoEditingViewModel;
			if (vm != null)
			{
				var height = Device.OnPlatform(Height - 64, Height - 44, Height);
				if (vm.IsCaseVisible)
				{
					expandImage.Source = "patient_ic_down.png";
					moreCaseInfoLayout.LayoutTo(new Rectangle(0, 0, Width, height), 250);
					RelativeLayout.SetBoundsConstraint(moreCaseInfoLayout, BoundsConstraint.FromExpression(() => new Rectangle(0, 0, Width, height), null));
				}
				else
				{
					expandImage.Source = "patient_ic_up.png";

					moreCaseInfoLayout.LayoutTo(new Rectangle(0, height - 60, Width, 60), 250);
					RelativeLayout.SetBoundsConstraint(moreCaseInfoLayout, BoundsConstraint.FromExpression(() => new Rectangle(0, height - 60, Width, 60), null));
				}
			}
		}

		void ViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			var vm = BindingContext as PatientMoreInfoEditingViewModel;
			if (vm != null)
			{
				var height = Device.OnPlatform(Height - 64, Height - 44, Height);
                if (e.PropertyName == "IsCaseVisible")
                {
                    if (Height < 0)
                    {
                        isSetCaseVisible = true;
                    }
                    else
                    {
                        ChangeCaseVisible();
                    }
                }
                if (e.PropertyName == "ExistedCases")
                {
					ObjectContainer.Resolve<IDeviceExtend>().HideKeyBrod();
					if (!showTips && vm.ExistedCases.Count>0)
					{
						alertLayout.Title = "找到相关病历";
						alertLayout.SubTitle = "该患者已经拥有病历资料，您确定要继续创建？";
						var tempListIewHeight = vm.ExistedCases.Count * 80 + 20;
						if (tempListIewHeight > 300)
							tempListIewHeight = 300;

						var listView = new ListView
						{
							BackgroundColor = Color.White,
							HeightRequest = tempListIewHeight,
							SeparatorVisibility = SeparatorVisibility.None,
							WidthRequest = 300,
							RowHeight = 80,
							ItemTemplate = new DataTemplate(typeof(TeamPatientCell)),
							ItemsSource = vm.ExistedCases
						};
						vm.EnableSave = false;
						alertLayout.Content = listView;
						alertLayout.Show();
					}
                }

				if (e.PropertyName == "IsInvite")
                {
                    if (vm.IsInvite)
                    {
                        inviteImage.Source = "btn_select_on.png";
                        inviteImage1.Source = "btn_select_on.png";
                    }
                    else
                    {
                        inviteImage.Source = "btn_select_off.png";
                        inviteImage1.Source = "btn_select_off.png";
                    }
                }
                if(e.PropertyName=="OutPatient")
                {
                    var flag = vm.OutPatient;
                }
			}
		}

		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private void InitializeComponent()
		{
			this.LoadFromXaml(typeof(PatientMoreInfoEditingPage));
			caseLayout = this.FindByName<RelativeLayout>("caseLayout");
			MenZ = this.FindByName<XLabs.Forms.Controls.ImageButton>("MenZ");
			ZhuY = this.FindByName<XLabs.Forms.Controls.ImageButton>("ZhuY");
			ChuY = this.FindByName<XLabs.Forms.Controls.ImageButton>("ChuY");
			inviteBtn = this.FindByName<StackLayout>("inviteBtn");
			inviteImage = this.FindByName<Image>("inviteImage");
			moreCaseInfoLayout = this.FindByName<StackLayout>("moreCaseInfoLayout");
			caseExpandBtn = this.FindByName<StackLayout>("caseExpandBtn");
			expandImage = this.FindByName<Image>("expandImage");
			contentView = this.FindByName<ScrollView>("contentView");
			inviteBtn1 = this.FindByName<StackLayout>("inviteBtn1");
			inviteImage1 = this.FindByName<Image>("inviteImage1");
			birthdayDatePicker = this.FindByName<Mirolor.XForms.Controls.DatePicker>("birthdayDatePicker");
			operationDatePicker = this.FindByName<Mirolor.XForms.Controls.DatePicker>("operationDatePicker");
		}
	}
}
