/*
 * Lets the doctor pick the operations of a case. Init copies the picks made so far and takes the
 * main diagnosis. The first appearance fills ViewModelList with the operations recommended for
 * that diagnosis, and SearchCommand replaces that list with the first page of search hits.
 * SelectCommand and RemoveCommand edit SelectedList. ConfirmCommand sends the picks as a plain
 * list in DiseaseMessage "SelectedOperationList" and then closes the page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Picks the treatments (operations) of a case, opened with the current list and the main
    /// diagnosis: offers the operations recommended for that diagnosis and searches by key. The
    /// picks go back as DiseaseMessage "SelectedOperationList" before this page closes.
    /// </summary>
    public class OperationDataViewModel : BaseViewModel
    {
        /// <summary>
        /// Only the first page of this size is fetched, and the search here never asks for a later
        /// page.
        /// </summary>
        const int PageSize = 20;

        Diagnosis diagnosis;
        string searchKey;
        /// <summary>
        /// Starts empty, so SelectCommand and ConfirmCommand work even when Init was given no list.
        /// </summary>
        ObservableCollection<Operation> selectedList = new ObservableCollection<Operation>();
        ObservableCollection<Operation> viewModelList = new ObservableCollection<Operation>();
        ICommand searchCommand;
        ICommand selectCommand;
        ICommand removeCommand;
        ICommand confirmCommand;

        public OperationDataViewModel()
        {
            Title = "治疗方式";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        public Diagnosis Diagnosis
        {
            get { return diagnosis; }
            set
            {
                if (diagnosis == value)
                    return;
                diagnosis = value;
                OnPropertyChanged("Diagnosis");
            }
        }

        public string SearchKey
        {
            get { return searchKey; }
            set
            {
                if (string.Equals(searchKey, value, StringComparison.Ordinal))
                    return;
                searchKey = value;
                OnPropertyChanged("SearchKey");
            }
        }

        public ObservableCollection<Operation> SelectedList
        {
            get { return selectedList; }
            set
            {
                if (selectedList == value)
                    return;
                selectedList = value;
                OnPropertyChanged("SelectedList");
            }
        }

        /// <summary>
        /// Recommended operations, or the search results once a key was searched.
        /// </summary>
        public ObservableCollection<Operation> ViewModelList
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

        /// <summary>
        /// arg1 the operations picked so far, arg3 the main diagnosis the recommendations follow.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
            base.Init(arg1, arg2, arg3);
            // The caller's list is copied into a new collection, so picks and removals made here
            // leave it untouched. A missing arg1, or one of another type, keeps the empty list.
            var list = arg1 as List<Operation>;
            if (list != null)
                SelectedList = new ObservableCollection<Operation>(list);
            // An arg3 that is not a Diagnosis leaves Diagnosis null, and then no recommendations
            // are loaded.
            Diagnosis = arg3 as Diagnosis;
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // Without a diagnosis the list stays empty until a search is run. IsFirstAppear is
                // cleared in every case, even after a failed load, so the recommendations are
                // never retried on later appearances.
                if (Diagnosis != null)
                {
                    try
                    {
                        var list = await TemplateService.GetOffenceOperationAsync(Diagnosis.Id);
                        ViewModelList = new ObservableCollection<Operation>(list ?? new List<Operation>());
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }
                IsFirstAppear = false;
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async () =>
                {
                    if (string.IsNullOrWhiteSpace(SearchKey))
                        return;
                    try
                    {
                        // The key is trimmed and page 0 of PageSize hits is requested. A null
                        // result or a null list shows as an empty list instead of keeping the old
                        // one.
                        var dto = await TemplateService.SearchOperationAsync(SearchKey.Trim(), 0, PageSize);
                        ViewModelList = new ObservableCollection<Operation>(dto == null || dto.List == null ? new List<Operation>() : dto.List);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand SelectCommand
        {
            get
            {
                return selectCommand ?? (selectCommand = new Command(t =>
                {
                    var item = t as Operation;
                    // Duplicates are matched by Id, so an operation that appears both in the
                    // recommendations and in a search is added only once.
                    if (item != null && !SelectedList.Any(o => o.Id == item.Id))
                        SelectedList.Add(item);
                }, 500));
            }
        }

        public ICommand RemoveCommand
        {
            get
            {
                return removeCommand ?? (removeCommand = new Command(t =>
                {
                    var item = t as Operation;
                    // Removal uses the collection's own equality on the object passed in, not the
                    // Id match that SelectCommand uses.
                    if (item != null)
                        SelectedList.Remove(item);
                }));
            }
        }

        public ICommand ConfirmCommand
        {
            get
            {
                return confirmCommand ?? (confirmCommand = new Command(async () =>
                {
                    // An empty selection is refused with an alert, and nothing is sent.
                    if (SelectedList.Count == 0)
                    {
                        DialogService.Alert("请至少选择一项", "错误", "确定");
                        return;
                    }
                    // ToList gives receivers a snapshot of the picks. The message is sent before
                    // the page is popped.
                    MessagingService.Send(DiseaseMessage.Instance, "SelectedOperationList", SelectedList.ToList());
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }
    }
}
