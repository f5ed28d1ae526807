/*
 * Loads and lists the hospitals of a Region. When the app type is 0, it broadcasts the picked
 * hospital as "HospitalSelected". For any other app type it opens that hospital's doctor list.
 * CreateCommand opens the hospital editor, seeded with the current Region and search text.
 */
using System.Windows.Input;
using PostOp.Shared.Models;
using Mirolor.XCore.Mvvm;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using System;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Shared.ViewModels
{
		public class HospitalSelectViewModel : RegionHospitalSelectBaseViewModel<Hospital>
		{
				private IContextService contextService;
				bool leafItemSelected = false;
				bool IsInitialized;
				ICommand createCommand;

				public HospitalSelectViewModel()
				{
						Title = "选择医院";
				}

				/// <summary>
				/// The setter is private. Until a value is stored, every get resolves
				/// IContextService from ObjectContainer afresh.
				/// </summary>
				protected virtual IContextService ContextService {
						get {
								if (contextService != null)
										return contextService;
				   
								return ObjectContainer.Resolve<IContextService>();
						}

						private set {
								if (contextService == value)
										return;
								contextService = value;
								OnPropertyChanged();
						}
				}

				public override void Init<TArg>(TArg arg)
				{
						base.Init<TArg>(arg);
						if (arg is Region)
								Region = arg as Region;
						IsInitialized = true;
				}

				public override async Task Refresh()
				{
						// Refresh does nothing until Init has run, so an early call never loads
						// with an unset Region.
						if (IsInitialized) {
								try {
										ViewModelList = await BaseDataHelper.LoadHospitalList(Region);
								} catch (WebServiceException e) {
										DialogService.ShowError(e.Message);
								}

						}
				}

				readonly object lockObj = new object();

				protected override async Task ItemSelected(Hospital item)
				{
						if (item != null) {
								// AppType 0 ends the flow with a broadcast. Every other value
								// continues to the doctor list without awaiting the navigation.
								if (ContextService.AppType == 0) {
										MessagingService.Send(BaseDataMessage.Instance, "HospitalSelected", item);
										return;
								}
								NavigationService.PushAsync<HospitalDoctorListViewModel, Hospital>(item);
						}
				}

				public ICommand CreateCommand {
						get {
								return createCommand ?? (createCommand = new Command(async () => {
										await NavigationService.PushAsync<HospitalViewModel, Region, string>(Region, this.SearchText);
								}));
						}
				}
		}
}
