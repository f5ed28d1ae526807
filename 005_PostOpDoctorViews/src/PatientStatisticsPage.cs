using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Controls;
using PostOp.Core;
using PostOp.Shared;

namespace PostOp.Doctor.Views
{
    public class PatientStatisticsPage : BaseView
    {
        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private StackLayout layout;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private TextEntry entry_ClinicNumber;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private TextEntry entry_AdmissionNumber;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private TextEntry entry_OperationNumber;
		[GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
		private TextEntry entry_DischargedNumber;

        public PatientStatisticsPage()
        {
            InitializeComponent();

	        entry_ClinicNumber.Unfocused +=Entry_Unfocused;
			entry_AdmissionNumber.Unfocused += Entry_Unfocused;
			entry_OperationNumber.Unfocused += Entry_Unfocused;
			entry_DischargedNumber.Unfocused += Entry_Unfocused;

			entry_ClinicNumber.TextChanged += Entry_TextChanged;
			entry_AdmissionNumber.TextChanged += Entry_TextChanged;
			entry_OperationNumber.TextChanged += Entry_TextChanged;
			entry_DischargedNumber.TextChanged += Entry_TextChanged;
        }

	    void Entry_Unfocused(object sender, FocusEventArgs e)
	    {
			var entry = sender as TextEntry;
	        if (entry != null && string.IsNullOrEmpty(entry.Text))
	        {
				entry.Text = "0";
	        }

			var vm = BindingContext as PatientStatisticsViewModel;
			if (vm != null)
			{
				vm.ChangeNumberCommand.Execute(null);
			}
	    }

		void Entry_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (string.IsNullOrEmpty(e.NewTextValue))
			{
				return;
			}
			if (!RegxData.IsUInt(e.NewTextValue))
			{
				(sender as TextEntry).Text = e.OldTextValue;
			}
		}

        [GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private void InitializeComponent()
        {
            this.LoadFromXaml(typeof(PatientStatisticsPage));
            layout = this.FindByName<StackLayout>("layout");
            entry_ClinicNumber = this.FindByName<TextEntry>("entry_ClinicNumber");
            entry_AdmissionNumber = this.FindByName<TextEntry>("entry_AdmissionNumber");
            entry_OperationNumber = this.FindByName<TextEntry>("entry_OperationNumber");
            entry_DischargedNumber = this.FindByName<TextEntry>("entry_DischargedNumber");
        }
    }
}
