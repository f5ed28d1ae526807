/*
 * Shows a caller-supplied collection of provinces. Picking one opens CitySelectViewModel for that
 * province. An optional bool passed to Init is stored and forwarded with the pick.
 */
using PostOp.Shared.Models;
using Mirolor.XCore.Mvvm;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using Mirolor.XCore.Services;
using System;

namespace PostOp.Shared.ViewModels
{
		public class ProvinceSelectViewModel : RegionHospitalSelectBaseViewModel<Region>
		{
				private bool selectCity;

				public ProvinceSelectViewModel()
				{
						Title = "所在省份";
				}

				public override void Init<TArg>(TArg arg)
				{
						base.Init<TArg>(arg);

						if (arg is ObservableCollection<Region>) {
								ViewModelList = arg as ObservableCollection<Region>;
						}
				}

				public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
				{
						base.Init<TArg1, TArg2>(arg1, arg2);

						if (arg1 is ObservableCollection<Region>) {
								ViewModelList = arg1 as ObservableCollection<Region>;
						}

						if (arg2 is bool) {
								selectCity = Convert.ToBoolean(arg2);
						}
				}

				protected override async Task ItemSelected(Region item)
				{
						// The selectCity flag tells the city screen whether to broadcast its pick
						// or move on to hospitals. A null item does nothing.
						if (item != null)
								await NavigationService.PushAsync<CitySelectViewModel, Region, bool>(item, selectCity);
				}
		}
}
