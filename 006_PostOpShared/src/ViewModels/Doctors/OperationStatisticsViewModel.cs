/*
 * Counts the doctor's cases for the statistics page, in two tabs. OperationStatisticsViewModel
 * only creates one view model per tab. OperationCatalogViewModel loads its items on its own first
 * appearance and on refresh. DiagnoseCatalogViewModel reuses all of that and overrides only
 * GetItemsAsync, so it asks for diagnosis counts instead of operation counts.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 病例统计: the doctor's cases counted by diagnosis and by treatment, one tab each.
    /// </summary>
    public class OperationStatisticsViewModel : BaseViewModel
    {
        public OperationStatisticsViewModel()
        {
            Title = "病例统计";
            // Both tabs exist from construction, and each one loads when its own view first
            // appears.
            DiagnoseCatalogViewModel = new DiagnoseCatalogViewModel();
            OperationCatalogViewModel = new OperationCatalogViewModel();
        }

        public DiagnoseCatalogViewModel DiagnoseCatalogViewModel { get; private set; }

        public OperationCatalogViewModel OperationCatalogViewModel { get; private set; }
    }

    /// <summary>
    /// By treatment: the operations with their case counts, read when the tab first shows.
    /// </summary>
    public class OperationCatalogViewModel : BaseViewModel
    {
        ObservableCollection<OperationItem> items = new ObservableCollection<OperationItem>();
        ICommand refreshCommand;

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public ObservableCollection<OperationItem> Items
        {
            get { return items; }
            set
            {
                if (items == value)
                    return;
                items = value;
                OnPropertyChanged("Items");
                // TotalCount is derived from Items, so it is raised along with every new list.
                OnPropertyChanged("TotalCount");
            }
        }

        public int TotalCount
        {
            // Sum of the item counts. For example, 4, 1 and 2 give 7, and no items give 0.
            get { return Items == null ? 0 : Items.Sum(i => i.Count); }
        }

        /// <summary>
        /// The one step subclasses change. Loading, totals and refresh stay shared.
        /// </summary>
        protected virtual Task<List<OperationItem>> GetItemsAsync()
        {
            return WorkLogService.GetWorkLogStatisticOperation();
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await LoadAsync();
                IsFirstAppear = false;
            }
        }

        async Task LoadAsync()
        {
            try
            {
                // A null answer becomes an empty list. Only WebServiceException is caught, and on
                // it the previous items stay.
                Items = new ObservableCollection<OperationItem>(await GetItemsAsync() ?? new List<OperationItem>());
            }
            catch (WebServiceException e)
            {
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
                    // Only false is set here, after the load, whether the load succeeded or ended
                    // in a toast.
                    IsRefreshing = false;
                }, 1000));
            }
        }
    }

    /// <summary>
    /// By diagnosis: the first diagnoses with their case counts.
    /// </summary>
    public class DiagnoseCatalogViewModel : OperationCatalogViewModel
    {
        protected override Task<List<OperationItem>> GetItemsAsync()
        {
            return WorkLogService.GetWorkLogStatisticDisease();
        }
    }
}
