/*
 * Search page with a hidden navigation bar and iOS status-bar padding; typing drives the view
 * model's SearchCommand after a pause, and the entry takes focus on the page's first appearance.
 */
using System;
using System.Threading.Tasks;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using PostOp.Core;
using Xamarin.Forms.Xaml;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
	public partial class DiseaseSearchPage : BaseView
	{

		public DiseaseSearchPage ()
		{
			InitializeComponent ();

			EnableFirstLoadingAnimation=false;
			SetHasNavgationBar (false, false);

			textEntryView.TextChanged+= textEntryView_TextChanged;

			if(Device.OS==TargetPlatform.iOS){
				layout.Padding=new Thickness(0,20,0,0);

			}
		}

		async void textEntryView_TextChanged (object sender, TextChangedEventArgs e)
		{
			var vm = BindingContext as PostOp.Shared.ViewModels.Doctors.DiseaseSearchViewModel;
			if (vm == null || vm.SearchCommand == null) {
				return;
			}

			// Debounce: if "a" then "ab" are typed within 800 ms, the "a" call wakes to find "ab"
			// in the entry and skips, so only the "ab" call searches; cleared text never searches.
			await Task.Delay (800);
			if (!string.IsNullOrEmpty (e.NewTextValue) && e.NewTextValue.Equals (textEntryView.Text)) {
				vm.SearchCommand.Execute (e.NewTextValue);
			}
		}

		bool isFirstAppearing = true;
		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			if (isFirstAppearing) {
				textEntryView.Focus ();
				isFirstAppearing = false;
			}
		}
	}
}
