/*
 * Lists the child regions of one parent Region for choosing a county or city. Init takes the
 * parent, optionally with a bool flag. When the flag is true, a picked child is broadcast as
 * "RegionSelected". Otherwise the hospital list for that child is opened.
 */
using PostOp.Shared.Models;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;
using Mirolor.XCore.Services;
using System;
using System.Threading.Tasks;
using Mirolor.XCore;

namespace PostOp.Shared.ViewModels
{
		public class CitySelectViewModel : RegionHospitalSelectBaseViewModel<Region>
		{
				private bool selectCity = false;
				public CitySelectViewModel()
				{
						Title = "所在县市";
				}

				public override void Init<TArg>(TArg arg)
				{
						base.Init<TArg>(arg);
						if (arg is Region)
								Region = arg as Region;
				}

				public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
				{		
						base.Init<TArg1, TArg2>(arg1, arg2);
						if (arg1 is Region)
								Region = arg1 as Region;

						if (arg2 is bool) {
								selectCity = Convert.ToBoolean(arg2);
						}
				}

				public override async Task Refresh()
				{
						// A null Region sets the list to null instead of throwing.
						ViewModelList = Region == null ? null : Region.Children;
				}

				protected override async Task ItemSelected(Region item)
				{
						if (item != null) {
								if (selectCity) {
										MessagingService.Send(BaseDataMessage.Instance, "RegionSelected", item);
										return;
								}
								await NavigationService.PushAsync<HospitalSelectViewModel, Region>(item);
						}
				}
		}
}
