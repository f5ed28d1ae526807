using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's own templates; a tapped one opens for editing, a held one can be deleted.
    /// </summary>
    public partial class TemplateListPage : BaseView
    {
        public TemplateListPage()
        {
            InitializeComponent();
            listView.ItemTapped += (sender, e) =>
            {
                listView.SelectedItem = null;
                var viewModel = BindingContext as TemplateListViewModel;
                if (viewModel != null)
                    viewModel.ItemSelectedCommand.Execute(e.Item);
            };
        }
    }
}
