/*
 * Each method turns one follow-up action into a request with CreateRequest and returns the task
 * from ExecuteWithToken, so callers await typed results: the case, its plan and recovery
 * templates, task details, questionnaires and search pages. The feedback saves do the most work.
 * Their query values carry the ids and the comment, a date goes out as year-month-day or stays
 * empty, the caller's finished content becomes the body, and any picture paths ride along as
 * files. AddFollowup is the one call that serializes its own object, using JsonConvert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	/// <summary>
	/// The rest of the patient follow-up calls: case and plan details, task feedback, recovery
	/// plans, questionnaires and diagnosis/operation search, under the same "/services/pt/fup/".
	/// </summary>
	public partial class PatientFollowupService3
	{
		public Task<Case> GetFollowupCaseAsync(long caseId)
		{
			var request = CreateRequest("case", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<Case>(request);
		}

		public Task<FollowupTemplate> RecoveryDetail(long caseId)
		{
			var request = CreateRequest("plan/specific", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<FollowupTemplate>(request);
		}

		/// <summary>
		/// The feedback text goes as the JSON body; the pictures as files of the same request.
		/// </summary>
		public Task<SaveFeedbackResult> SaveTaskAsync(long taskId, string comment, DateTime? exactDate,
			string feedbackContent, string[] path = null)
		{
			// exactDate is optional: when it has a value it is written as yyyy-MM-dd, and
			// otherwise the parameter still goes out with an empty value, 'exactDate='.
			var request = CreateRequest("task/feedback", Method.Post, "taskId=" + taskId, "comment=" + comment,
				"exactDate=" + (exactDate.HasValue ? string.Format("{0:yyyy-MM-dd}", exactDate.Value) : string.Empty));
			// feedbackContent is used as finished text, and nothing here serializes it, so the
			// caller must pass it in the form the server reads.
			request.Body = feedbackContent;
			// path defaults to null, so a save with no pictures skips the file loop.
			if (path != null)
			{
				foreach (var file in path)
				{
					request.Files.Add(file);
				}
			}
			// 170 is the second argument on every call in this class that can carry files.
			return ExecuteWithToken<SaveFeedbackResult>(request, 170);
		}

		public Task<SaveFeedbackResult> SaveCustomTaskAsync(long caseId, string category, string itemName, string comment, DateTime? exactDate,
			string feedbackContent, string[] path = null)
		{
			// Takes caseId, category and itemName where SaveTaskAsync takes a taskId; the date,
			// body and file handling is the same.
			var request = CreateRequest("task/custom/feedback", Method.Post, "caseId=" + caseId, "category=" + category, "itemName=" + itemName,
				"comment=" + comment, "exactDate=" + (exactDate.HasValue ? string.Format("{0:yyyy-MM-dd}", exactDate.Value) : string.Empty));
			request.Body = feedbackContent;
			if (path != null)
			{
				foreach (var file in path)
				{
					request.Files.Add(file);
				}
			}
			return ExecuteWithToken<SaveFeedbackResult>(request, 170);
		}

		public Task<string> AddFeedbackAsync(long taskId, string comment, string[] path)
		{
			// Unlike the saves, this sends no body, only the comment and the files. path has no
			// default here, but a null value is still allowed.
			var request = CreateRequest("task/comment", Method.Post, "taskId=" + taskId, "comment=" + comment);
			if (path != null)
			{
				foreach (var file in path)
				{
					request.Files.Add(file);
				}
			}
			return ExecuteWithToken<string>(request, 170);
		}

		public Task<FollowupTaskDetail> GetTaskDetailAsync(long taskId)
		{
			var request = CreateRequest("task/detail", Method.Get, "taskId=" + taskId);
			return ExecuteWithToken<FollowupTaskDetail>(request);
		}

		public Task<string> DeleteTaskAsync(long taskId)
		{
			// Uses the DELETE verb, with the id as a query value rather than a path segment.
			var request = CreateRequest("task", Method.Delete, "taskId=" + taskId);
			return ExecuteWithToken<string>(request);
		}

		public Task<string> TerminateSpecificPlan(long caseId, string comment)
		{
			// A POST that picks the plan by caseId alone and sends the reason in comment.
			var request = CreateRequest("plan/terminate", Method.Post, "caseId=" + caseId, "comment=" + comment);
			return ExecuteWithToken<string>(request);
		}

		public Task<List<RecoverPlan>> GetRecoveryPlans()
		{
			var request = CreateRequest("recoveryPlans", Method.Get);
			return ExecuteWithToken<List<RecoverPlan>>(request);
		}

		public Task<PatientTemplate> GetRecoveryPlanDetail(long caseId)
		{
			var request = CreateRequest("recoveryPlan", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<PatientTemplate>(request);
		}

		public Task<PatientFollowupTask> GetPeriodTasksAsync(int caseId, string period = "")
		{
			// period defaults to empty, so 'period=' goes out with no value when the caller leaves
			// it out.
			var request = CreateRequest("task/period", Method.Get, "caseId=" + caseId, "period=" + period);
			return ExecuteWithToken<PatientFollowupTask>(request);
		}

		/// <summary>
		/// The new case travels as the JSON body.
		/// </summary>
		public Task<string> AddFollowup(Case @case)
		{
			var request = CreateRequest("case", Method.Post);
			// Json.NET writes the whole Case object as the body, with its default settings.
			request.Body = JsonConvert.SerializeObject(@case);
			return ExecuteWithToken<string>(request);
		}

		public Task<PageableDto<FollowupTaskDetail>> GetCaseDynamicAsync(long caseId, int pageNumber, int pageSize)
		{
			// A paged case feed whose entries are FollowupTaskDetail, the same type that
			// GetTaskDetailAsync returns for one task.
			var request = CreateRequest("case/dynamics", Method.Get, "caseId=" + caseId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<FollowupTaskDetail>>(request);
		}

		public Task<List<PatientFeedbackQuestion>> GetTestQuestions(int caseId, int type)
		{
			var request = CreateRequest("test/questions", Method.Get, "caseId=" + caseId, "type=" + type);
			return ExecuteWithToken<List<PatientFeedbackQuestion>>(request);
		}

		public Task<List<TestRouteDto>> GetTestList(int caseId)
		{
			var request = CreateRequest("test/list", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<List<TestRouteDto>>(request);
		}

		public Task<List<string>> GetExaminations(int caseId)
		{
			var request = CreateRequest("examinations", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<List<string>>(request);
		}

		public Task<PageableDto<Diagnosis>> SearchDiagnosisAsync(string key, int pageNumber, int pageSize)
		{
			// These are the same search paths as the template service's, but sent through this
			// class's own CreateRequest and base path.
			var request = CreateRequest("diagnosis/search", Method.Get, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Diagnosis>>(request);
		}

		public Task<PageableDto<Operation>> SearchOperationAsync(string key, int pageNumber, int pageSize)
		{
			var request = CreateRequest("operation/search", Method.Get, "key=" + key, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<Operation>>(request);
		}
	}
}
