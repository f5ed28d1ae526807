/*
 * Two view models: one wraps any object and notifies bindings only when a different object
 * replaces it, and the other reuses the patient-info editing base, setting a template title when
 * built without services.
 */
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System.Diagnostics;

namespace PostOp.Shared.ViewModels
{
    public class HybirdViewModel : BaseViewModel
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _instance = null;

        public HybirdViewModel(object instance) 
        {
            this.Instance = instance;
        }

        public object Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the stored
                // object's Equals, so assigning an equal value raises no notification.
                if (object.Equals(_instance, value)) { return; }
                _instance = value;
                this.OnPropertyChanged("Instance");
            }
        }
    }

    public class SelectFollowupDiagnosisAndOperationViewModel : PatientMoreInfoEditingViewModel
    {
        public SelectFollowupDiagnosisAndOperationViewModel()
            : this(null, null, null, null)
        { 
            // Runs after the chained constructor passes four nulls to the base, so only this
            // parameterless path sets the title.
            this.Title = "随访计划模板";
        }

        public SelectFollowupDiagnosisAndOperationViewModel(IDoctorFollowupService followupService, INavigationService navigationService, IDialogService dialogService, IMessagingService messageService) 
            : base(followupService, navigationService, dialogService, messageService) { }
    }
}
