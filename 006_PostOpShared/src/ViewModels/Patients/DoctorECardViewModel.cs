/*
 * DoctorECardViewModel shows one doctor's card and the pennants that doctor has received, looked
 * up by the id given to Init. On the first appearance it loads the card, clears the list and loads
 * the first page of pennants. LoadMoreCommand then adds further pages through the same loader,
 * which advances pageIdx and sets CanLoadMoreData. Load errors are shown as toasts, and the page
 * keeps whatever had loaded.
 */
using System;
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
    /// A doctor's e-card as the patient sees it: the card (photo, title, hospital, department,
    /// the card's link) and the pennants the doctor was given, newest first, page by page.
    /// Opened with the doctor's id.
    /// </summary>
    public class DoctorECardViewModel : BaseViewModel
    {
        const int PageSize = 20;

        IPatientTeamService ptService;
        protected virtual IPatientTeamService PtService
        {
            get { return ptService ?? (ptService = ObjectContainer.Resolve<IPatientTeamService>()); }
        }

        /// <summary>
        /// Set only by Init; every service call here uses it.
        /// </summary>
        int doctorId;
        /// <summary>
        /// Index of the next page to request, counted from 0. It moves forward only after a page
        /// has been added.
        /// </summary>
        int pageIdx;
        DoctorCard doctorCard;
        int pennantCount;
        ICommand loadMoreCommand;
        ICommand experienceCommand;

        public DoctorECardViewModel()
        {
            Title = "电子名片";
            Pennants = new ObservableCollection<DoctorFlag>();
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Convert.ToInt32 accepts the id as an int or a numeric string.
            doctorId = Convert.ToInt32(arg);
        }

        public DoctorCard DoctorCard
        {
            get { return doctorCard; }
            set
            {
                if (doctorCard == value)
                    return;
                doctorCard = value;
                OnPropertyChanged("DoctorCard");
            }
        }

        public ObservableCollection<DoctorFlag> Pennants { get; private set; }

        /// <summary>
        /// How many pennants the doctor was given in all.
        /// </summary>
        public int PennantCount
        {
            get { return pennantCount; }
            set
            {
                if (pennantCount == value)
                    return;
                pennantCount = value;
                OnPropertyChanged("PennantCount");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The loading runs once. IsFirstAppear is cleared even when a call fails, so a failed
            // first load is not retried on the next appearance.
            if (!IsFirstAppear)
                return;
            try
            {
                DoctorCard = await PtService.GetDoctorCardAsync(doctorId.ToString());
                // The index and list are reset just before page 0, so the first page always starts
                // from an empty list.
                pageIdx = 0;
                Pennants.Clear();
                await LoadPennantsAsync();
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
            IsFirstAppear = false;
        }

        /// <summary>
        /// Adds the next page of pennants; the last page turns CanLoadMoreData off.
        /// </summary>
        async Task LoadPennantsAsync()
        {
            var page = await PtService.GetPennantsAsync(doctorId, pageIdx, PageSize);
            // PennantCount is the total across all pages, from the server, and not the number of
            // items loaded so far.
            PennantCount = page.TotalElements;
            foreach (var pennant in page.List)
                Pennants.Add(pennant);
            pageIdx++;
            // For example, with TotalPages 2: after page 0, pageIdx is 1 and 1 < 2, so more can
            // load; after page 1, pageIdx is 2 and 2 < 2, so loading stops.
            CanLoadMoreData = pageIdx < page.TotalPages;
        }

        public ICommand LoadMoreCommand
        {
            get
            {
                return loadMoreCommand ?? (loadMoreCommand = new Command(async () =>
                {
                    // Skips the request when the last page is already loaded or a load is still
                    // running.
                    if (!CanLoadMoreData || IsLoadingMoreData)
                        return;
                    IsLoadingMoreData = true;
                    try
                    {
                        await LoadPennantsAsync();
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                    // The busy flag is cleared after the catch, so a failed load does not block
                    // later tries.
                    IsLoadingMoreData = false;
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the doctor's experience: the diseases and operations the doctor treats most.
        /// </summary>
        public ICommand ExperienceCommand
        {
            get
            {
                return experienceCommand ?? (experienceCommand = new Command(async () =>
                {
                    // Pushes DoctorExperienceViewModel with the same doctor id.
                    await NavigationService.PushAsync<DoctorExperienceViewModel, int>(doctorId);
                }, 1000));
            }
        }
    }
}
