/*
 * Searches treatment methods through the patient follow-up service. It overrides only
 * LoadingMoreData of OperationSearchViewModel and uses that class's pageIdx, CanLoadMoreData,
 * CustomName and Datas. Each call fetches 20 Operation items for the current query and page and
 * sets HasResults from the kept items plus the response. It clears Datas on page zero, advances
 * the page only when items came back, and republishes Datas as a new collection. Failures are
 * shown as toasts and reported as false.
 */
using System;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Messages;
using System.Collections.ObjectModel;

namespace PostOp.Shared.ViewModels
{
    public class PatientOperationSearchViewModel : OperationSearchViewModel
    {
        /// <summary>
        /// 随访服务获取
        /// </summary>
        private IPatientFollowupService patientFollowupService;

        public PatientOperationSearchViewModel()
        {
            Title = "治疗方式";
            PlaceHolder = "治疗方式/拼音首字母缩写或中文名称";
        }

        /// <summary>
        /// Resolved from ObjectContainer on the first read and cached afterwards. Because the
        /// property is virtual, a subclass can supply another service.
        /// </summary>
        protected virtual IPatientFollowupService PatientFollowupService
        {
            get
            {
                if (patientFollowupService == null)
                {
                    patientFollowupService = ObjectContainer.Resolve<IPatientFollowupService>();
                }
                return patientFollowupService;
            }
        }

        /// <summary>
        /// 加载更多
        /// </summary>
        protected override async Task<bool> LoadingMoreData()
        {
            try
            {

                // Example for the HasResults rule below: on page 0 with an empty response it is
                // false; on page 1 with 20 items kept and an empty response it stays true.
                var searchResult =
                    await
                        this.PatientFollowupService.SearchOperationAsync(this.CustomName, this.pageIdx,
                            20);

                // Evaluated before the merge below, so it combines the results kept from earlier
                // pages with this response.
                HasResults = ((this.pageIdx == 0 ? 0 : Datas.Count) + searchResult.List.Count) == 0 ? false : true;
                if (this.pageIdx == 0)
                    this.Datas.Clear();

                // Equality marks the last page. With TotalPages 2, loading page 1 gives 1 + 1 == 2
                // and stops further loads.
                if (this.pageIdx + 1 == searchResult.TotalPages)
                {
                    this.CanLoadMoreData = false;
                }
                if (searchResult.List.Count > 0)
                {
                    // An empty response leaves pageIdx unchanged, so the next load requests the
                    // same page.
                    this.pageIdx++;
                }
                foreach (var obj in searchResult.List)
                {
                    this.Datas.Add(obj);
                }
                Datas = new ObservableCollection<Operation>(this.Datas);
                this.IsFirstAppear = false;
                return true;
            }
            catch (WebServiceException wsEx)
            {
                // The message is shown as a toast and false is returned. If the awaited call is
                // what threw, Datas and the paging state are left as they were.
                DialogService.Toast(wsEx.Message, 3);
                return false;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3);
                return false;
            }
        }
    }
}
