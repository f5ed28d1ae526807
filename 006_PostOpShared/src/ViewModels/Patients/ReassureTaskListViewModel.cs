/*
 * Loads the reassurance tasks once, on first appearance, and again on refresh, replacing the whole
 * list each time.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 我的任务: the tasks that earn reassurance points, each done or still to do.
    /// </summary>
    public class ReassureTaskListViewModel : BaseViewModel
    {
        ObservableCollection<ReassureTask> viewModelList = new ObservableCollection<ReassureTask>();
        ICommand refreshCommand;

        protected virtual IPatientBaseService PatientBaseService
        {
            get { return ObjectContainer.Resolve<IPatientBaseService>(); }
        }

        public ObservableCollection<ReassureTask> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // The flag is cleared before the load, so appearing again while the first load is
                // running does not start another load.
                IsFirstAppear = false;
                await LoadAsync();
            }
        }

        async Task LoadAsync()
        {
            try
            {
                var tasks = await PatientBaseService.GetReassureTasks();
                // A null result becomes an empty collection, and every load assigns a new
                // collection.
                ViewModelList = tasks == null ? new ObservableCollection<ReassureTask>() : new ObservableCollection<ReassureTask>(tasks);
            }
            catch (WebServiceException e)
            {
                // Only WebServiceException is caught, and the list keeps its previous items.
                DialogService.Toast(e.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    await LoadAsync();
                    // Clears the refresh indicator once the load returns.
                    IsRefreshing = false;
                }, 1000));
            }
        }
    }
}
