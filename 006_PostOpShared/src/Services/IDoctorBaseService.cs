using PostOp.Shared.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// 医生端基础服务
    /// </summary>
    public interface IDoctorBaseService
    {
        #region 属性

        /// <summary>
        /// 医生端通讯服务地址
        /// </summary>
        string HttpUrl { get; }

        #endregion

        #region 分享

        /// <summary>
        /// 分享
        /// </summary>
        /// <param name="platform">平台</param>
        /// <param name="contentType">分享内容类型</param>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <param name="pictureUrl">图片的Url路径</param>
        /// <param name="isSuccess">是否分享成功</param>
        /// <returns></returns>
        Task<int> Share(SharePlatform platform, ShareContentType contentType, string title, string content, string pictureUrl , bool isSuccess);

        #endregion

        #region 登录注册

        /// <summary>
        /// 登入
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Task<Doctor> LoginAsync(string mobile, string password);
        /// <summary>
        /// 获得登录的医生详细
        /// </summary>
        /// <returns></returns>
        Task<Doctor> GetCurrentUserAsync();

        /// <summary>
        /// 更新医生出诊时间
        /// </summary>
        /// <param name="clinicTime"></param>
        /// <returns></returns>
        Task<string> PutClinicTimeAsync(string clinicTime);

        /// <summary>
        /// 根据医生Id获取医生名片
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<DoctorCard> GetECardByIdAsync(int doctorId);

        /// <summary>
        /// Requests a registration verification code by SMS for the mobile number. That code is
        /// passed as randCode to RegisterAsync.
        /// </summary>
        Task<string> GetRegCodeAsync(string mobile);
        /// <summary>
        /// Requests the verification code that ResetPasswordAsync expects as randCode.
        /// </summary>
        Task<string> GetResetPasswordCodeAsync(string mobile);
     
        /// <summary>
        /// 退出
        /// </summary>
        /// <returns></returns>
        Task<string> LogoutAsync();
        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="oldPassword"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        Task<string> ChangePasswordAsync(string oldPassword, string newPassword);
        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="mobile"></param>
        /// <param name="newPassword"></param>
        /// <param name="randCode"></param>
        /// <returns></returns>
        Task<string> ResetPasswordAsync(string mobile, string newPassword, string randCode);

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="mobile"></param> 
        /// <param name="password"></param> 
        /// <param name="userName"></param> 
        /// <param name="randCode"></param>  
        /// <returns></returns>
        Task<Doctor> RegisterAsync(string mobile, string password, string userName, string randCode);

        /// <summary>
        /// 获取所有科室
        /// </summary>
        /// <returns></returns>
        Task<Department> GetDepartmentsAsync();

        /// <summary>
        /// 上传医生头像
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        Task<string> UploadUserPhotoAsync(string path);

        /// <summary>
        /// 带过滤条件搜索医院
        /// </summary>
        /// <param name="regionCode"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        Task<List<Hospital>> SearchHospitalsAsync(string regionCode, string key = "");

        /// <summary>
        /// 新建医院
        /// </summary>
        /// <param name="regionCode"></param>
        /// <param name="hospitalName"></param>
        /// <returns></returns>
        Task<Hospital> CreateHospitalAsync(string regionCode, string hospitalName);

        /// <summary>
        /// 获取职称职位
        /// </summary>
        /// <returns></returns>
        Task<List<DictItem>> GetTitlesAsync();

        /// <summary>
        /// 获取当前登录医生名片
        /// </summary>
        /// <returns></returns>
        Task<DoctorCard> GetECardAsync();

        /// <summary>
        /// 更新医生名片
        /// </summary>
        /// <param name="isMakePhysicalCard"></param>
        /// <param name="doctor"></param>
        /// <returns></returns>
        Task<DoctorCard> UpdateECardAsync(bool isMakePhysicalCard, Doctor doctor);

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="pathList"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        Task<List<Attachment>> UploadPhotoAsync(List<string> pathList, CancellationTokenSource token);
        /// <summary>
        /// 获得我的所有患者列表
        /// </summary>
        Task<List<Patient>> GetAllPatient();

        /// <summary>
        /// 获取门诊时间
        /// </summary>
        /// <param name="doctorId"></param>
        Task<List<int>> GetClinicTimeAsync(int doctorId);
        #endregion
    }
}
