/*
 * Patient-side client for follow-up endpoints under its MethodPath prefix, covering cases, tasks,
 * progress, feedback, pictures, self-created cases and portal data. Every method builds a request
 * from a relative path, an HTTP method and "name=value" strings, then returns ExecuteWithToken's
 * task for the expected result type. The class keeps no state of its own between calls. Only the
 * picture upload wraps its work in Task.Run, and only feedback saving sends a JSON body.
 */
using System.Threading.Tasks;
using PostOp.Shared.Services;
using Mirolor.XCore.Web;
using System;
using PostOp.Shared.Models;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PostOp.Core.Services
{
  public partial class PatientFollowupService3 : PatientBaseWebService, IPatientFollowupService3
  {
    public PatientFollowupService3()
    {
    }

    #region implemented abstract members of WebServiceBase

    protected override string MethodPath
    {
      get
      {
        return "/services/pt/fup/";
      }
    }

    #endregion
      
		public Task<PatientPortalMessage> GetDynamicMessage()
		{
			var request = CreateRequest("dynamic/message", Method.Get);
			return (ExecuteWithToken<PatientPortalMessage>(request));
		}

		public Task<List<PatientCase>> GetCaseAsync()
		{
			var request = CreateRequest("cases", Method.Get);
			return (ExecuteWithToken<List<PatientCase>>(request));
		}

		public Task<string> GetEmergencyAsync(int caseId)
		{
			var request = CreateRequest("emergency", Method.Get, "caseId=" + caseId);
			return (ExecuteWithToken<string>(request));
		}

		/// <summary>
		/// An omitted period still sends "period=" with an empty value rather than leaving the
		/// parameter out; GetToDoTasksAsync does the same.
		/// </summary>
		public Task<PatientFollowupTask> GetTasksAsync(int caseId, string period="")
		{
			var request = CreateRequest("task", Method.Get, "caseId=" + caseId, "period=" + period);
			return (ExecuteWithToken<PatientFollowupTask>(request));
		}

		public Task<PatientFollowupTask> GetToDoTasksAsync(int caseId, string period="")
		{
			var request = CreateRequest("task/todo", Method.Get, "caseId=" + caseId, "period=" + period);
			return (ExecuteWithToken<PatientFollowupTask>(request));
		}

		public Task<List<FollowupItem>> GetProgressAsync(int caseId)
		{
			var request = CreateRequest("progress", Method.Get, "caseId=" + caseId );
			return (ExecuteWithToken<List<FollowupItem>>(request));
		}

		/// <summary>
		/// Page number and size are passed through unchecked, and the result is one PageableDto
		/// page of dynamics.
		/// </summary>
		public Task<PageableDto<FollowupDynamic>> GetPatientDynamicAsync(int pageNumber, int pageSize)
		{
			var request = CreateRequest("dynamics", Method.Get, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return (ExecuteWithToken<PageableDto<FollowupDynamic>>(request));
		}

		public Task<PatientFeedback> GetFeedbackAsync(int itemId)
		{
			var request = CreateRequest("feedback", Method.Get, "itemId=" + itemId);
			return (ExecuteWithToken<PatientFeedback>(request));
		}

		/// <summary>
		/// Sends the same GET "feedback" request as GetFeedbackAsync; only the type the response is
		/// deserialized into differs.
		/// </summary>
		public Task<Feedback> GetFeedbackDetailAsync(int itemId)
		{
			var request = CreateRequest("feedback", Method.Get, "itemId=" + itemId);
			return (ExecuteWithToken<Feedback>(request));
		}

		/// <summary>
		/// Posts to the same "feedback" path the reads use. hasPicture goes out as bool.ToString
		/// text, "True" or "False", and comment is concatenated without encoding in this code.
		/// </summary>
		public Task<string> SaveCommentAsync(int itemId, string comment, bool hasPicture)
		{
			var request = CreateRequest("feedback", Method.Post, "itemId=" + itemId, "comment=" + comment, "hasPicture=" + hasPicture);
			return (ExecuteWithToken<string>(request));
		}


		public Task<List<Picture>> UploadFollowupPicture(string[] path, int caseId, int itemId, string category)
		{
            // The request is built and executed inside Task.Run, so file attachment happens off
            // the caller's thread, and the lambda's result becomes the returned task.
            return Task.Run (() => {
                    var parameters = new List<String> ();
                    parameters.Add ("caseId=" + caseId);
                    parameters.Add ("category=" + category);

                    // A non-positive itemId leaves this parameter out; for example, itemId 0 sends
                    // only caseId and category.
                    if (itemId > 0) {

                        parameters.Add ("itemId=" + itemId);

                    }

                    var request = CreateRequest ("upload", Method.Post, parameters.ToArray ());
                    // Each path becomes an attached file. An empty array sends no files, and a
                    // null array faults the returned task.
                    foreach (var file in path) {
                        request.Files.Add (file);
                    }

                    return ExecuteWithToken<List<Picture>> (request, 170);    
                });
		}

		public Task<string> DeleteFollowupPicturesAsync(int itemId, string pictureIds)
		{
			var request = CreateRequest("picture", Method.Delete, "pictureIds=" + pictureIds);
			return (ExecuteWithToken<string>(request));
		}

		public Task<SaveFeedbackResult> SaveFeedbackAsync(int itemId, PatientFeedback feedback)
		{
			// The feedback's OriginalContent is serialized with Json.NET into the body, while
			// itemId travels as a parameter. A null feedback throws here, before any request is
			// built.
			var dictstr = JsonConvert.SerializeObject (feedback.OriginalContent);

			var request = CreateRequest("feedback/survey", Method.Post, "itemId=" + itemId);
			request.Body = dictstr;
		    return (ExecuteWithToken<SaveFeedbackResult>(request));
		}

		#region POST-1021: Patient creates his own cases here

		public Task<List<FollowupPlan>> GetFollowupPlan(int caseId)
		{
			var request = CreateRequest("plan", Method.Get, "caseId=" + caseId);
			return (ExecuteWithToken<List<FollowupPlan>>(request));
		}

		public Task<string> AddCase(int sex, string templateCode, string firstDiagnosis, string firstDiagnosisCode, 
		                            string operationNames, string operationCodes, DateTime? operationDate)
		{
			// A missing operationDate still sends "operationDate=" with an empty value. A set date
			// is formatted as a four-digit year, month and day joined by hyphens, and the time
			// part is dropped.
			var operationDateStr = string.Empty;
			if (operationDate.HasValue) {
				operationDateStr = string.Format("{0:yyyy-MM-dd}", operationDate.Value);
			}
			// All seven parameters are always sent; a null string field concatenates to an empty
			// value, for example "operationNames=".
			var request = CreateRequest("instance", Method.Post, 
			                                     "sex=" + sex, 
			                                     "templateCode=" + templateCode,
			                                     "firstDiagnosis=" + firstDiagnosis,
			                                     "firstDiagnosisCode=" + firstDiagnosisCode,
			                                     "operationNames=" + operationNames,
			                                     "operationCodes=" + operationCodes,
			                                     "operationDate=" + operationDateStr
			                                     );
			return (ExecuteWithToken<string>(request));
		}

		public Task<TemplatesForSelect> GetTemplatesAsync()
		{
			var request = CreateRequest("templates", Method.Get);
			return (ExecuteWithToken<TemplatesForSelect>(request));
		}

		public Task<BaseData> GetDiseaseAsync(string templateCode)
		{
			var request = CreateRequest("disease", Method.Get, "templateCode=" + templateCode);
			return (ExecuteWithToken<BaseData>(request));
		}

		public Task<BaseDataList> GetOperationAsync(string templateCode, string mainDiseaseCode)
		{
			// mainDiseaseCode is sent under the parameter name firstDiagnosisCode, the same name
			// AddCase posts.
			var request = CreateRequest("operation", Method.Get, "templateCode=" + templateCode, "firstDiagnosisCode=" + mainDiseaseCode);
			return (ExecuteWithToken<BaseDataList>(request));
		}

		#endregion

		public Task<long> GetDynamicCountAsync()
		{
			var request = CreateRequest("dynamic/count", Method.Get);
			return (ExecuteWithToken<long>(request));
		}

		public Task<System.Collections.Generic.List<PostOp.Shared.Models.PortalItemData>> GetPortalDataAsync ()
		{
			var request = CreateRequest("portal", Method.Get);
			return (ExecuteWithToken<System.Collections.Generic.List<PostOp.Shared.Models.PortalItemData>>(request));
		}
		/// <summary>
		/// Fetches top-five statistics for the given doctorId through the patient-side
		/// ExecuteWithToken, like the other calls here.
		/// </summary>
		public Task<TopFiveStatistics> GetCurrentDoctorStatisticsAsync(int doctorId)
		{
			var request = CreateRequest("doctor/top5/statistics", Method.Get,"doctorId=" + doctorId);
			return (ExecuteWithToken<TopFiveStatistics>(request));
		}
	}
}
