/*
 * Code-behind for the operation search page. Text typed into the entry is trimmed and passed to
 * the view model's search command; a blank keyword, or a tap on the results area, replaces the
 * results with an empty collection. The results list is sized to its item count each time the
 * results area becomes visible.
 */
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using System.Linq;

namespace PostOp.Doctor.Views
{
	public partial class NewOperationPage : Mirolor.XForms.Views.BaseView
	{
		public NewOperationPage()
		{
			this.EnableFirstLoadingAnimation = false;
			
			InitializeComponent();

			this.searchLayout.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "IsVisible" && this.searchLayout.IsVisible)
				{
					var vm = this.BindingContext as NewOperationViewModel;
					if (vm == null || vm.Datas.Count < 1)
						return;

					// 46 units per row plus 1 in total; for example, 4 results give 185.
					this.searchListView.HeightRequest = 46 * vm.Datas.Count + 1;
				}
			};
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			this.textEntryView.Focus();

			// A tap anywhere on the results area clears them by assigning a new empty collection
			// to Datas.
			this.searchLayout.GestureRecognizers.Add(new TapGestureRecognizer
				{
					Command = new Command((t) =>
						{
							var vm = this.BindingContext as NewOperationViewModel;
							if (vm != null && vm.SearchCommand != null)
							{
								vm.Datas = new System.Collections.ObjectModel.ObservableCollection<PostOp.Shared.Models.Operation>();
							}
						})
				});

			this.textEntryView.TextChanged += (sender, e) =>
			{
				var vm = this.BindingContext as NewOperationViewModel;
				if (vm != null && vm.SearchCommand != null)
				{
					var keyword = e.NewTextValue.Trim();

					// Whitespace-only input is treated as empty after trimming, so no search runs
					// for it.
					if (string.IsNullOrEmpty(keyword))
					{
						vm.Datas = new System.Collections.ObjectModel.ObservableCollection<PostOp.Shared.Models.Operation>();
						return;
					}

					vm.SearchCommand.Execute(keyword);
				}
			};
		}
	}
}
