/*
 * A view model for editing a doctor's card. Init receives a DoctorCard, a Doctor and a list of
 * ints (MenZData), and keeps a mapped copy of the doctor in DoctorTmp, which is the copy handed to
 * the SubmitGenius page and sent to the server. CompleteCommand does several things in order: it
 * saves MenZData as a comma-joined string, saves DoctorTmp through UpdateECardAsync, copies
 * StartDate and Genius back onto Doctor and DoctorCard, broadcasts a "ClincTimeChanged" message
 * and pops the page. If either service call throws, the loading indicator is hidden, the message
 * is toasted and the page stays open.
 */
using System.Windows.Input;
using AutoMapper;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class MyEcardEditViewModel : BaseViewModel
    {
        /// <summary>
        /// This field is resolved lazily by DoctorBaseService. CompleteCommand reads the field
        /// directly for UpdateECardAsync, which relies on the earlier PutClinicTimeAsync call
        /// through the property having already resolved and stored it.
        /// </summary>
        private IDoctorBaseService doctorBaseService;
        private IDoctorFollowupService dfService;

        protected virtual IDoctorBaseService DoctorBaseService
        {
            get
            {
                if (this.doctorBaseService == null)
                {
                    this.doctorBaseService = Mirolor.XCore.ObjectContainer.Resolve<IDoctorBaseService>();
                }
                return this.doctorBaseService;
            }
        }

        public MyEcardEditViewModel()
        {
            Title = "我的名片";
        }

        protected virtual IDoctorFollowupService DfService
        {
            get
            {
                // This getter does not cache. Unless the private setter has assigned dfService,
                // every read resolves the service from the container again.
                return this.dfService
                       ?? (Mirolor.XCore.ObjectContainer.Resolve<IDoctorFollowupService>());
            }
            private set
            {
                if (this.dfService == value)
                {
                    return;
                }
                this.dfService = value;
                this.OnPropertyChanged("DfService");
            }
        }
        /// <summary>
        /// Arguments are matched by their runtime type. An argument that is null or of another type
        /// is skipped, and the matching property keeps its previous value.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
            base.Init(arg1, arg2, arg3);
            if ((arg1 as DoctorCard) != null)
            {
                this.DoctorCard = arg1 as DoctorCard;
                // StartDate is taken from the card once, here. CompleteCommand later copies
                // StartDate from DoctorTmp, not from this property.
                this.StartDate = this.DoctorCard.StartDate;
            }
            if ((arg2 as Doctor) != null)
            {
                this.Doctor = arg2 as Doctor;
                // AutoMapper builds a new Doctor from the original. Edits sent to the genius page
                // therefore change DoctorTmp, and Doctor keeps its old values until
                // CompleteCommand copies StartDate and Genius back.
                DoctorTmp = Mapper.Map<Doctor, Doctor>(this.Doctor);
            }
            if ((arg3 as System.Collections.Generic.List<int>) != null)
            {
                this.MenZData = arg3 as System.Collections.Generic.List<int>;
            }
        }

        private DoctorCard doctorCard;

        public DoctorCard DoctorCard
        {
            get
            {
                return this.doctorCard;
            }
            set
            {
                if (doctorCard == value)
                {
                    return;
                }
                doctorCard = value;
                OnPropertyChanged("DoctorCard");
            }
        }
        private Doctor doctor;
        public Doctor Doctor
        {
            get
            {
                return this.doctor;
            }
            set
            {
                if (doctor == value)
                {
                    return;
                }
                doctor = value;
                OnPropertyChanged("Doctor");
            }
        }

        private System.DateTime? startDate;

        public System.DateTime? StartDate
        {
            get
            {
                return this.startDate;
            }
            set
            {
                if (this.startDate == value)
                {
                    return;
                }
                this.startDate = value;
                this.OnPropertyChanged("StartDate");
            }
        }
        private System.Collections.Generic.List<int> menZData;

        public System.Collections.Generic.List<int> MenZData
        {
            get { return this.menZData; }
            set
            {
                if (this.menZData == value)
                {
                    return;
                }
                this.menZData = value;
                this.OnPropertyChanged("MenZData");
            }
        }

        private ICommand navigateToHistoryDataCommand;

        public ICommand NavigateToHistoryDataCommand
        {
            get
            {
                // The command is created on first read and reused afterwards, so bindings always
                // get the same instance.
                return navigateToHistoryDataCommand ??
                       (navigateToHistoryDataCommand =
                           new Command(async () =>
                           {
                               await
                                   NavigationService.PushAsync<OperationHistoryViewModel, DoctorCard>(DoctorCard, true);
                           }));
            }
        }


        private ICommand navigateToPersonalInfoCommand;

        public ICommand NavigateToPersonalInfoCommand
        {
            get
            {
                return navigateToPersonalInfoCommand ??
                       (navigateToPersonalInfoCommand =
                           new Command(async () =>
                           {
                               await NavigationService.PushAsync<PersonalInfoViewModel, Doctor>(Doctor, true);
                           }));
            }
        }

        private ICommand navigateToGeniusCommand;

        public ICommand NavigateToGeniusCommand
        {
            get
            {
                return navigateToGeniusCommand ??
                       (navigateToGeniusCommand =
                           new Command(() =>
                           {
                               // DoctorTmp is passed here rather than Doctor, so the genius editor
                               // works on the copy that CompleteCommand later uploads.
                               NavigationService.PushAsync<SubmitGeniusViewModel, Doctor>(DoctorTmp, true);
                           }));
            }
        }

        private ICommand completeCommand;

        public ICommand CompleteCommand
        {
            get
            {
                return completeCommand ??
                       (completeCommand =
                           new Command(async () =>
                           {
                               // add clinic  time data 
                               try
                               {
                                   DialogService.ShowLoading();

                                   // For example, MenZData [1, 3, 5] becomes "1,3,5", and an empty
                                   // list becomes an empty string. If MenZData is null,
                                   // string.Join throws, and the catch block toasts the error.
                                   var menziStr = string.Join(",", MenZData);
                                   await DoctorBaseService.PutClinicTimeAsync(menziStr);

                                   // This call runs only after the clinic time has been saved. If
                                   // it fails, the clinic time stays saved while the card and
                                   // Doctor are left unchanged.
                                   await doctorBaseService.UpdateECardAsync(true, DoctorTmp);
                                   // Only StartDate and Genius are copied back to the originals.
                                   // Any other field changed on DoctorTmp stays on the copy.
                                   Doctor.StartDate = DoctorTmp.StartDate;
                                   DoctorCard.StartDate = DoctorTmp.StartDate;
                                   Doctor.Genius = DoctorTmp.Genius;

                                   DialogService.HideLoading();
                                   // The message is sent after the server calls succeed and before
                                   // the page is popped, so listeners can reload the clinic time.
                                   MessagingService.Send(ClincTimeMessage.Instance, "ClincTimeChanged");
                                   await NavigationService.PopAsync(true);
                               }
                               catch (System.Exception e)
                               {
                                   // On failure the loading indicator is hidden first, so it does
                                   // not stay on screen over the toast.
                                   DialogService.HideLoading();
                                   DialogService.Toast(e.Message);
                               }
                           }));
            }
        } 

        private Doctor doctorTmp;
        public Doctor DoctorTmp
        {
            get
            {
                return doctorTmp;
            }
            set
            {
                if (doctorTmp == value)
                {
                    return;
                }
                doctorTmp = value;
                // The change is raised for NavigateToGeniusCommand as well as DoctorTmp, so
                // bindings on the command are refreshed whenever the copy is replaced.
                OnPropertyChanged("NavigateToGeniusCommand");
                OnPropertyChanged("DoctorTmp");
            }
        }
    }
}
