/*
 * A view model for a "test" screen tied to one patient case and doctor. Init stores the case and
 * doctor and fills a parameter dictionary; this must happen before any load or navigation, since
 * both read the stored case or that dictionary. On the first appearance the list of TestRouteDto
 * entries is fetched from the follow-up service and bound through ViewModelList. Choosing an entry
 * routes to the module it names, passing along the shared parameters.
 */
using PostOp.Shared.Helpers;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Patients
{
    public class MakeTestViewModel : BaseViewModel
    {

        IPatientFollowupService patientFollowupServiceV2;
        private ObservableCollection<TestRouteDto> viewModelList;
        /// <summary>
        /// Resolved from ObjectContainer on first access and cached, so later reads reuse the same
        /// service instance.
        /// </summary>
        public IPatientFollowupService PatientFollowupServiceV2
        {
            get
            {
                if (patientFollowupServiceV2 == null)
                {
                    patientFollowupServiceV2 = ObjectContainer.Resolve<IPatientFollowupService>();
                }
                return patientFollowupServiceV2;
            }
        }
        Case @case;
        Doctor doctor;
        public MakeTestViewModel()
        {
            Title = "测一测";
            ViewModelList = new ObservableCollection<TestRouteDto>();
        }
        public ObservableCollection<TestRouteDto> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value) return;
                viewModelList = value;
                OnPropertyChanged(nameof(ViewModelList));
            }
        }
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            // Both arguments are cast with as: if arg1 is not a Case or arg2 is not a Doctor, the
            // field is null and the following Add lines throw a NullReferenceException.
            @case = arg1 as Case;
            doctor = arg2 as Doctor;
            // Dictionary.Add throws on a key that is already present, so Init can run only once on
            // a given instance.
            @params.Add("caseId", @case.Id);
            @params.Add("doctorId", doctor.Id);
            @params.Add("teamId", @case.TeamId);
            @params.Add("teamPatientId", @case.TeamPatientId);
            @params.Add("teamPatientStatus", @case.Status);
        }
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The flag is cleared only after FirstLoad has finished, so the load runs on the first
            // appearance only.
            if (this.IsFirstAppear)
            {
                await this.FirstLoad();
                this.IsFirstAppear = false;
            }
        }
        
        async Task FirstLoad()
        {
            await this.Refresh();

            this.IsRefreshing = false;
        }
        public virtual async Task Refresh()
        {
            try
            {
                var testList = await PatientFollowupServiceV2.GetTestList((int)@case.Id);//获取测一测列表
                // A new collection replaces the old one instead of being filled in place, so the
                // setter raises one change for the bound list.
                ViewModelList = new ObservableCollection<TestRouteDto>(testList);
            }
            catch (WebServiceException wex)
            {
                DialogService.ShowError(wex.Message);
            }

        }
        public ICommand RefreshCommand
        {
            get
            {
                // Created on first access and cached, so bindings always get the same command
                // instance.
                return refreshCommand ?? (refreshCommand = new Command(async obj =>
                {
                    await this.Refresh();
                    this.IsRefreshing = false;
                }, 1000));
            }
        }
        /// <summary>
        /// Field initializers run before the constructor, so this dictionary already exists when
        /// Init adds to it.
        /// </summary>
        Dictionary<string, object> @params = new Dictionary<string, object>();
        private ICommand refreshCommand;
        private ICommand testCommand;

        public ICommand TestCommand
        {
            get
            {
                return testCommand ?? (testCommand = new Command(async obj =>
                {
                    try
                    {
                        // Any parameter that is not a TestRouteDto is ignored silently.
                        if (obj == null || !(obj is TestRouteDto))
                        {
                            return;
                        }
                        var item = obj as TestRouteDto;
                        // The entry supplies the route type and name, and the shared parameters
                        // carry caseId, doctorId, teamId, teamPatientId and teamPatientStatus to
                        // the target module.
                        await NavigationService.RouteAsync(item.Type, item.RouteName, @params, true);//跳转到模块
                    }
                    catch (Exception ex)
                    {
                        DialogService.ShowError(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
