/*
 * Runs a hospital search for the page opened from the region list. SearchCommand sets IsBusy,
 * awaits Search and then clears IsBusy. Search asks the doctor service for hospitals that match
 * the inherited Region code and SearchText, then replaces the inherited list with the result. A
 * WebServiceException is shown as an error dialog instead of propagating. The empty
 * OnViewAppearing and Refresh overrides mean nothing loads until the user searches.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels
{
    public class HospitalSearchViewModel : HospitalSelectViewModel
    {
        private IDoctorBaseService doctorBaseService;

        public HospitalSearchViewModel() : base()
        {
            this.Title = "搜索";
            // IsSearched stays false until a search returns, which separates "not searched yet"
            // from an empty result.
            this.IsSearched = false;
        }

        private ICommand searchCommand;
        private ICommand cancelCommand;

        protected virtual IDoctorBaseService DoctorBaseService
        {
            get
            {
                // When no service has been assigned, the container is asked again on every access;
                // the resolved instance is not stored in the field.
                return doctorBaseService ?? ObjectContainer.Resolve<IDoctorBaseService>();
            }
            private set
            {
                if (doctorBaseService == value)
                {
                    return;
                }
                doctorBaseService = value;
                this.OnPropertyChanged("DoctorBaseService");
            }
        }

        /// <summary>
        /// Left empty and does not call base, so the inherited first-appearance load does not run
        /// for this page.
        /// </summary>
        public override async void OnViewAppearing()
        {
        }

        public override async Task Refresh()
        {
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new BaseViewModel.Command(async obj =>
                {
                    // Search handles WebServiceException itself, so that failure still reaches the
                    // line that clears IsBusy.
                    IsBusy = true;
                    await Search(obj);
                    IsBusy = false;
                }, 1000));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new BaseViewModel.Command(t => {
                    this.NavigationService.PopAsync(true);
                }, 1000));
            }
        }

        protected async Task Search(object para)
        {
            try
            {
                // A missing Region searches with an empty code. For example, Region null and
                // SearchText "x" gives SearchHospitalsAsync("", "x").
                var list = await this.DoctorBaseService.SearchHospitalsAsync(
                    this.Region == null ? string.Empty : this.Region.Code, this.SearchText);

                this.IsSearched = true;
                // A new collection is assigned instead of filling the old one, so the
                // ViewModelList setter raises one change notification for the whole result.
                this.ViewModelList = new ObservableCollection<Hospital>(list);
                this.IsFirstAppear = false;
            }
            catch (WebServiceException ex)
            {
                this.DialogService.ShowError(ex.Message, 3);
            }
        }

        private bool isSearched;
        public bool IsSearched
        {
            get
            {
                return isSearched;
            }
            set
            {
                if (isSearched == value)
                {
                    return;
                }

                isSearched = value;
                this.OnPropertyChanged("IsSearched");
            }
        }
    }
}
