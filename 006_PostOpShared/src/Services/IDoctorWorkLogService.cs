using PostOp.Shared.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// Contract for the doctor's work log: case dynamics, operation and disease statistics,
    /// check-in and check-out, daily and historical treating data, and the workbench figures.
    /// </summary>
    public interface IDoctorWorkLogService
    {
        /// <summary>
        /// 获取病人动态错误码值
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<List<PatientDetailCategory>> GetCaseDynamicCategoryAsync(long caseId);

        /// <summary>
        /// 病人动态各类别及条数（病人详情的筛选菜单）
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        Task<List<PatientDetailCategory>> GetCountOfTypeWithDynamicAsync(long caseId);

        /// <summary>
        /// 获取病人动态
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="categoryCode"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<CaseDynamic>> GetCaseDynamicListAsync(long caseId,
            string categoryCode, int pageNumber, int pageSize);

        /// <summary>
        /// 手术和疾病统计
        /// </summary>
        /// <returns></returns>
        Task<List<OperationItem>> GetWorkLogStatisticOperation();
        /// <summary>
        /// Disease counterpart of GetWorkLogStatisticOperation, returning the same OperationItem
        /// shape so both lists can be shown by one view.
        /// </summary>
        Task<List<OperationItem>> GetWorkLogStatisticDisease();

        /// <summary>
        /// 获取签到列表
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<DoctorCheckIn>> GetCheckInListAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 签到签退
        /// </summary>
        /// <param name="checkIn"></param>
        /// <param name="checkOut"></param>
        /// <returns></returns>
        Task<DoctorCheckIn> SaveCheckInListAsync(string checkIn, string checkOut);

        /// <summary>
        /// 治疗数据
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        Task<PageableDto<DoctorTreatingData>> GetTreatingDataAsync(int pageNumber, int pageSize);

        /// <summary>
        /// 获取医生工作台
        /// </summary>
        /// <returns></returns>
        Task<WorkBenchPortal> GetDoctorWorkBenchPortal();

        /// <summary>
        /// 保存每日治疗数据
        /// </summary>
        /// <param name="recordDate"></param>
        /// <param name="clinicNumber"></param>
        /// <param name="admissionNumber"></param>
        /// <param name="operationNumber"></param>
        /// <param name="dischargedNumber"></param>
        /// <returns></returns>
        Task<DoctorTreatingData> SaveDailyTreatingData(DateTime recordDate,
            long clinicNumber, long admissionNumber, long operationNumber, long dischargedNumber);

        /// <summary>
        /// 保存历史治疗数据
        /// </summary>
        /// <param name="clinicNumber"></param>
        /// <param name="admissionNumber"></param>
        /// <param name="operationNumber"></param>
        /// <param name="dischargedNumber"></param>
        /// <returns></returns>
        Task<DoctorTreatingTotalData> SaveHistoryTreatingData(long clinicNumber,
            long admissionNumber, long operationNumber, long dischargedNumber);

        /// <summary>
        /// 查看历史治疗数据
        /// </summary>
        /// <returns></returns>
        Task<DoctorTreatingTotalData> GetHistoryTreatingData();

        /// <summary>
        /// 查看每日治疗数据
        /// </summary>
        /// <param name="recordDate"></param>
        /// <returns></returns>
        Task<DoctorTreatingData> GetDailyTreatingData(DateTime recordDate);

        /// <summary>
        /// 获取PostOp工龄
        /// </summary>
        /// <param name="doctorId"></param>
        /// <returns></returns>
        Task<DoctorAndAllCheckIn> GetRank(int? doctorId);

        /// <summary>
        /// 获取十名医生签到时间
        /// </summary>
        /// <returns></returns>
        Task<TopTenWorkingTime> GetTop10DoctorWorkingTime();

        /// <summary>
        /// 获取本周内十名医生签到时间
        /// </summary>
        /// <returns></returns>
        Task<TopTenWorkingTime> GetThisWeekTop10DoctorWorkingTime();

        /// <summary>
        /// 工作台中间数据
        /// </summary>
        /// <returns></returns>
        Task<DoctorIndex> GetDoctorWorkIndex();


        /// <summary>
        /// 获取本周数据
        /// </summary>
        /// <returns></returns>
        Task<CaseData> GetThisWeekData();

        /// <summary>
        /// 获取上周数据
        /// </summary>
        /// <returns></returns>
        Task<CaseData> GetLastWeekData();
    }
}
