/*
 * Code-behind for the diagnosis search page. Typing a non-blank keyword runs the view model's
 * search command, while a blank keyword or a tap on the results area clears the results. When the
 * results area becomes visible, the list height is sized to the number of results.
 */
using System;
using System.Collections.ObjectModel;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Mirolor.XCore.Mvvm;
using System.Linq.Expressions;


using System.Linq;
using AutoMapper;
using Mirolor.XCore;

namespace PostOp.Doctor.Views
{
	public partial class NewDiagnosisPage : BaseView
	{
		public NewDiagnosisPage()
		{
            this.EnableFirstLoadingAnimation = false;
			InitializeComponent();

			this.searchLayout.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "IsVisible" && this.searchLayout.IsVisible)
				{
					var vm = this.BindingContext as NewDiagnosisViewModel;
					if (vm == null || vm.Datas.Count < 1)
						return;

					// Each row is given 46 units plus 1 in total; for example, 3 results give
					// 46*3+1 = 139.
					this.searchListView.HeightRequest = 46*vm.Datas.Count + 1;
				}
			};
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			this.textEntryView.Focus();

			// A tap on the results area replaces Datas with an empty collection, which dismisses
			// the current results.
			this.searchLayout.GestureRecognizers.Add(new TapGestureRecognizer
				{
					Command = new Command((t) =>
						{
							var vm = this.BindingContext as NewDiagnosisViewModel;
							if (vm != null && vm.SearchCommand != null)
							{
							    vm.Datas = new ObservableCollection<Diagnosis>();
							}
						})
				});

            this.textEntryView.TextChanged += (sender, e) =>
			{
				var vm = this.BindingContext as NewDiagnosisViewModel;
				if (vm != null && vm.SearchCommand != null)
				{
					// The keyword is trimmed, so input made only of spaces counts as empty and
					// clears the results instead of searching.
					var keyword = e.NewTextValue.Trim();

					if (string.IsNullOrEmpty(keyword))
					{
					    vm.Datas = new ObservableCollection<Diagnosis>();
						return;
					}

					vm.SearchCommand.Execute(keyword);
				}
			};
		}
	}
}
