/*
 * Turns the server's doctor work-log endpoints into typed async calls. Each method passes a
 * relative path, an HTTP method and "name=value" strings to CreateRequest. It then returns the
 * task from ExecuteWithToken, whose type argument sets what the reply becomes. MethodPath gives
 * the base class the route prefix. The class holds no state of its own, so the calls can be made
 * in any order. Some methods build their request inside Task.Run and the rest build it on the
 * caller's thread.
 */
using System;
using System.Collections.Generic;
using PostOp.Shared.Services;
using Mirolor.XPlatforms.Services;
using Mirolor.XCore;
using PostOp.Shared.Models;
using System.Threading.Tasks;
using XLabs.Ioc;
using Newtonsoft.Json;
using System.Net.Http;
using Mirolor.XCore.Web;

namespace PostOp.Core.Services
{
    public partial class DoctorWorkLogService : DoctorBaseWebService, IDoctorWorkLogService
    {

        public DoctorWorkLogService() { }

        /// <summary>
        /// Route prefix returned to DoctorBaseWebService; it has no trailing slash, and every
        /// relative path in this class starts with '/'.
        /// </summary>
        protected override string MethodPath
        {
            get { return "/services/dr"; }
        }

        /// <summary>
        /// Takes no parameters; it returns the same List&lt;OperationItem&gt; shape as
        /// GetWorkLogStatisticDisease but from the operation statistic endpoint.
        /// </summary>
        public Task<List<OperationItem>> GetWorkLogStatisticOperation() {


            var request = this.CreateRequest("/workLog/case/statistic/operation",Method.GET);
            return this.ExecuteWithToken<List<OperationItem>>(request);
        }
        public Task<List<OperationItem>> GetWorkLogStatisticDisease() {


            var request = this.CreateRequest("/workLog/case/statistic/disease",Method.GET);
            return this.ExecuteWithToken<List<OperationItem>>(request);
        }
        /// <summary>
        /// An explicit interface implementation, so it can only be called through an
        /// IDoctorWorkLogService reference. Ints become text by concatenation: page 1 of size 20
        /// sends "pageNumber=1" and "pageSize=20".
        /// </summary>
        Task<PageableDto<DoctorCheckIn>> IDoctorWorkLogService.GetCheckInListAsync(int pageNumber, int pageSize)
        {

            var request = this.CreateRequest("/workLog/checkIn/page", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<DoctorCheckIn>>(request);
        }
        /// <summary>
        /// Both times are sent exactly as the caller formats them. A null string concatenates as
        /// empty, so a null checkOut sends "checkOutTime=" with no value.
        /// </summary>
        public Task<DoctorCheckIn> SaveCheckInListAsync(string checkIn, string checkOut) {

            var request = this.CreateRequest("/workLog/checkIn", Method.POST, "checkInTime=" + checkIn, "checkOutTime=" + checkOut);
            return this.ExecuteWithToken<DoctorCheckIn>(request);
        }

        public Task<PageableDto<DoctorTreatingData>> GetTreatingDataAsync(int pageNumber, int pageSize)
        {
            var request = this.CreateRequest("/workLog/treating/page", Method.GET, "pageNumber=" + pageNumber, "pageSize=" + pageSize);
            return this.ExecuteWithToken<PageableDto<DoctorTreatingData>>(request);
        }

        public Task<WorkBenchPortal> GetDoctorWorkBenchPortal()
        {
            // Task.Run given a lambda that returns Task<T> uses the unwrapping overload, so the
            // returned task completes when the request completes, not when it has merely been
            // built.
            return Task.Run(() =>
            {
                var request = this.CreateRequest("/workLog/portal", Method.GET);
                return this.ExecuteWithToken<WorkBenchPortal>(request);
            });
        }


        public Task<DoctorTreatingData> SaveDailyTreatingData(DateTime recordDate, long clinicNumber, long admissionNumber, long operationNumber, long dischargedNumber)
        {
            return Task.Run(() =>
            {
                // The "yyyy-MM-dd" format drops the time of day, so any two DateTimes on the same
                // date send the same recordDate. The four counts are sent as whole numbers.
                var request = this.CreateRequest("/workLog/treating", Method.PUT, "recordDate=" + recordDate.ToString("yyyy-MM-dd"), "clinicNumber=" + clinicNumber, "admissionNumber=" + admissionNumber, "operationNumber=" + operationNumber, "dischargedNumber=" + dischargedNumber);
                return this.ExecuteWithToken<DoctorTreatingData>(request);
            });
        }

        public Task<DoctorTreatingTotalData> SaveHistoryTreatingData(long clinicCount, long admissionCount, long operationCount, long dischargedCount)
        {
            return Task.Run(() =>
            {
                // Writes lifetime totals with PUT; the same DoctorTreatingTotalData type is read
                // back by GetHistoryTreatingData from the statistics path.
                var request = this.CreateRequest("/workLog/treating/history", Method.PUT, "clinicCount=" + clinicCount, "admissionCount=" + admissionCount, "operationCount=" + operationCount, "dischargedCount=" + dischargedCount);
                return this.ExecuteWithToken<DoctorTreatingTotalData>(request);
            });
        }

        public Task<DoctorTreatingTotalData> GetHistoryTreatingData()
        {
            return Task.Run(() =>
            {
                var request = this.CreateRequest("/workLog/treating/statistics", Method.GET);
                return this.ExecuteWithToken<DoctorTreatingTotalData>(request);
            });
        }


        public Task<DoctorTreatingData> GetDailyTreatingData(DateTime recordDate)
        {
            return Task.Run(() =>
            {
                // Same path as SaveDailyTreatingData, but a GET carrying only the formatted date.
                var request = this.CreateRequest("/workLog/treating", Method.GET, "recordDate=" + recordDate.ToString("yyyy-MM-dd"));
                return this.ExecuteWithToken<DoctorTreatingData>(request);
            });
        }

        public Task<DoctorAndAllCheckIn> GetRank(int? doctorId)
        {
            return Task.Run(() =>
            {
                // With no value, the ranking request carries no doctorId parameter at all. With 42
                // it sends "doctorId=42".
                if (!doctorId.HasValue)
                {
                    var request = this.CreateRequest("/workLog/checkIn/ranking", Method.GET);
                    return this.ExecuteWithToken<DoctorAndAllCheckIn>(request);
                }
                else
                {
                    var request = this.CreateRequest("/workLog/checkIn/ranking", Method.GET, "doctorId=" + doctorId.Value);
                    return this.ExecuteWithToken<DoctorAndAllCheckIn>(request);
                }
            });
        }

        /// <summary>
        /// Differs from GetThisWeekTop10DoctorWorkingTime only by endpoint; both return
        /// TopTenWorkingTime.
        /// </summary>
        public Task<TopTenWorkingTime> GetTop10DoctorWorkingTime()
        {
            var request = this.CreateRequest("/workLog/checkIn/top", Method.GET);
            return this.ExecuteWithToken<TopTenWorkingTime>(request);
        }

        public Task<TopTenWorkingTime> GetThisWeekTop10DoctorWorkingTime()
        {
            var request = this.CreateRequest("/workLog/thisWeek/checkInRanking", Method.GET);
            return this.ExecuteWithToken<TopTenWorkingTime>(request);
        }

        public Task<DoctorIndex> GetDoctorWorkIndex()
        {
            var request = this.CreateRequest("/workLog/index", Method.GET);
            return this.ExecuteWithToken<DoctorIndex>(request);
        }




        /// <summary>
        /// This-week and last-week rankings share the CaseData result type and differ only in the
        /// path segment.
        /// </summary>
        public Task<CaseData> GetThisWeekData()
        {
            var request = this.CreateRequest("/workLog/thisWeek/ranking", Method.GET);
            return this.ExecuteWithToken<CaseData>(request);
        }
        public Task<CaseData> GetLastWeekData()
        {
            var request = this.CreateRequest("/workLog/lastWeek/ranking", Method.GET);
            return this.ExecuteWithToken<CaseData>(request);
        }
    }
}
