/*
 * Exposes the patient account endpoints as typed async calls: verification codes, login, logout,
 * password changes, registration, the profile, uploads, and doctor and clinic-time lookups. Each
 * method builds a request from a path relative to MethodPath. Name=value strings are added through
 * CreateRequest, form fields through CreateRequestWithForm, or a JSON body through
 * CreateRequestWithBody. The method then returns the task from ExecuteWithToken. The upload
 * methods add local file paths to request.Files and pass an extra argument of 170 to
 * ExecuteWithToken. The deviceService field backs the DeviceService property, which no other
 * member here reads.
 */
using System.Collections.Generic;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using System.Threading.Tasks;
using XLabs.Ioc;
using Newtonsoft.Json;
using Mirolor.XCore.Web;
using Mirolor.XCore;
using System.Net.Http;
using Mirolor.XPlatforms.Services;

namespace PostOp.Core.Services
{
    public partial class PatientBaseService : PatientBaseWebService, IPatientBaseService
    {
        /// <summary>
        /// The prefix ends with '/', and the relative paths in this class have no leading slash.
        /// </summary>
        private const string methodPath = "/services/pt/base/";
        private IDeviceService deviceService;

        public PatientBaseService() { }

        protected override string MethodPath
        {
            get { return methodPath; }
        }

        /// <summary>
        /// Returns the assigned field when it is set. Otherwise it resolves IDeviceService from
        /// ObjectContainer on every read, because the getter does not store what it resolves. Only
        /// this class can assign the field, through the private setter.
        /// </summary>
        protected virtual IDeviceService DeviceService
        {
            get
            {
                return deviceService ?? ObjectContainer.Resolve<IDeviceService>();
            }
            private set
            {
                deviceService = value;
            }
        }

        /// <summary>
        /// Sends one file path. The extra 170 argument is the same value that the other two upload
        /// methods pass.
        /// </summary>
        public Task<List<Attachment>> UploadFileAsync(string path)
        {
            var request = this.CreateRequest("upload", Method.POST);
            request.Files.Add(path);
            return this.ExecuteWithToken<List<Attachment>>(request, 170);
        }


        /// <summary>
        /// A GET to regCode; RegCodeAsync reaches the same path with POST, and
        /// GetResetPasswordCodeAsync and ResetCodeAsync pair the same way for resetCode.
        /// </summary>
        public Task<string> GetRegCodeAsync(string mobile)
        {
            var request = this.CreateRequest("regCode", Method.GET, "mobile=" + mobile);
            return this.ExecuteWithToken<string>(request);
        }
        public Task<string> GetResetPasswordCodeAsync(string mobile)
        {
            var request = this.CreateRequest("resetCode", Method.GET, "mobile="+mobile);
            return this.ExecuteWithToken<string>(request);
        }
        /// <summary>
        /// The mobile number and password go into the form body as plain strings.
        /// </summary>
        public Task<Patient> LoginAsync(string mobile, string password)
        {
            var request = this.CreateRequestWithForm("login", Method.POST, "mobile=" + mobile, "password=" + password);
            return this.ExecuteWithToken<Patient>(request);
        }
        public Task<string> LogoutAsync()
        {
            var request = this.CreateRequest("logout", Method.POST);
            return this.ExecuteWithToken<string>(request);
        }
        /// <summary>
        /// Both passwords go in as form fields, as the login credentials do.
        /// </summary>
        public Task<string> ChangePasswordAsync(string oldPassword, string newPassword)
        {
            var request = this.CreateRequestWithForm("changePwd", Method.POST, "oldPassword=" + oldPassword, "newPassword=" + newPassword);
            return this.ExecuteWithToken<string>(request);
        }
        public Task<string> ResetPasswordAsync(string mobile, string newPassword, string randCode)
        {
            // The mobile number, the new password and randCode are all sent as form fields of one
            // POST.
            var request = this.CreateRequestWithForm("resetPwd", Method.POST, "mobile=" + mobile, "newPassword=" + newPassword, "randCode=" + randCode);
            return this.ExecuteWithToken<string>(request);
        }

        public Task<Patient> GetCurrentUserAsync()
        {
            var request = this.CreateRequest("current", Method.GET);
            return this.ExecuteWithToken<Patient>(request);
        }

        public Task<Patient> UpdateCurrentUserAsync(User p)
        {
            // Json.NET serializes the whole User object with default settings into the PUT body.
            // The reply is typed as Patient, not User.
            var data = JsonConvert.SerializeObject(p);
            var request = this.CreateRequestWithBody("current", Method.PUT, data);
            return this.ExecuteWithToken<Patient>(request);
        }


        public Task<Patient> RegisterAsync(string mobile, string password, string userName)
        {
            // Same "register" path as RegisterUserAsync, but with no randCode field and with the
            // result typed as Patient.
            var request = this.CreateRequestWithForm("register", Method.POST, "mobile=" + mobile, "password=" + password, "userName=" + userName);
            return this.ExecuteWithToken<Patient>(request);
        }

        public Task<string> UploadUserPhotoAsync(string path)
        {
            // Uses the head/upload path and a string result, unlike the Attachment list that the
            // other uploads return.
            var request = this.CreateRequest("head/upload", Method.POST);
            request.Files.Add(path);
            return this.ExecuteWithToken<string>(request, 170);
        }
        public Task<List<Attachment>> UploadPhotoAsync(List<string> pathList)
        {

            var request = this.CreateRequest("upload", Method.POST);
            // An empty list sends the request with no files. A null list throws
            // NullReferenceException in the foreach before any request is built or sent.
            foreach (var path in pathList)
            {
                request.Files.Add(path);
            }
            return this.ExecuteWithToken<List<Attachment>>(request, 170);
        }
        public Task<PatientInfo> GetPatientInfoAsync()
        {
            var request = this.CreateRequest("info", Method.GET);
            return this.ExecuteWithToken<PatientInfo>(request);
        }

        public Task<CheckIn> CheckInAsync()
        {
            var request = this.CreateRequest("checkIn", Method.POST);
            return this.ExecuteWithToken<CheckIn>(request);
        }

        public Task<User> RegisterUserAsync(string mobile, string password, string userName,string randCode)
        {
            // Adds randCode to the registration form and types the result as User.
            var request = this.CreateRequestWithForm("register", Method.POST, "mobile=" + mobile, "password=" + password,
                "userName=" + userName, "randCode="+randCode);
            return this.ExecuteWithToken<User>(request);
        }

        public Task<string> RegCodeAsync(string mobile)
        {
            var request = this.CreateRequest("regCode", Method.POST, "mobile="+mobile);
            return this.ExecuteWithToken<string>(request);
        }
        public Task<string> ResetCodeAsync(string mobile)
        {
            var request = this.CreateRequest("resetCode", Method.POST, "mobile=" + mobile);
            return this.ExecuteWithToken<string>(request);
        }

        public Task<PageableDto<GoodDoctor>> GetDoctorsByHospital(long hospitalId, int pageNumber, int pageSize)
        {
            // hospitalId is a long, and the page fields follow the same "name=value" pattern as
            // the other paged calls.
            var request = this.CreateRequest("doctors/byHospital", Method.GET, "hospitalId=" + hospitalId, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<GoodDoctor>>(request);
        }

        public Task<List<int>> GetClinicTimeAsync(int doctorId)
        {
            var request = this.CreateRequest("clinicTime", Method.GET, "doctorId="+doctorId);
            return this.ExecuteWithToken<List<int>>(request);
        }
    }
}
