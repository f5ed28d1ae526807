using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's patient education: the articles the doctor has sent, paged; one opens the
    /// patients it was (not) sent to, and the pre-operation education articles are there to send.
    /// </summary>
    public class GuideViewModel : PagedListViewModel<Guide>
    {
        protected virtual IGuideService GuideService
        {
            get { return ObjectContainer.Resolve<IGuideService>(); }
        }

        ICommand guideTappedCommand;
        ICommand preopeducationCommand;

        public GuideViewModel()
        {
            Title = "患者教育";
        }

        protected override Task<PageableDto<Guide>> GetPageAsync(int page, int pageSize)
        {
            return GuideService.GetDoctorGuideAsync(page, pageSize);
        }

        /// <summary>
        /// Loads on every appearing, so an article just sent is listed on return.
        /// </summary>
        public override async void OnViewAppearing()
        {
            IsFirstAppear = false;
            base.OnViewAppearing();
            await LoadAsync(true);
        }

        public ICommand GuideTappedCommand
        {
            get
            {
                return guideTappedCommand ?? (guideTappedCommand = new Command(async obj =>
                {
                    var guide = obj as Guide;
                    if (guide != null)
                        await NavigationService.PushAsync<PreopeduPatientSelectViewModel, Guide>(guide);
                }, 1000));
            }
        }

        public ICommand PreopeducationCommand
        {
            get
            {
                return preopeducationCommand ?? (preopeducationCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<PreopeducationListViewModel>();
                }, 1000));
            }
        }
    }
}
