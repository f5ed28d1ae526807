/*
 * Holds a doctor's case counts from before using the app, in two lists: by diagnosis and by
 * treatment. Each list is an OperationHistoryCatalogViewModel that knows its owner. On first
 * appearance the owner fills both lists and the department from a single statistics call. A
 * catalog's EditCountCommand prompts for a new count and saves it through the owner's
 * FollowupService. It then updates the item in place, so the total follows.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's history data for the e-card: how many cases of each diagnosis and of each
    /// treatment the doctor had before using the app. Two lists, one per tab of the page; a count
    /// is edited in place and saved at once.
    /// </summary>
    public class OperationHistoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Both catalogs are built once in the constructor and never replaced, so the view can bind
        /// to them before any data arrives.
        /// </summary>
        readonly OperationHistoryCatalogViewModel diagnoseCatalogViewModel;
        readonly OperationHistoryCatalogViewModel operationCatalogViewModel;
        DoctorCard doctorCard;
        string department;

        public OperationHistoryViewModel()
        {
            Title = "历史数据";
            diagnoseCatalogViewModel = new OperationHistoryCatalogViewModel(this);
            operationCatalogViewModel = new OperationHistoryCatalogViewModel(this);
        }

        /// <summary>
        /// protected internal so the catalogs in the same assembly can save through it. It is
        /// resolved on every access.
        /// </summary>
        protected internal virtual IDoctorFollowupService3 FollowupService
        {
            get { return ObjectContainer.Resolve<IDoctorFollowupService3>(); }
        }

        /// <summary>
        /// By diagnosis (first tab).
        /// </summary>
        public OperationHistoryCatalogViewModel DiagnoseCatalogViewModel
        {
            get { return diagnoseCatalogViewModel; }
        }

        /// <summary>
        /// By treatment (second tab).
        /// </summary>
        public OperationHistoryCatalogViewModel OperationCatalogViewModel
        {
            get { return operationCatalogViewModel; }
        }

        public DoctorCard DoctorCard
        {
            get { return doctorCard; }
        }

        public string Department
        {
            get { return department; }
            set
            {
                if (department == value)
                    return;
                department = value;
                OnPropertyChanged("Department");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // A missing argument, or one of another type, leaves DoctorCard null.
            doctorCard = arg as DoctorCard;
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
                var statistics = await FollowupService.GetCaseStatisticsHistryAsync();
                // A null answer leaves the department and both lists as they were.
                if (statistics == null)
                    return;
                Department = statistics.Department;
                // Diagnosis fills the first tab and Treat fills the second, and null lists become
                // empty ones. Only WebServiceException is caught here.
                DiagnoseCatalogViewModel.Items = new ObservableCollection<OperationItem>(statistics.Diagnosis ?? new List<OperationItem>());
                OperationCatalogViewModel.Items = new ObservableCollection<OperationItem>(statistics.Treat ?? new List<OperationItem>());
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }
    }

    /// <summary>
    /// One list of the history data: category names with their case counts.
    /// </summary>
    public class OperationHistoryCatalogViewModel : BaseViewModel
    {
        readonly OperationHistoryViewModel owner;
        ObservableCollection<OperationItem> items = new ObservableCollection<OperationItem>();
        ICommand editCountCommand;

        public OperationHistoryCatalogViewModel(OperationHistoryViewModel owner)
        {
            this.owner = owner;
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
                // TotalCount is computed from Items, so it is raised along with every new list.
                OnPropertyChanged("TotalCount");
            }
        }

        public int TotalCount
        {
            // Sum of the item counts. For example, counts 3, 5 and 0 give 8, and an empty list
            // gives 0.
            get { return Items == null ? 0 : Items.Sum(i => i.Count); }
        }

        /// <summary>
        /// Asks for the new count of the tapped category and saves it.
        /// </summary>
        public ICommand EditCountCommand
        {
            get
            {
                return editCountCommand ?? (editCountCommand = new Command(async o =>
                {
                    var item = o as OperationItem;
                    if (item == null)
                        return;
                    // The prompt is titled with the category name, prefilled with the current
                    // count and limited to number input.
                    var result = await DialogService.PromptAsync(item.Name, "确定", "取消", item.Count.ToString(), InputType.Number, "请输入例数");
                    // A null result or a cancel leaves everything unchanged.
                    if (result == null || !result.Ok)
                        return;
                    long count;
                    // The trimmed text must parse as a whole number of 0 or more. " 12 " gives 12,
                    // while "-3", "2.5" or an empty answer show an error toast.
                    if (!long.TryParse((result.Text ?? string.Empty).Trim(), out count) || count < 0)
                    {
                        DialogService.Toast("请输入正确的例数");
                        return;
                    }
                    try
                    {
                        // The server is updated first, and the local count changes only if this
                        // call returns without error.
                        await owner.FollowupService.PutCaseStatisticsHistryAsync(item.DepartCategoryId, count);
                        var index = Items.IndexOf(item);
                        item.Count = (int)count;
                        // Writing the same item back at its index raises a replace on the
                        // collection, so a bound list redraws the row with the new count.
                        if (index >= 0)
                            Items[index] = item;
                        // The sum changed without Items being replaced, so TotalCount has to be
                        // raised by hand.
                        OnPropertyChanged("TotalCount");
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
