/*
 * View model for the special case list. It reuses CaseListViewModel, sets its own title, takes an
 * optional PatientsStatistics as the current tag, and refreshes the all and today counts from the
 * follow-up service.
 */
using System;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;

namespace PostOp.Shared.ViewModels
{
    public class SpecialCaseListViewModel : CaseListViewModel
    {

        public SpecialCaseListViewModel()
            : base()
        {
            this.Title = "特殊病例";
        }

        public override void Init<TArg1, TArg2, TArg3, TArg4>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            // Only the first three arguments go to the base Init. arg4 becomes CurrentTag only
            // when it is a PatientsStatistics, otherwise CurrentTag stays as it was.
            base.Init<TArg1, TArg2, TArg3>(arg1, arg2, arg3);
            if (arg4 is PatientsStatistics)
            {
                this.CurrentTag = arg4 as PatientsStatistics;
            }
        }

        protected override async Task GetTotalAndToadyStatistics()
        {
            var result = await this.FollowupServiceV2.GetTotalAndToadyStatisticsAsync(0, this.AttendanceStatus, this.IsFollowup, string.Empty, string.Empty, string.Empty, "1");

            // A null result, or a missing "all" or "toDay" key, leaves the matching count
            // unchanged.
            if (result != null)
            {
                if (result.ContainsKey("all"))
                    this.AllCaseCount = result["all"];

                if (result.ContainsKey("toDay"))
                    this.TodayCaseCount = result["toDay"];
            }
        }
    }
}
