/*
 * Static helpers that fetch reference lists (departments, hospitals, doctor titles) from a doctor
 * base service and wrap each result in a new ObservableCollection. They also build one fixed list
 * of four strings locally. The service is resolved once, when the class is first used, and shared
 * by every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using Newtonsoft.Json;
using PostOp.Shared.Models;
using Mirolor.XCore;

namespace PostOp.Shared
{
    public static class BaseDataHelper
    {
        private static readonly bool useCache = false;
        /// <summary>
        /// Resolved during static initialization, so IDoctorBaseService must be registered in
        /// ObjectContainer before any member of this class is first touched.
        /// </summary>
        private static IDoctorBaseService doctorBaseService = ObjectContainer.Resolve<IDoctorBaseService>();

        /// <summary>
        /// 加载科室列表
        /// </summary>
        public async static Task<ObservableCollection<Department>> LoadDepartmentList()
        {
            Department result = await doctorBaseService.GetDepartmentsAsync();
            // A null response or a null Items list yields an empty collection instead of null, so
            // callers can bind the result directly.
            if (result != null && result.Items != null)
                return new ObservableCollection<Department>(result.Items);
            return new ObservableCollection<Department>();
        }

        /// <summary>
        /// 加载医院列表
        /// </summary>
        public async static Task<ObservableCollection<Hospital>> LoadHospitalList(Region region)
        {
            ObservableCollection<Hospital> result = new ObservableCollection<Hospital>();
            // Only six-character codes trigger a search, which uses the first four characters plus
            // "00". For example, "110105" searches "110100". Any other code returns an empty list.
            if (region.Code != null && region.Code.Length == 6)
            {
                List<Hospital> items = await doctorBaseService.SearchHospitalsAsync(string.Format("{0}00", region.Code.Substring(0, 4)),string.Empty);
                result = new ObservableCollection<Hospital>(items);
            }
            else
            {
                result = new ObservableCollection<Hospital>();
            }
            return result;
        }

        /// <summary>
        /// 加载医生职称
        /// </summary>
        public async static Task<ObservableCollection<DictItem>> LoadTitleList()
        {
            // The service result is passed straight to the collection constructor without the null
            // check used for departments.
            List<DictItem> items = await doctorBaseService.GetTitlesAsync();
            return new ObservableCollection<DictItem>(items);
        }

        /// <summary>
        /// Returns a new collection on each call, with the same four entries in the same order.
        /// </summary>
        public static ObservableCollection<string> LoadStopFup()
        {
            ObservableCollection<string> result = new ObservableCollection<string>();
            result.Add("到期终止");
            result.Add("失访");
            result.Add("再次手术");
            result.Add("死亡");
            return result;
        }
    }
}
