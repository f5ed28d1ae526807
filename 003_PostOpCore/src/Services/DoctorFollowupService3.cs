/*
 * Client for a doctor-side follow-up web API covering cases, case statistics and groupings,
 * handling records and tags, follow-up drafts, instances and plans, and picture upload. Each
 * operation builds a request with the inherited CreateRequest, passing a relative path, an HTTP
 * method and parameters written as "name=value" strings. Some operations also set a body or a
 * file, then hand the request to the inherited ExecuteWithToken, whose typed result becomes the
 * returned task. Many operations wrap this in Task.Run, which builds the request on the thread
 * pool and unwraps the inner task, so callers still await one task of the same result type. The
 * class keeps no state of its own beyond the fixed path value it reports to its base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.Helpers;
using PostOp.Shared.Services;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public partial class DoctorFollowupService3 : DoctorBaseWebService, IDoctorFollowupService3 
	{
		public DoctorFollowupService3()
		{		
		}

		/// <summary>
		/// Fixed path value reported to the base class; every request below passes only a relative
		/// path such as "/case" to CreateRequest.
		/// </summary>
		protected override string MethodPath 
		{
			get { return "/services/dr/fup"; }
		}

		public Task<CaseStatistics> GetCaseStatisticsHistryAsync()
		{
			var req = CreateRequest("/case/statistics/history", Method.Get);
			return ExecuteWithToken<CaseStatistics>(req);
		}

		/// <summary>
		/// Same path as the read above but sent with PUT; both numbers go out as decimal text, e.g.
		/// departCategoryId=5 and count=12.
		/// </summary>
		public Task<CaseStatistics> PutCaseStatisticsHistryAsync(long departCategoryId, long count)
		{
			var req = CreateRequest("/case/statistics/history", Method.Put, 
				string.Concat("departCategoryId=", departCategoryId),
				string.Concat("count=", count));
			return ExecuteWithToken<CaseStatistics>(req);
		}

		public Task<Case> GetCaseAsync(int caseId)
		{
			var req = CreateRequest("/case", Method.Get, "caseId="+caseId);
			return ExecuteWithToken<Case>(req);
		}

		public Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId)
		{
			var req = CreateRequest("/top5/statistics", Method.Get, "doctorId="+doctorId);
			return ExecuteWithToken<TopFiveStatistics>(req);
		}

		/// <summary>
		/// Looks up a case by the pair of ids on the "/topCase" path rather than by case id; both
		/// values are sent as decimal text.
		/// </summary>
		public Task<Case> GetCaseByTeamIdAndPatientId(long teamId, long patientId)
		{
			IHttpRequest request = CreateRequest("/topCase", Method.Get, 
				"teamId=" + teamId, 
				"patientId=" + patientId);
			return ExecuteWithToken<Case>(request);
		}

		/// <summary>
		/// Flattens a Case into form parameters for a POST to "/case". Optional values are turned
		/// into text first, and the server's reply is deserialized as the created Case.
		/// </summary>
		public Task<Case> AddCaseAsync(Case @case, bool isInvite)
		{
			// A null date becomes an empty string, so the parameter is still sent, just as
			// "birthday=" with no value; a set date is written as year-month-day with zero
			// padding, e.g. "-03-05" for the fifth of the third month.
			string birthDay = string.Empty;
			if (@case.PatientBirthday != null) 
			{
				birthDay = string.Format ("{0:yyyy-MM-dd}", @case.PatientBirthday.Value);
			}
			string clinicDate = string.Empty;
			if (@case.ClinicDate != null) 
			{
				clinicDate = string.Format ("{0:yyyy-MM-dd}", @case.ClinicDate.Value);
			}
			string admissionDate = string.Empty;
			if (@case.AdmissionDate != null) 
			{
				admissionDate = string.Format ("{0:yyyy-MM-dd}", @case.AdmissionDate.Value);
			}
			string dischargeDate = string.Empty;
			if (@case.DischargeDate != null) 
			{
				dischargeDate = string.Format ("{0:yyyy-MM-dd}", @case.DischargeDate.Value);
			}
			string operationDate = string.Empty;
			if (@case.OperationDate != null) 
			{
				operationDate = string.Format ("{0:yyyy-MM-dd}", @case.OperationDate.Value);
			}
			string groupsStr = string.Empty;
			string tagsStr = string.Empty;
			// Group and tag ids are joined with commas, e.g. ids 3 and 7 give "3,7"; a null or
			// empty collection leaves the value empty.
			if (@case.TeamGroups != null) {
				groupsStr = string.Join (",", @case.TeamGroups.Select (g => g.Id.ToString ()).ToList ());
			}
			if (@case.Tags != null) {
				tagsStr = string.Join (",", @case.Tags.Select (t => t.Id.ToString ()).ToList ());
			}
			// A case without a patient id sends "patientId=0" rather than an empty value.
			var patientIdStr = "0";
			if (@case.PatientId.HasValue){
				patientIdStr = @case.PatientId.ToString();
			}

			// Values are concatenated as they stand: IsOperation uses bool.ToString
			// ("True"/"False") while isInvite is written explicitly as lowercase "true"/"false",
			// the enums are sent as their integer values, and a null property gives an empty
			// value. Several parameter names differ from the property names, e.g. PatientMobile
			// goes out as "phone" and OperationCode as "operationCodes".
			IHttpRequest req = CreateRequest("/case", Method.Post,
				"isOperation=" + @case.IsOperation,        
				"attendanceStatus=" + ((int)@case.AttendanceStatus),
				"isInvite=" + (isInvite ? "true" : "false"),
				"patientId="+patientIdStr,
				"teamId=" + @case.TeamId,            
				"groupIds=" + groupsStr,
				"patientName=" + @case.PatientName,       
				"phone=" + @case.PatientMobile,          
				"sex=" + ((int)@case. PatientSex), 
				"birthday=" + birthDay,       
				"tagIds="+tagsStr,           
				"admissionNumber=" + @case.AdmissionNumber,  
				"bedNumber=" + @case.BedNumber,      
				"templateCode=" + @case.TemplateCode,    
				"firstDiagnosis=" + @case.FirstDiagnosis, 
				"firstDiagnosisCode=" + @case.FirstDiagnosisCode, 
				"fictitiousName=" + @case.FictitiousName, 
				"otherDiagnosisCodes=" + @case.OtherDiseaseCodes, 
				"operationNames=" + @case.OperationNames,    
				"operationCodes=" + @case.OperationCode,    
				"otherParas=" + @case.OtherParas,        
				"clinicDate=" + clinicDate,    
				"admissionDate=" + admissionDate,  
				"dischargeDate=" + dischargeDate,  
				"operationDate=" + operationDate,   
				"comment=" + @case.CaseComment);        

			return ExecuteWithToken<Case>(req);
		}

		/// <summary>
		/// Performs the same conversions as AddCaseAsync but sends PUT, adds "caseId" from the
		/// case's Id and has no isInvite flag. A change to the parameter set usually has to be made
		/// in both methods.
		/// </summary>
		public Task<Case> ModifyCaseAsync(Case @case)
		{
			string birthDay = string.Empty;
			if (@case.PatientBirthday != null) 
			{
				birthDay = string.Format ("{0:yyyy-MM-dd}", @case.PatientBirthday.Value);
			}
			string clinicDate = string.Empty;
			if (@case.ClinicDate != null) 
			{
				clinicDate = string.Format ("{0:yyyy-MM-dd}", @case.ClinicDate.Value);
			}
			string admissionDate = string.Empty;
			if (@case.AdmissionDate != null) 
			{
				admissionDate = string.Format ("{0:yyyy-MM-dd}", @case.AdmissionDate.Value);
			}
			string dischargeDate = string.Empty;
			if (@case.DischargeDate != null) 
			{
				dischargeDate = string.Format ("{0:yyyy-MM-dd}", @case.DischargeDate.Value);
			}
			string operationDate = string.Empty;
			if (@case.OperationDate != null) 
			{
				operationDate = string.Format ("{0:yyyy-MM-dd}", @case.OperationDate.Value);
			}
			string groupsStr = string.Empty;
			string tagsStr = string.Empty;
			if (@case.TeamGroups != null) {
				groupsStr = string.Join (",", @case.TeamGroups.Select (g => g.Id.ToString ()).ToList ());
			}
			if (@case.Tags != null) {
				tagsStr = string.Join (",", @case.Tags.Select (t => t.Id.ToString ()).ToList ());
			}
			var patientIdStr = "0";
			if (@case.PatientId.HasValue){
				patientIdStr = @case.PatientId.ToString();
			}

			IHttpRequest req = CreateRequest("/case", Method.Put,
				"isOperation=" + @case.IsOperation,        
				"attendanceStatus=" + ((int)@case.AttendanceStatus),
				"caseId=" + @case.Id,
				"patientId="+patientIdStr,
				"teamId=" + @case.TeamId,            
				"groupIds=" + groupsStr,
				"patientName=" + @case.PatientName,       
				"phone=" + @case.PatientMobile,          
				"sex=" + ((int)@case. PatientSex), 
				"birthday=" + birthDay,       
				"tagIds="+tagsStr,           
				"admissionNumber=" + @case.AdmissionNumber,  
				"bedNumber=" + @case.BedNumber,      
				"templateCode=" + @case.TemplateCode,    
				"firstDiagnosis=" + @case.FirstDiagnosis, 
				"firstDiagnosisCode=" + @case.FirstDiagnosisCode, 
				"fictitiousName=" + @case.FictitiousName, 
				"otherDiagnosisCodes=" + @case.OtherDiseaseCodes, 
				"operationNames=" + @case.OperationNames,    
				"operationCodes=" + @case.OperationCode,    
				"otherParas=" + @case.OtherParas,        
				"clinicDate=" + clinicDate,    
				"admissionDate=" + admissionDate,  
				"dischargeDate=" + dischargeDate,  
				"operationDate=" + operationDate,
				"comment=" + @case.CaseComment);        

			return ExecuteWithToken<Case>(req);;
		}
			
		/// <summary>
		/// The Task.Run overload taking a task-returning delegate unwraps it, so the returned task
		/// completes only when ExecuteWithToken's task does; any failure surfaces through it.
		/// </summary>
		public Task DeleteCaseAsync(int caseId)
		{
			return Task.Run (()=>{
				IHttpRequest req = CreateRequest("/case", Method.Delete,
					"caseId=" + caseId);        
				return ExecuteWithToken<string>(req);
			});
		}

		/// <summary>
		/// Both id lists are comma-joined, e.g. [12, 15] gives "caseIds=12,15"; an empty list sends
		/// an empty value. A null list throws inside Task.Run, so the error arrives through the
		/// returned task.
		/// </summary>
		public Task TransferCaseAsync(List<int> caseIds, int teamId, List<int> teamGroupIds)
		{
			return Task.Run (()=>{
				IHttpRequest req = CreateRequest("/case/transfer", Method.Post,
					"caseIds=" + String.Join (",", caseIds), 
					"teamId=" + teamId.ToString(), 
					"teamGroupIds=" + String.Join(",", teamGroupIds));        
				return ExecuteWithToken<string>(req);
			});
		}

		/// <summary>
		/// The flag is formatted by bool.ToString, so the server receives "isEnable=True" or
		/// "isEnable=False".
		/// </summary>
		public Task SetCaseFocusAsync(int caseId, bool isEnable)
		{
			return Task.Run (()=>{
				IHttpRequest req = CreateRequest("/case/focus", Method.Post,
					"caseId=" + caseId,
					"isEnable=" + isEnable);
				return ExecuteWithToken<string>(req);
			});
		}

		/// <summary>
		/// Sends the case id and team patient id together; the reply is read as the resulting Case.
		/// </summary>
		public Task<Case> BindCaseAsync(long caseId, long teamPatientId)
		{
			return Task.Run (()=>{
				IHttpRequest req = CreateRequest("/case/bind", Method.Post,
					"caseId=" + caseId,
					"teamPatientId=" + teamPatientId);
				return ExecuteWithToken<Case>(req);
			});
		}

		public Task<List<PatientsStatistics>> GetCaseStatisticsAsync()
		{
			return Task.Run (() => {
				IHttpRequest req = CreateRequest("/case/statistic", Method.Get);
				return ExecuteWithToken<List<PatientsStatistics>>(req);
			});
		}

		public Task<List<TeamCaseCount>> GetTeamCaseStatisticsAsync()
		{
			return Task.Run (() => {
				IHttpRequest req = CreateRequest("/case/statistic/team", Method.Get);
				return ExecuteWithToken<List<TeamCaseCount>>(req);
			});
		}

		/// <summary>
		/// The reply is read as a dictionary from string keys to statistics lists for the given
		/// team.
		/// </summary>
		public Task<Dictionary<string, List<PatientsStatistics>>> GetTeamCaseConditionListAsync(long teamId)
		{
			return Task.Run (() => {
				IHttpRequest req = CreateRequest("/case/statistics/all", Method.Get, "teamId=" + teamId);
				return ExecuteWithToken<Dictionary<string, List<PatientsStatistics>>>(req);
			});
		}

		/// <summary>
		/// Every filter is sent even when empty: a null string concatenates as nothing, e.g. circle
		/// null gives "circle=". The single tag argument goes out under the name "tags".
		/// </summary>
		public Task<PageableDto<CaseGroup>> SearchCaseListAsync (long teamId, string firstDiagnosis, string operationNames, string circle, string tag, int pageNumber, int pageSize)
		{
			return Task.Run (() => {
				IHttpRequest req = CreateRequest("/case/list/searchAll", Method.Get, 
					"teamId=" + teamId,
					"firstDiagnosis=" + firstDiagnosis,
					"operationNames=" + operationNames,
					"circle=" + circle,
					"tags=" + tag,
					"pageNumber=" + pageNumber, 
					"pageSize=" + pageSize);
				return ExecuteWithToken<PageableDto<CaseGroup>>(req);
			});
		}

		/// <summary>
		/// The enum is cast to its integer value before being sent, matching how AddCaseAsync sends
		/// AttendanceStatus.
		/// </summary>
		public Task<PageableDto<Case>> GetCaseListByAttendanceStatusAsync (long teamId, AttendanceStatus attendanceStatus, int pageNumber, int pageSize)
		{
			return Task.Run (() => {
				var attendanceStatusInt = (int)attendanceStatus; 
				IHttpRequest req = CreateRequest("/case/list/visit", Method.Get, 
					"teamId=" + teamId,
					"attendanceStatus=" + attendanceStatusInt,
					"pageNumber=" + pageNumber, "pageSize=" + pageSize);
				return ExecuteWithToken<PageableDto<Case>>(req);
			});
		}

		public Task<PageableDto<Case>> GetCasesFocusedAsync(int pageNumber, int pageSize)
		{
			return Task.Run (()=>{
				IHttpRequest req = CreateRequest("/case/list/attention", Method.Get, 
					"pageNumber=" + pageNumber, "pageSize=" + pageSize);
				return ExecuteWithToken<PageableDto<Case>>(req);
			});
		}

		/// <summary>
		/// Only the key and paging values go into the request.
		/// </summary>
		public Task<PageableDto<Case>> GetCasesAsync(string key, int pageNumber, int pageSize, string teamId = "")
		{
			return Task.Run (()=>{
				IHttpRequest req = CreateRequest("/case/list/search", Method.Get, 
					"key=" + key,
					"pageNumber=" + pageNumber, "pageSize=" + pageSize);
				return ExecuteWithToken<PageableDto<Case>>(req);
			});
		}

		/// <summary>
		/// Splits a ready-made URL at its first '?', e.g. "/case/list/x?teamId=4&amp;tag=2" gives
		/// path "/case/list/x" and arguments "teamId=4" and "tag=2". The page arguments are then
		/// appended after those.
		/// </summary>
		public Task<PageableDto<Case>> GetCasesByUrlAsync(string url, int pageNumber, int pageSize)
		{
			return Task.Run (()=>{
				string targetUrl;
				string argStr;
				var pos = url.IndexOf("?");
				// Without a '?' the whole string is the path and no arguments are carried over.
				if(pos <= -1){
					targetUrl = url;
					argStr = string.Empty;
				}else{
					targetUrl = url.Substring(0,pos);
					argStr = url.Substring(pos + 1);
				}
				// RemoveEmptyEntries drops empty pieces, so "a=1&&b=2" or a trailing "?" adds no
				// blank parameter.
				var args = argStr.Split(new string[]{"&"}, StringSplitOptions.RemoveEmptyEntries);
				var queryParams = new List<string>();
				queryParams.AddRange(args);
				// The page values are appended after whatever the URL held; a pageNumber already
				// present in the URL stays in the list alongside this one.
				queryParams.Add("pageNumber=" + pageNumber);
				queryParams.Add("pageSize=" + pageSize);
				var req = CreateRequest(targetUrl, Method.Get, queryParams.ToArray());
				return ExecuteWithToken<PageableDto<Case>>(req);
			});
		}

		public Task<BaseData> GetDiseaseAsync(string templateCode)
		{
			var req = CreateRequest("/disease", Method.Get, 
				"templateCode=" + templateCode);
			return ExecuteWithToken <BaseData> (req);
		}

		public Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode)
		{
			// The main disease code is sent under the name "firstDiagnosis", the same name the
			// case form uses.
			var req = CreateRequest("/operation", Method.Get,  
				"templateCode=" + templateCode,
				"firstDiagnosis=" + mainDiseaseCode);
			return ExecuteWithToken <BaseDataList> (req);
		}

		/// <summary>
		/// Splits the URL like GetCasesByUrlAsync, but passes the whole query string as one
		/// argument instead of splitting it on '&amp;'. When there is no '?' that argument is an
		/// empty string.
		/// </summary>
		public Task<List<PatientsStatistics>> GetCaseCategoriesByUrlAsync(string url)
		{
			return Task.Run (()=>{
				string targetUrl;
				string argStr;
				var pos = url.IndexOf("?");
				if(pos <= -1){
					targetUrl = url;
					argStr = string.Empty;
				}else{
					targetUrl = url.Substring(0,pos);
					argStr = url.Substring(pos + 1);
				}
				var req = CreateRequest(targetUrl, Method.Get, argStr);
				return ExecuteWithToken<List<PatientsStatistics>>(req);
			});
		}

		/// <summary>
		/// Adding and renaming a tag share the "/handling/tag" path, told apart by POST versus PUT
		/// and by sending teamId versus tagId.
		/// </summary>
		public Task<Tag> AddHandlingTagAsync(int teamId, string tagName)
		{
			var req = CreateRequest("/handling/tag", Method.Post, "teamId=" + teamId, "tagName=" + tagName);
			return ExecuteWithToken<Tag> (req);
		}

		public Task<Tag> UpdateHandlingTagAsync(int tagId, string tagName)
		{
			var req = CreateRequest("/handling/tag", Method.Put, "tagId=" + tagId, "tagName=" + tagName);
			return ExecuteWithToken<Tag> (req);
		}

		/// <summary>
		/// With no team id the request carries no teamId parameter at all, rather than an empty
		/// one.
		/// </summary>
		public Task<List<Tag>> GetHandlingTagsAsync(int? teamId = default(int?))
		{
			if (teamId == null) {
				var reqForAll = CreateRequest ("/handling/tags", Method.Get);
				return ExecuteWithToken <List<Tag>> (reqForAll);
			} else {
				var req = CreateRequest("/handling/tags", Method.Get, "teamId=" + teamId.Value);
				return ExecuteWithToken <List<Tag>> (req);
			}
		}

		/// <summary>
		/// Tag and attachment ids arrive already joined and the report date arrives already
		/// formatted, so they are sent exactly as given. The comment goes out as "recordComment"
		/// and the visibility flag as "True"/"False".
		/// </summary>
		public Task<HandlingRecord> CreateHandling(int caseId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible)
		{
			var req = CreateRequest("/handling", Method.Post,
				"caseId=" + caseId,
				"tagIds=" + tagIds,
				"attachmentIds=" + attachmentIds,
				"recordComment=" + comment,
				"reportDate=" + reportDate,
				"isPatientVisible=" + isPatientVisible);
			return ExecuteWithToken<HandlingRecord>(req);
		}

		public Task<HandlingRecord> UpdateHandling(int recordId, string tagIds, string attachmentIds, string comment, string reportDate, bool isPatientVisible)
		{
			var req = CreateRequest("/handling", Method.Put, 
				"recordId=" + recordId,
				"tagIds=" + tagIds,
				"attachmentIds=" + attachmentIds,
				"recordComment=" + comment,
				"reportDate=" + reportDate,
				"isPatientVisible=" + isPatientVisible);
			return ExecuteWithToken<HandlingRecord>(req);
		}

		/// <summary>
		/// This overload changes only the attachments, on a separate "/handling/attachment" path,
		/// and leaves tags, comment and date out of the request.
		/// </summary>
		public Task<HandlingRecord> UpdateHandling(int recordId, string attachmentIds)
		{
			var req = CreateRequest ("/handling/attachment", Method.Put, 
				"recordId=" + recordId,
				"attachmentIds=" + attachmentIds);
			return ExecuteWithToken<HandlingRecord>(req);
		}

		public Task<HandlingRecord> GetHandling(int recordId)
		{
			var req = CreateRequest("/handling", Method.Get, "recordId=" + recordId);
			return ExecuteWithToken<HandlingRecord>(req);
		}

		public Task<string> DeleteHandlingAsync(int recordId)
		{
			var req = CreateRequest("/handling", Method.Delete, "recordId=" + recordId);
			return ExecuteWithToken<string>(req);
		}

		/// <summary>
		/// Case and paging values are always sent; the tag filter is added only when tagIds is
		/// neither null nor empty, so the default "" requests records of every tag.
		/// </summary>
		public Task<HandlingDynamic> GetHandlingRecordAsync(int caseId, int pageNumber, int pageSize, string tagIds = "")
		{
			List <string> admissionGetRecordsQueryParams = new List<string>(){
				"caseId="+caseId,
				"pageNumber=" + pageNumber,
				"pageSize=" + pageSize,
			};
			if (!String.IsNullOrEmpty(tagIds))
			{
				admissionGetRecordsQueryParams.Add("tagIds="+tagIds);
			}
			var req = CreateRequest("/handling/list", Method.Get,admissionGetRecordsQueryParams.ToArray());

			return ExecuteWithToken<HandlingDynamic>(req);
		}

		public Task<TemplatesForSelect> GetTemplatesAsync()
		{
			var req = CreateRequest("/templates", Method.Get);
			return ExecuteWithToken<TemplatesForSelect>(req);
		}

		public Task<string> GetDraftAsync(int caseId)
		{
			var req = CreateRequest("/draft", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<string>(req);
		}

		/// <summary>
		/// Shares the "/draft" GET path with GetDraftAsync, differing only in sending paging values
		/// instead of a case id.
		/// </summary>
		public Task<PageableDto<string>> GetDraftsAsync(int pageNumber, int pageSize)
		{
			var req = CreateRequest("/draft", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return ExecuteWithToken<PageableDto<string>>(req);
		}

		/// <summary>
		/// The case id goes in the parameters while the template text travels as the request body.
		/// </summary>
		public Task<string> SaveDraftAsync(int caseId, string template)
		{
			var req = CreateRequest("/draft", Method.Post, "caseId=" + caseId);
			req.Body = template;
			return ExecuteWithToken<string>(req);
		}

		public Task<string> DeleteDraftAsync(int caseId)
		{			
			var req = CreateRequest("/draft", Method.Delete, "caseId=" + caseId);
			return ExecuteWithToken<string>(req);
		}

		/// <summary>
		/// The start date is sent as date only in year-month-day form; the time of day is dropped.
		/// </summary>
		public Task<string> PublishDraftAsync(int caseId, DateTime startDate)
		{
			var req = CreateRequest("/draft/publish", Method.Post, 
				"caseId=" + caseId, 
				"startDate=" + startDate.ToString("yyyy-MM-dd"));
			return ExecuteWithToken<string>(req);
		}

		/// <summary>
		/// Both numbers and the free-text comment are sent as given; a null comment gives an empty
		/// value.
		/// </summary>
		public Task<string> TerminatedByCaseIdAsync(long caseId, long terminateType, string terminateComment)
		{
			var req = CreateRequest("/terminate", Method.Post, 
				"caseId=" + caseId, 
				"terminateType=" + terminateType,
				"terminateComment=" + terminateComment);
			return ExecuteWithToken<string>(req);
		}

		public Task<string> GetInstanceAsync(int caseId)
		{
			var req = CreateRequest("/instance", Method.Get, "caseId=" + caseId);
			return ExecuteWithToken<string>(req);;
		}

		/// <summary>
		/// Create and update send identical parameters and body, differing only in POST versus PUT
		/// on "/instance".
		/// </summary>
		public Task<string> CreateInstanceAsync(int caseId, DateTime startDate, string template)
		{
			var req = CreateRequest("/instance", Method.Post,             
				"caseId=" + caseId,
				"startDate=" + startDate.ToString("yyyy-MM-dd"));

			req.Body = template;
			return ExecuteWithToken<string>(req);
		}

		public Task<string> UpdateInstanceAsync(int caseId, DateTime startDate, string template)
		{
			var req = CreateRequest("/instance", Method.Put, 
				"caseId=" + caseId,
				"startDate=" + startDate.ToString("yyyy-MM-dd"));

			req.Body = template;
			return ExecuteWithToken<string>(req);
		}

		/// <summary>
		/// The delete request carries a comment alongside the case id.
		/// </summary>
		public Task<string> DeleteInstanceAsync(int caseId, string comment)
		{
			var req = CreateRequest("/instance", Method.Delete,              
				"caseId=" + caseId,
				"comment=" + comment);

			return ExecuteWithToken<string>(req);
		}

		/// <summary>
		/// 医生新建病例  验证手机号是否存在.
		/// </summary>
		/// <param name="mobile">Mobile.</param>
		public Task<ExistedPatient> CheckPatient(string mobile)
		{
			// The mobile number is concatenated as given, with no trimming or format check before
			// sending.
			var req = CreateRequest("/case/history/mobile", Method.Get, "mobile="+mobile);
			return ExecuteWithToken<ExistedPatient>(req);
		}

		public Task<PageableDto<Case>> GetCasesWithoutPatientAsync(int pageNumber, int pageSize)
		{
			return Task.Run (()=>{
				var req = CreateRequest("/case/list/noPatient", Method.Get, 
					"pageNumber=" + pageNumber, "pageSize=" + pageSize);
				return ExecuteWithToken<PageableDto<Case>>(req);
			});
		}

		public Task<List<Case>> GetCasesMatchingAsync(long teamPatientId)
		{
			return Task.Run (()=>{
				var req = CreateRequest("/case/like", Method.Get, "teamPatientId=" + teamPatientId);
				return ExecuteWithToken<List<Case>>(req);
			});
		}

		/// <summary>
		/// teamId defaults to 0 and is still sent as "teamId=0"; key, group and paging values are
		/// sent unconditionally as well.
		/// </summary>
		public Task<PageableDto<Case>> GetCaseGroupAsync(string key, int teamGroupId, int pageNumber, int pageSize, int teamId = 0)
		{
			return Task.Run (()=>{
				var req = CreateRequest("/case/group", Method.Get, 
					"key=" + key,
					"teamId=" + teamId,
					"teamGroupId=" + teamGroupId, 
					"pageNumber=" + pageNumber, 
					"pageSize=" + pageSize);
				return ExecuteWithToken<PageableDto<Case>>(req);
			});
		}

		/// <summary>
		/// Only caseId is required. Category and the feedback flag are added only when they have
		/// values, and the flag is written as "True"/"False".
		/// </summary>
		public Task<List<FollowupItem>> GetPatientFollowupItemListWithPatientFeedbackAsync (int caseId, int? category = default(int?), bool? isPatientFeedback = default(bool?))
		{
			List <string> args = new List<string> ();
			args.Add ("caseId=" + caseId);
			if (category != null) {
				args.Add ("category=" + category.Value);
			}
			if (isPatientFeedback != null) {
				args.Add ("isPatientFeedback=" + isPatientFeedback.Value);
			}
			var req = CreateRequest("/items", Method.Get, args.ToArray());
			return ExecuteWithToken<List<FollowupItem>>(req);
		}

		public Task<List<FollowupPlan>> GetFollowupPlan(long caseId)
		{
			return Task.Run (()=>{
				var req = CreateRequest("/plan", Method.Get, "caseId=" + caseId);
				return ExecuteWithToken<List<FollowupPlan>>(req);
			});
		}

		/// <summary>
		/// Uses the same "/template/plan" path as GetFollowupPlanByDepartMent, but with POST and
		/// the template text as body, whereas that method uses GET with query parameters.
		/// </summary>
		public Task<List<FollowupPlan>> GetFollowupPlanByTemplate(string template)
		{
			return Task.Run (()=>{
				var req = CreateRequest("/template/plan", Method.Post);
				req.Body = template;
				return ExecuteWithToken<List<FollowupPlan>>(req);
			});
		}

		public Task<List<FollowupPlan>> GetFollowupPlanByDepartMent(long templateId, string departmentCode)
		{
			return Task.Run (()=>{
				var req = CreateRequest("/template/plan", Method.Get, 
					"templateId=" + templateId,
					"departmentCode=" + departmentCode);
				return ExecuteWithToken<List<FollowupPlan>>(req);
			});
		}

		/// <summary>
		/// A positive itemId ties the picture to an item; zero or a negative value leaves itemId
		/// out, so the upload is tied only to case and category.
		/// </summary>
		public Task<List<Picture>> UploadFollowupPictureAsync(string path, int caseId, int itemId, string category)
		{
			return Task.Run (()=>{
				List <string> uploadPictureArgs = new List<string>();
				uploadPictureArgs.Add ("caseId=" + caseId);
				uploadPictureArgs.Add ("category=" + category);
				if(itemId > 0){
					uploadPictureArgs.Add("itemId=" + itemId);
				}

				var req = CreateRequest("/upload", Method.Post,uploadPictureArgs.ToArray());			
				// The local file path is added to the request's file list. This is the only
				// operation here that attaches a file, and the only one that passes a second
				// argument to ExecuteWithToken.
				req.Files.Add(path);

				return ExecuteWithToken<List<Picture>>(req, 170);
			});
		}

		/// <summary>
		/// Each group list is read as a dictionary from string keys to CaseGroup lists; the three
		/// grouping methods differ only in the last path segment.
		/// </summary>
		public Task<Dictionary<string, List<CaseGroup>>> GetDiseaseGroupList()
		{
			return Task.Run (() => {
				var req = CreateRequest("/case/group/disease", Method.Get);
				return ExecuteWithToken<Dictionary<string, List<CaseGroup>>>(req);
			});
		}

		public Task<Dictionary<string, List<CaseGroup>>> GetOperationGroupList()
		{
			return Task.Run (() => {
				var req = CreateRequest("/case/group/operation", Method.Get);
				return ExecuteWithToken<Dictionary<string, List<CaseGroup>>>(req);
			});
		}

		public Task<Dictionary<string, List<CaseGroup>>> GetPostOpDateGroupList()
		{
			return Task.Run (() => {
				var req = CreateRequest("/case/group/postOpDate", Method.Get);
				return ExecuteWithToken<Dictionary<string, List<CaseGroup>>>(req);
			});
		}

		public Task<List<CaseGroup>> GetInCompleteGroupList()
		{
			return Task.Run (() => {
				var req = CreateRequest("/case/list/incomplete", Method.Get);
				return ExecuteWithToken<List<CaseGroup>>(req);
			});
		}

		/// <summary>
		/// Looks up a single CaseGroup through its case id on the "/caseGroup" path.
		/// </summary>
		public Task<CaseGroup> GetCaseGroupByIdAsync(int caseId)
		{
			return Task.Run (() => {
				var req = CreateRequest("/caseGroup", Method.Get,"caseId="+caseId);
				return ExecuteWithToken<CaseGroup>(req);
			});
		}
	}
}
