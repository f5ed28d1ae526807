/*
 * Searches diagnoses through the patient follow-up service. It keeps the inherited commands and
 * paging state and replaces only LoadingMoreData. That method queries IPatientFollowupService 20
 * items at a time, appends to Datas in place and then republishes it. HasResults is worked out
 * before the merge rather than after it, and the last-page test uses >=.
 */
using PostOp.Shared.Services;
using Mirolor.XCore;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels
{
    public class PatientDiseaseSearchViewModel : DiseaseSearchViewModel
    {
        /// <summary>
        /// 随访服务获取
        /// </summary>
        private IPatientFollowupService patientFollowupService;

        public PatientDiseaseSearchViewModel()
        {
            Title = "诊断";
            PlaceHolder = "诊断/拼音首字母缩写或中文名称";
        }

        /// <summary>
        /// Resolved from ObjectContainer on the first read and then cached in the field. Because
        /// the property is virtual, a subclass can return a different service.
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
                // false; on page 2 with 40 items kept and an empty response it stays true.
                var searchResult =
                    await
                        this.PatientFollowupService.SearchDiagnosisAsync(this.CustomName, this.pageIdx,
                            20);

                // Computed before this page is merged, from the items that are kept plus this
                // page's results.
                HasResults = ((this.pageIdx == 0 ? 0 : Datas.Count) + searchResult.List.Count) == 0 ? false : true;
                if (this.pageIdx == 0)
                    this.Datas.Clear();

                // Using >= also stops paging when TotalPages is 0 or already passed; for example,
                // with TotalPages 1 paging stops after page 0.
                if (this.pageIdx + 1 >= searchResult.TotalPages)
                {
                    this.CanLoadMoreData = false;
                }
                if (searchResult.List.Count > 0)
                {
                    // Only a non-empty page advances the index, so an empty response leaves the
                    // next load on the same page.
                    this.pageIdx++;
                }
                foreach (var obj in searchResult.List)
                {
                    this.Datas.Add(obj);
                }
                // Items were added to the existing collection one by one. Wrapping them in a new
                // collection gives the Datas setter a new reference, so it raises its change
                // notification.
                Datas = new ObservableCollection<Diagnosis>(this.Datas);
                this.IsFirstAppear = false;
                return true;
            }
            catch (WebServiceException wsEx)
            {
                // Both service errors and any other exception end as a toast with the message and
                // a false return. Nothing has been changed yet when the awaited call is what
                // failed.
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
