using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// A template's comment and sections with their items; back asks before unsaved changes are
    /// dropped.
    /// </summary>
    public partial class TemplateSectionPage : BaseView
    {
        public TemplateSectionPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            NavigationBar.BackButtonClicked = () =>
            {
                var viewModel = BindingContext as TemplateSectionViewModel;
                if (viewModel != null)
                    viewModel.BackCommand.Execute(null);
            };
        }
    }
}
