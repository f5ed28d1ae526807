/*
 * Lets the doctor pick diagnoses and sends them back over the messaging service. Init sets the
 * mode and fills SelectedList from the caller's current value. The first appearing fills
 * ViewModelList with the recommended diagnoses, and SearchCommand replaces it with one page of
 * results. SelectCommand and ConfirmCommand read IsMain each time they run, so the mode Init set
 * decides whether one diagnosis goes out as "Selected" or the whole list as "SelectedList".
 * RemoveCommand edits the list in between.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Picks diagnoses for a case: the main diagnosis (one, opened with the current one) or the
    /// other diagnoses (several, opened with the current list). Offers the recommended diagnoses
    /// and searches by key. The main pick goes back as DiseaseMessage "Selected" (its receiver
    /// returns to itself), the other diagnoses as "SelectedList" before this page closes.
    /// </summary>
    public class DiseaseDataViewModel : BaseViewModel
    {
        /// <summary>
        /// A search returns at most this many diagnoses, because only page 0 is requested and no
        /// later page is ever loaded.
        /// </summary>
        const int PageSize = 20;

        bool isMain;
        string searchKey;
        ObservableCollection<Diagnosis> selectedList = new ObservableCollection<Diagnosis>();
        ObservableCollection<Diagnosis> viewModelList = new ObservableCollection<Diagnosis>();
        ICommand searchCommand;
        ICommand selectCommand;
        ICommand removeCommand;
        ICommand confirmCommand;

        public DiseaseDataViewModel()
        {
            Title = "选择诊断";
        }

        /// <summary>
        /// Resolved again on each read. It is virtual so a subclass can supply a different service.
        /// </summary>
        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        public bool IsMain
        {
            get { return isMain; }
            set
            {
                if (isMain == value)
                    return;
                isMain = value;
                OnPropertyChanged("IsMain");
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

        /// <summary>
        /// The diagnoses picked so far (other diagnoses only).
        /// </summary>
        public ObservableCollection<Diagnosis> SelectedList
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
        /// Recommended diagnoses, or the search results once a key was searched.
        /// </summary>
        public ObservableCollection<Diagnosis> ViewModelList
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
        /// arg1 the current main diagnosis or the current list of other diagnoses, arg2 true for
        /// the main diagnosis.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            // arg2 counts only when it is a bool that is true. Any other type, null or the default
            // leaves IsMain false, so picking other diagnoses is the default mode. The cast goes
            // through object because TArg2 is generic.
            IsMain = arg2 is bool && (bool)(object)arg2;
            Title = IsMain ? "主要诊断" : "其他诊断";
            // A List of Diagnosis is copied into a new collection, so adding or removing here
            // leaves the caller's list unchanged. A single Diagnosis becomes a one-item list. Null
            // or any other type keeps the empty collection.
            var list = arg1 as List<Diagnosis>;
            if (list != null)
                SelectedList = new ObservableCollection<Diagnosis>(list);
            else if (arg1 is Diagnosis)
                SelectedList = new ObservableCollection<Diagnosis> { arg1 as Diagnosis };
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                try
                {
                    // A null answer shows an empty list. Any failure only toasts, and
                    // IsFirstAppear is still cleared, so the load is not tried again when the page
                    // reappears.
                    var list = await TemplateService.GetOffenceDiagnosisAsync();
                    ViewModelList = new ObservableCollection<Diagnosis>(list ?? new List<Diagnosis>());
                }
                catch (Exception ex)
                {
                    DialogService.Toast(ex.Message);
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
                    // A blank or whitespace key does nothing and leaves the current list on
                    // screen.
                    if (string.IsNullOrWhiteSpace(SearchKey))
                        return;
                    try
                    {
                        var dto = await TemplateService.SearchDiagnosisAsync(SearchKey.Trim(), 0, PageSize);
                        // A null answer or a null list empties the results instead of keeping the
                        // previous ones.
                        ViewModelList = new ObservableCollection<Diagnosis>(dto == null || dto.List == null ? new List<Diagnosis>() : dto.List);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// A main diagnosis is sent back at once; another diagnosis joins SelectedList once.
        /// </summary>
        public ICommand SelectCommand
        {
            get
            {
                return selectCommand ?? (selectCommand = new Command(t =>
                {
                    var item = t as Diagnosis;
                    if (item == null)
                        return;
                    if (IsMain)
                    {
                        MessagingService.Send(DiseaseMessage.Instance, "Selected", new List<Diagnosis> { item });
                        return;
                    }
                    // Duplicates are matched by Id, not by reference. A search result with the
                    // same Id as an existing pick is therefore not added a second time.
                    if (!SelectedList.Any(d => d.Id == item.Id))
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
                    var item = t as Diagnosis;
                    // The item bound from the list is removed. An item that is not in the list
                    // leaves the list unchanged.
                    if (item != null)
                        SelectedList.Remove(item);
                }));
            }
        }

        /// <summary>
        /// Sends the other diagnoses picked and closes the page.
        /// </summary>
        public ICommand ConfirmCommand
        {
            get
            {
                return confirmCommand ?? (confirmCommand = new Command(async () =>
                {
                    if (IsMain)
                    {
                        // In main mode only the first pick is sent, and nothing is sent when the
                        // list is empty. The method returns before PopAsync, so this page stays
                        // open.
                        if (SelectedList.Count > 0)
                            MessagingService.Send(DiseaseMessage.Instance, "Selected", SelectedList.Take(1).ToList());
                        return;
                    }
                    // A copied List is sent before the pop, even when it is empty.
                    MessagingService.Send(DiseaseMessage.Instance, "SelectedList", SelectedList.ToList());
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }
    }
}
