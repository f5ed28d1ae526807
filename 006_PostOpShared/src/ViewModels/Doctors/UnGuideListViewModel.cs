using Mirolor.XCore;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// Lists patients not yet sent the guide; this is the list the send command reads selections
	/// from.
	/// </summary>
	public class UnGuideListViewModel:GuideListViewModel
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

	public UnGuideListViewModel ()
	{
	}

	/// <summary>
	/// Sends the guide to the ticked patients; set by the screen that owns the send.
	/// </summary>
	public System.Windows.Input.ICommand SendCommand { get; set; }

	protected override Task<PageableDto<Case>> GetData (int guideId,int pageIdx, int pageSize)
	{
		// Passes the zero-based page index straight to the service.
		return GService.GetUnGuidePatientsAsync(guideId,pageIdx,pageSize);
	}

	}

}
