/*
 * Supplies the base list's pages from IGuideService.GetGuidedPatientsAsync, passing the guide id,
 * page index and page size unchanged; the service is resolved from ObjectContainer on each access
 * while its field is null.
 */
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore;
using PostOp.Shared.Services;
using System.Runtime.CompilerServices;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class GuidedListViewModel:GuideListViewModel
	{
	//提供查询功能
	protected virtual IGuideService GService
	{
		get { return gService ?? ObjectContainer.Resolve<IGuideService>(); }
		private set
		{
			if (gService == value)
				return;
			gService = value;
			OnPropertyChanged();
		}
	}
	IGuideService gService = null;

	public GuidedListViewModel ()
		{
		}
	protected override Task<PageableDto<Case>> GetData (int guideId,int pageIdx,int pageSize)
	{
		return GService.GetGuidedPatientsAsync(guideId,pageIdx,pageSize);
	}
	}
}
