using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for the patient account: registration and reset codes, login and logout, profile
    /// and photo, file upload, check-in, sharing and reassurance tasks.
    /// </summary>
    public interface IPatientBaseService
    {
        /// <summary>
        /// Read-only base address exposed by the implementation for callers that build request or
        /// resource addresses.
        /// </summary>
        string HttpUrl { get; }

        /// <summary>
        /// Batch form of UploadFileAsync: one local path per file, with the attachments of all
        /// uploads returned in one list.
        /// </summary>
        Task<List<Attachment>> UploadAllFileAsync(List<string> path);

        /// <summary>
        /// 获取注册验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        Task<string> GetRegCodeAsync(string mobile);

        /// <summary>
        /// 获取的重置验证码
        /// </summary>
        /// <param name="mobile"></param>
        /// <returns></returns>
        Task<string> GetResetPasswordCodeAsync(string mobile);

        /// <summary>
        /// 重置密码
        /// </summary>
        Task<string> ResetPasswordAsync(string mobile, string newPassword, string randCode);

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Task<Patient> LoginAsync(string mobile, string password);

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        Task<string> LogoutAsync();

        /// <summary>
        /// 获取userInfo
        /// </summary>
        /// <returns></returns>
        Task<Patient> GetCurrentUserAsync();

        /// <summary>
        /// 上传头像
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        Task<string> UploadUserPhotoAsync(string path);

        /// <summary>
        /// 获取患者基本信息
        /// </summary>
        /// <returns></returns>
        Task<PatientInfo> GetPatientInfoAsync();

        /// <summary>
        /// 签到
        /// </summary>
        /// <returns></returns>
        Task<CheckIn> CheckInAsync();

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        Task<List<Attachment>> UploadFileAsync(string path);

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        Task<Patient> UpdateCurrentUserAsync(User p);

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="password"></param>
        /// <param name="userName"></param>
        /// <param name="randCode"></param>
        /// <returns></returns>
        Task<User> RegisterUserAsync(string mobile, string password, string userName, string randCode);

        /// <summary>
        /// 通过医院搜索医生
        /// </summary>
        Task<PageableDto<GoodDoctor>> GetDoctorsByHospital(long hospitalId, int pageNumber, int pageSize);

        /// <summary>
        /// 获取医生门诊时间
        /// </summary>
        /// <returns></returns>
        Task<List<int>> GetClinicTimeAsync(int doctorId);

        /// <summary>
        /// 分享
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="contentType"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="pictureUrl"></param>
        /// <param name="isSuccess"></param>
        /// <returns></returns>
        Task<int> Share(SharePlatform platform, ShareContentType contentType, string title, string content, string pictureUrl, bool isSuccess);

        /// <summary>
        /// Returns the patient context object; its contents are defined by PatientContext.
        /// </summary>
        Task<PatientContext> GetPatientContext();

        /// <summary>
        /// Returns the full reassurance task list, with no paging, as opposed to GetReassureDetails
        /// below.
        /// </summary>
        Task<List<ReassureTask>> GetReassureTasks();

        /// <summary>
        /// Paged form of the reassurance data; it takes the same pageNumber and pageSize pair as
        /// the other paged calls and returns a PageableDto.
        /// </summary>
        Task<PageableDto<ReassureTask>> GetReassureDetails(int pageNumber, int pageSize);

        /// <summary>
        /// 修改初始密码
        /// </summary>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        Task<string> ChangeDefaultPwd(string newPassword);
    }
}
