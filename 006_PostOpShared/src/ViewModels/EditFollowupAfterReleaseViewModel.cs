/*
 * Edits a released patient's follow-up plan by filling in the load, refresh, toolbar and
 * template-selection hooks of FollowupViewModel. Loading fetches the stored instance JSON from
 * DfService only when the case's instance is past the drafted state. When TemplateItems is
 * non-empty, the case's follow-up plans are fetched and added to GroupedTemplate, each plan
 * grouping its items in ascending order. Confirming the toolbar action copies the start date onto
 * the case and saves the case, then saves the instance with TemplateJson. After both saves succeed
 * it broadcasts a FollowupMessage "Update".
 */
namespace PostOp.Shared.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using PostOp.Shared.Messages;
    using PostOp.Shared.Models;
    using PostOp.Shared.Services;
    using Mirolor.XCore;
    using Mirolor.XCore.Services;

    public class EditFollowupAfterReleaseViewModel : FollowupViewModel
    {
        public EditFollowupAfterReleaseViewModel()
        {
            Title = "修改随访计划";

            ToolBarItemName = "确定";
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
        }

        protected override async Task<bool> GetTemplateJson()
        {
            try
            {
                // A status of 0 or Drafted means there is no stored instance to fetch, so the
                // method reports success and leaves TemplateJson unchanged.
                if (TeamPatient.InstanceStatus == 0 || TeamPatient.InstanceStatus == FollowupStatus.Drafted)
                {
                    return true;
                }

                TemplateJson = await DfService.GetInstanceAsync((int)TeamPatient.Id);

                return true;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
                // Returning false tells the base view model that the template could not be loaded;
                // the user only sees the toast.
                return false;
            }
        }

        protected override async Task OnTemplateUpdated()
        {
            // The toolbar is enabled after every template update, even when TemplateItems is empty
            // and no plans are fetched.
            ToolBarItemEnabled = true;

            if (TemplateItems.Count > 0)
            {
                FollowupPlans = await DfService.GetFollowupPlans(Convert.ToInt32(TeamPatient.Id), string.Empty);

                foreach (var item in FollowupPlans)
                {
                    GroupedTemplate.Add(
                        new System.Linq.CustomSorterGrouping<FollowupPlan, FollowupPlanItem>(
                            item,
                            item.FollowupItems,
                            System.Linq.OrderbyMode.ASC));
                }
            }
        }

        public override async Task<bool> Refresh()
        {
            // Replaces the constructor's title with the patient name, record number and bed number
            // of the current case.
            Title = TeamPatient.PatientName + " 病历号: " +
                TeamPatient.PatientNo + " 床号: " +
                TeamPatient.PatientBedNum;

            if (TemplateItems.Count > 0)
            {
                FollowupPlans = await DfService.GetFollowupPlans(Convert.ToInt32(TeamPatient.Id), string.Empty);

                foreach (var item in FollowupPlans)
                {
                    GroupedTemplate.Add(
                        new System.Linq.CustomSorterGrouping<FollowupPlan, FollowupPlanItem>(
                            item,
                            item.FollowupItems,
                            System.Linq.OrderbyMode.ASC));
                }
            }

            return true;
        }

        protected override async Task OnToolbarTapped()
        {
            var result =
                await DialogService.ConfirmAsync(string.Format("是否修改随访", TeamPatient.PatientName), string.Empty, "是", "否");

            if (result)
            {
                // 提交修改
                try
                {
                    DialogService.ShowLoading("正在修改模版");

                    // The case's start date is set before ModifyCaseAsync, so both service calls
                    // carry the same date; .Value requires InstanceStartDate to be non-null.
                    TeamPatient.InstanceStartDate = InstanceStartDate;

                    await DfService.ModifyCaseAsync(TeamPatient);

                    // Runs after the case is saved, so if this call fails the case change has
                    // already been applied.
                    await DfService.UpdateInstanceAsync(
                        (int)TeamPatient.Id,
                        TeamPatient.InstanceStartDate.Value,
                        TemplateJson);

                    DialogService.Toast("修改成功");

                    // 发送更新消息
                    MessagingService.Send(FollowupMessage.Instance, "Update");
                }
                catch (WebServiceException ex)
                {
                    // Only WebServiceException is caught here; any other exception type leaves
                    // this method.
                    DialogService.Toast(ex.Message);
                }
            }
        }

        protected override async Task OnSelectTemplateTapped()
        {
            // Opens template selection with the current case, so a new template can replace the
            // one being edited.
            await NavigationService.PushAsync<SelectFollowupTemplateViewModel, Case>(TeamPatient, true);
        }
    }
}
