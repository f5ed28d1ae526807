/*
 * Client for the doctor account, profile, hospital, card and upload endpoints. Each method builds
 * a request under one fixed path prefix with a CreateRequest helper and sends it through
 * ExecuteWithToken. Every call therefore carries the cached user token and goes through the shared
 * per-address throttling and error mapping. Arguments travel in the query string, as a form body
 * for login, password and registration calls, as a JSON or raw body for PUT updates, or as a file
 * list for uploads.
 */
using System.Collections.Generic;
using Mirolor.XCore.Web;
using Mirolor.XCore;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System.Threading.Tasks;
using System.Threading;
using Newtonsoft.Json;

namespace PostOp.Core.Services
{
    public partial class DoctorBaseService : DoctorBaseWebService,IDoctorBaseService
    {
        /// <summary>
        /// Combined with each method name, so "login" is sent to "/services/dr/base/login".
        /// </summary>
        const string methodPath = "/services/dr/base/";

		private IDeviceService deviceService;

        public DoctorBaseService()
        {
        }

		protected override string MethodPath
		{
			get
			{
				return methodPath;
			}
		}

		protected virtual IDeviceService DeviceService
		{
			get
			{
				// Returns the assigned field when set, otherwise resolves from the container on
				// every access.
				if (deviceService != null)
					return deviceService;

				return ObjectContainer.Resolve<IDeviceService>();
			}
			private set
			{
				deviceService = value;
			}
		}

		public Task<string> GetRegCodeAsync(string mobile)
		{
			// The number is concatenated unencoded; UrlEncode escapes only +, #, & and =, so a
			// leading "+86" is sent as "%2B86".
			var request = this.CreateRequest("regCode", Method.GET,"mobile="+mobile);
			return this.ExecuteWithToken<string> (request);
		}

		public Task<string> GetResetPasswordCodeAsync(string mobile)
		{
			var request = this.CreateRequest("resetCode", Method.GET,"mobile="+mobile);
			return this.ExecuteWithToken<string> (request);
		}

		public Task<PostOp.Shared.Models.Doctor> LoginAsync(string mobile, string password)
		{
			// Credentials go in a form-urlencoded body, not the query string, so they do not
			// become part of the throttling key.
			var request = this.CreateRequestWithForm("login", Method.POST, "mobile="+mobile,"password="+password);
            return this.ExecuteWithToken<PostOp.Shared.Models.Doctor>(request);
		}

		public Task<string> LogoutAsync()
		{
			// Without arguments QueryString leaves the address as "logout?", and the POST is sent
			// with no content.
			var request = this.CreateRequest("logout", Method.POST);
			return this.ExecuteWithToken<string> (request);
		}
	
		public Task<string> ChangePasswordAsync(string oldPassword, string newPassword)
		{
			var request = this.CreateRequestWithForm("changePwd", Method.POST, "oldPassword="+oldPassword,"newPassword="+newPassword);
			return this.ExecuteWithToken<string> (request);
		}
		public Task<string> ResetPasswordAsync(string mobile, string newPassword, string randCode)
		{
			var request = this.CreateRequestWithForm("resetPwd", Method.POST, "mobile="+mobile,"newPassword="+newPassword,"randCode="+randCode);
			return this.ExecuteWithToken<string> (request);
		}

		public Task<PostOp.Shared.Models.Doctor> GetCurrentUserAsync()
		{
			var request = this.CreateRequest("current", Method.GET);
			return this.ExecuteWithToken<PostOp.Shared.Models.Doctor> (request);
		}

		public Task<PostOp.Shared.Models.Doctor> RegisterAsync(string mobile, string password, string userName, string randCode)
		{
			var request = this.CreateRequestWithForm("register", Method.POST, "mobile="+mobile,"password="+password,"userName="+userName,"randCode="+randCode);
            return this.ExecuteWithToken<PostOp.Shared.Models.Doctor>(request);
		}

		public Task<Department> GetDepartmentsAsync()
		{
			var request = this.CreateRequest("departments", Method.GET);
			return this.ExecuteWithToken<Department> (request);
		}

		public Task<string> UploadUserPhotoAsync(string path)
		{
			var request = this.CreateRequest("head/upload", Method.POST);
			// Adding a path makes Execute send a multipart POST; the timeout is raised from 35 to
			// 170 seconds for the upload.
			request.Files.Add (path);
            return this.ExecuteWithToken<string>(request, 170);
		}

		public Task<List<Hospital>> SearchHospitalsAsync(string regionCode, string key = "")
		{
			// The default empty key still contains "=", so it is sent as "key=" with an empty
			// value rather than dropped.
			var request = this.CreateRequest("hospitals", Method.GET, "regionCode=" + regionCode, "key=" + key);
			return this.ExecuteWithToken<List<Hospital>> (request);
		}

		public Task<Hospital> CreateHospitalAsync(string regionCode, string hospitalName)
		{
			// Both values travel in the query string, and the POST itself has no body.
			var request = this.CreateRequest("hospital", Method.POST, "regionCode=" + regionCode, "hospitalName=" + hospitalName);
			return this.ExecuteWithToken<Hospital> (request);
		}

		public Task<List<DictItem>> GetTitlesAsync()
		{
			var request = this.CreateRequest("titles", Method.GET);
			return this.ExecuteWithToken<List<DictItem>> (request);
		}

		public Task<DoctorCard> GetECardAsync()
		{
			var request = this.CreateRequest ("doctor/card", Method.GET);
			return this.ExecuteWithToken<DoctorCard> (request);
		}

		public Task<DoctorCard> UpdateECardAsync( bool isMakePhysicalCard, Doctor doctor)
		{
			var body = JsonConvert.SerializeObject (doctor);
			// The bool is formatted as "True" or "False"; the doctor is serialized to JSON and
			// sent as the PUT body.
			var request = this.CreateRequestWithBody ("doctor/card", Method.PUT, body, "isMakePhysicalCard=" + isMakePhysicalCard);
			return this.ExecuteWithToken<DoctorCard> (request);
		}

		public Task<DoctorCard> GetECardByIdAsync(int doctorId)
		{
			var request = this.CreateRequest ("card/byDoctor", Method.GET, "doctorId=" + doctorId);
			return this.ExecuteWithToken<DoctorCard> (request);
		}

		public Task<List<Attachment>> UploadPhotoAsync(List<string> pathList, CancellationTokenSource token)
		{
			var request = CreateRequest ("upload", Method.POST);
			foreach (var item in pathList)
			{
				request.Files.Add (item);			
			}
			// Cancelling the token ends in a WebServiceException carrying the timeout message,
			// because the resulting TaskCanceledException is caught in Execute<T>.
			return this.ExecuteWithToken<List<Attachment>> (request, 170, token);
		}
		public Task<List<Patient>> GetAllPatient(){
			var request = this.CreateRequest("getAllPatient",Method.GET);
			return this.ExecuteWithToken<List<Patient>> (request);
		}

		public Task<List<int>> GetClinicTimeAsync(int doctorId)
		{
			var request = this.CreateRequest ("clinicTime", Method.GET, "doctorId=" + doctorId);
			// Deserialized straight from a JSON array of integers.
			return this.ExecuteWithToken<List<int>>(request);
		}

		public Task<string> PutClinicTimeAsync(string clinicTime)
		{
			// The given string is sent as the PUT body exactly as passed, with no query arguments.
			var request = this.CreateRequestWithBody ("clinicTime", Method.PUT,clinicTime);
			return this.ExecuteWithToken<string>(request);
		}
	}
}
