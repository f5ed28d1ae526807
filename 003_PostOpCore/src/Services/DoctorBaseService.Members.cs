using System.Threading.Tasks;
using PostOp.Shared.Models;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
	public partial class DoctorBaseService
	{
		/// <summary>
		/// 医生端通讯服务地址
		/// </summary>
		public string HttpUrl
		{
			get { return BaseUrl; }
		}

		/// <summary>
		/// 分享: reports a finished share; the server answers with the reassurance points it gave.
		/// </summary>
		public Task<int> Share(SharePlatform platform, ShareContentType contentType, string title, string content, string pictureUrl, bool isSuccess)
		{
			var request = this.CreateRequest("share", Method.POST, "platform=" + (int)platform, "contentType=" + (int)contentType,
				"title=" + title, "content=" + content, "pictureUrl=" + pictureUrl, "isSuccess=" + isSuccess);
			return this.ExecuteWithToken<int> (request);
		}
	}
}
