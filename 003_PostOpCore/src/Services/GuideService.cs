/*
 * Forwards guide operations to the shared WebService.Instance: listing the patients who have or
 * have not been sent a guide, listing guides, recording feedback and view counts, and sending
 * guides to cases. Each method returns the matching WebService task unchanged, and the class keeps
 * no state.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.Models;

namespace PostOp.Core.Services
{
    public partial class GuideService : IGuideService
    {
        public GuideService()
        {
        }

        public Task<PageableDto<Case>> GetUnGuidePatientsAsync(int guideId, int pageNum, int pageSize)
        {
            return WebService.Instance.GetUnGuidePatients(guideId, pageNum, pageSize);
        }

        public Task<PageableDto<Case>> GetGuidedPatientsAsync(int guideId, int pageNum, int pageSize)
        {
            return WebService.Instance.GetGuidedPatients(guideId, pageNum, pageSize);
        }

        public Task<PageableDto<PreOpEduArticle>> GetGuidesAsync(int pageNum, int pageSize)
        {
            return WebService.Instance.GetGuides(pageNum, pageSize);
        }

        public Task<string> AddFeedbackAsync(int guideId, string feedback)
        {
            return WebService.Instance.AddFeedback(guideId, feedback);
        }

         /// <summary>
         /// guideIds and caseIds are each one string and are forwarded as given, without parsing.
         /// </summary>
         public Task<string> SendGuidesAsync(string guideIds, string caseIds)
        {
            return WebService.Instance.SendGuides(guideIds, caseIds);
        }

        public Task<string> AddViewCountAsync(int guideId)
        {
            return WebService.Instance.AddViewCount(guideId);
        }

        public Task<PageableDto<Guide>> GetDoctorGuideAsync(int pageNum, int pageSize)
        {
            // Forwards to WebService's GetGuidedDoctor, whose name differs from this method's
            // name.
            return WebService.Instance.GetGuidedDoctor(pageNum, pageSize);
        }
    }
}
