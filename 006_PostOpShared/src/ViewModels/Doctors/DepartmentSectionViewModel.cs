/*
 * Loads the department list once, on the first appearance of the page, and again on
 * pull-to-refresh. Tapping a section wraps it together with its sub-departments and pushes the
 * picker. A web service failure during loading only shows a toast and leaves the previous sections
 * in place.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// First step of picking the doctor's department: the sections (departments with their
    /// sub-departments). A tapped section opens the department picker on its sub-departments,
    /// which broadcasts the choice.
    /// </summary>
    public class DepartmentSectionViewModel : BaseViewModel
    {
        ObservableCollection<Department> sections;
        ICommand itemSelectedCommand;
        ICommand refreshCommand;

        public DepartmentSectionViewModel()
        {
            Title = "选择科室";
        }

        public ObservableCollection<Department> Sections
        {
            get { return sections; }
            set
            {
                if (sections == value)
                    return;
                sections = value;
                OnPropertyChanged("Sections");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await Refresh();
                // Cleared after the load, so coming back from the department picker does not
                // reload the list.
                IsFirstAppear = false;
            }
        }

        public async Task Refresh()
        {
            try
            {
                Sections = await BaseDataHelper.LoadDepartmentList();
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message, 3);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    await Refresh();
                    // Refresh catches its own service errors, so the refreshing indicator is
                    // turned off after a failed load as well as a successful one.
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new Command(async o =>
                {
                    var section = o as Department;
                    if (section == null)
                        return;
                    // A section without sub-departments still gets an empty list, so the picker
                    // always receives a grouping keyed by the tapped section.
                    var group = new Grouping<Department, Department>(section, section.Items ?? new System.Collections.Generic.List<Department>());
                    await NavigationService.PushAsync<DepartmentSelectViewModel, Grouping<Department, Department>>(group, true);
                }, 1000));
            }
        }
    }
}
