/*
 * Adds patient-side calls to PatientBaseService. Each builds a request from a relative path and
 * "name=value" arguments, then sends it with ExecuteWithToken, which reads the reply as the
 * method's generic type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public partial class PatientBaseService
	{
		public string HttpUrl
		{
			get { return BaseUrl; }
		}

		/// <summary>
		/// Every path goes into one upload request, as UploadPhotoAsync does.
		/// </summary>
		public Task<List<Attachment>> UploadAllFileAsync(List<string> path)
		{
			var request = this.CreateRequest("upload", Method.POST);
			foreach (var item in path)
			{
				request.Files.Add(item);
			}
			return this.ExecuteWithToken<List<Attachment>>(request, 170);
		}

		/// <summary>
		/// 分享: reports a finished share; the server answers with the reassurance points it gave.
		/// </summary>
		public Task<int> Share(SharePlatform platform, ShareContentType contentType, string title, string content, string pictureUrl, bool isSuccess)
		{
			// The enums go as their integer values, and isSuccess goes as bool's text, True or
			// False.
			var request = this.CreateRequest("share", Method.POST, "platform=" + (int)platform, "contentType=" + (int)contentType,
				"title=" + title, "content=" + content, "pictureUrl=" + pictureUrl, "isSuccess=" + isSuccess);
			return this.ExecuteWithToken<int>(request);
		}

		public Task<PatientContext> GetPatientContext()
		{
			var request = this.CreateRequest("context", Method.GET);
			return this.ExecuteWithToken<PatientContext>(request);
		}

		public Task<List<ReassureTask>> GetReassureTasks()
		{
			var request = this.CreateRequest("reassure/tasks", Method.GET);
			return this.ExecuteWithToken<List<ReassureTask>>(request);
		}

		public Task<PageableDto<ReassureTask>> GetReassureDetails(int pageNumber, int pageSize)
		{
			// Paging is left to the caller: pageNumber and pageSize go unchanged as arguments, and
			// the returned PageableDto holds that page of ReassureTask items.
			var request = this.CreateRequest("reassure/details", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
			return this.ExecuteWithToken<PageableDto<ReassureTask>>(request);
		}

		/// <summary>
		/// 修改初始密码
		/// </summary>
		public Task<string> ChangeDefaultPwd(string newPassword)
		{
			// Unlike the calls above, this one uses the form variant of request building for its
			// single newPassword argument.
			var request = this.CreateRequestWithForm("changeDefaultPwd", Method.POST, "newPassword=" + newPassword);
			return this.ExecuteWithToken<string>(request);
		}
	}
}
