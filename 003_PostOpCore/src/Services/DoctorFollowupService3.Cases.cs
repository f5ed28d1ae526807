/*
 * Every call here is one GET against a relative case path: CreateRequest gets the path, Method.Get
 * and any "name=value" query strings, and ExecuteWithToken's task is handed back untouched.
 * Statistics come back as plain lists; applications and case lists come back as PageableDto pages
 * chosen by pageNumber and pageSize.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	/// <summary>
	/// The case statistics and case lists by status, disease, operation, date, group and team.
	/// </summary>
	public partial class DoctorFollowupService3
	{
		/// <summary>
		/// 获取病种统计
		/// </summary>
		public Task<List<PatientsStatistics>> GetDiseasesStatisticsAsync()
		{
			// No parameters: disease, operation and post-operation-date statistics differ only in
			// their path.
			var request = CreateRequest("/case/statistic/disease", Method.Get);
			return ExecuteWithToken<List<PatientsStatistics>>(request);
		}

		/// <summary>
		/// 获取手术统计
		/// </summary>
		public Task<List<PatientsStatistics>> GetOperationsStatisticsAsync()
		{
			var request = CreateRequest("/case/statistic/operation", Method.Get);
			return ExecuteWithToken<List<PatientsStatistics>>(request);
		}

		/// <summary>
		/// 获取术后时间统计
		/// </summary>
		public Task<List<PatientsStatistics>> GetPostOpDatesStatisticsAsync()
		{
			var request = CreateRequest("/case/statistic/postOpDate", Method.Get);
			return ExecuteWithToken<List<PatientsStatistics>>(request);
		}

		/// <summary>
		/// 获取申请加入的病例
		/// </summary>
		public Task<PageableDto<PatientApply>> GetPatientApplyAsync(int pageNumber, int pageSize)
		{
			// Returns PatientApply items rather than Case, unlike every other list call in this
			// part.
			var request = CreateRequest("/case/apply/list", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<PatientApply>>(request);
		}

		/// <summary>
		/// 根据Disease搜索case
		/// </summary>
		public Task<PageableDto<Case>> GetCasesByDiseaseAsync(string diseaseName, int pageNumber, int pageSize)
		{
			// diseaseName is appended unchanged; a null name yields "diseaseName=" because string
			// concatenation treats null as empty.
			var request = CreateRequest("/case/list/disease", Method.Get, "diseaseName=" + diseaseName, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 根据Operation搜索case
		/// </summary>
		public Task<PageableDto<Case>> GetCasesByOperationAsync(string operationName, int pageNumber, int pageSize)
		{
			// operationName follows the same rule as diseaseName above.
			var request = CreateRequest("/case/list/operation", Method.Get, "operationName=" + operationName, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 根据手术时间搜索case
		/// </summary>
		public Task<PageableDto<Case>> GetCasesByPostOpDateAsync(string postOpDate, int pageNumber, int pageSize)
		{
			// The date stays a string the caller formats; whatever text is given, say "abc", is
			// sent as "postOpDate=abc" without any parsing.
			var request = CreateRequest("/case/list/postOpDate", Method.Get, "postOpDate=" + postOpDate, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 获取未随访的病例
		/// </summary>
		public Task<PageableDto<Case>> GetCasesUnFollowedAsync(int pageNumber, int pageSize)
		{
			// Paging values are sent as given, e.g. pageNumber 1 and pageSize 10 become
			// "pageNumber=1" and "pageSize=10"; nothing checks for zero or negative numbers.
			var request = CreateRequest("/case/list/unFollowed", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 获取未开始的病例
		/// </summary>
		public Task<PageableDto<Case>> GetCasesUnStartedAsync(int pageNumber, int pageSize)
		{
			var request = CreateRequest("/case/list/unStarted", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 获取进行中的病例
		/// </summary>
		public Task<PageableDto<Case>> GetCasesInProgressAsync(int pageNumber, int pageSize)
		{
			// The status lists for unFollowed, unStarted, inProgress and terminated share one
			// pattern and take only paging.
			var request = CreateRequest("/case/list/inProgress", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 获取终止的病例
		/// </summary>
		public Task<PageableDto<Case>> GetCasesTerminatedAsync(int pageNumber, int pageSize)
		{
			// Terminated cases get their own path rather than a status parameter.
			var request = CreateRequest("/case/list/terminated", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 按治疗组获取病例列表
		/// </summary>
		public Task<PageableDto<Case>> GetCasesByGroupAsync(int teamGroupId, int pageNumber, int pageSize)
		{
			// teamGroupId is an int filter on its own path, separate from the teamId filter below.
			var request = CreateRequest("/case/list/group", Method.Get, "teamGroupId=" + teamGroupId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}

		/// <summary>
		/// 按团队获取病例列表
		/// </summary>
		public Task<PageableDto<Case>> GetCasesByTeamAsync(int teamId, int pageNumber, int pageSize)
		{
			// teamId is an int here, while DoctorChatService and DoctorTeamService take team ids
			// as long.
			var request = CreateRequest("/case/list/team", Method.Get, "teamId=" + teamId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Case>>(request);
		}
	}
}
