using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// One section of a template: its reminder and items, new, default and (for medication) custom
    /// items; back asks before unsaved changes are dropped.
    /// </summary>
    public partial class CategoryItemPage : BaseView
    {
        public CategoryItemPage()
        {
            InitializeComponent();
            NavigationBar.BackButtonClicked = () =>
            {
                var viewModel = BindingContext as CategoryItemViewModel;
                if (viewModel != null)
                    viewModel.BackCommand.Execute(null);
            };
        }
    }
}
