/*
 * Lets a doctor add a treatment type under a typed custom name. It builds on the operation search
 * view model, whose Datas list is used for duplicate checking. Saving trims and validates the
 * name, asks the template service to create the operation, then broadcasts the result as a disease
 * message.
 */
using System.Linq;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class NewOperationViewModel : OperationSearchViewModel
    {
        string customName;

        public NewOperationViewModel()
        {
            Title = "新建治疗方式";
        }

        public string CustomName
        {
            get { return customName; }
            set
            {
                // Ordinal comparison returns early on an identical value, so re-setting the same
                // text raises no change notification.
                if (string.Equals(customName, value, System.StringComparison.Ordinal)) return;
                customName = value;
                this.OnPropertyChanged(nameof(CustomName));
            }
        }

        ITemplateService templateService;

        protected virtual ITemplateService TemplateService
        {
            // Resolved from the container on first access and cached afterwards.
            get { return templateService ?? (templateService = ObjectContainer.Resolve<ITemplateService>()); }
        }

        ICommand saveCommand;

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new BaseViewModel.Command(async t =>
                {
                    try
                    {
                        // The null check must come first because Trim on null would throw; the
                        // second test rejects whitespace-only names.
                        if (string.IsNullOrEmpty(CustomName) || string.IsNullOrEmpty(CustomName.Trim()))
                        {
                            DialogService.ShowError("治疗方式不能为空。", 3);
                            return;
                        }

                        // Writing the trimmed value back also notifies bindings, so the field
                        // shows what gets saved.
                        CustomName = CustomName.Trim();

                        // The match is case-sensitive and exact, so "Abc" and "abc" count as
                        // different names.
                        var op = Datas.ToList().Find(c => c.Name == CustomName);
                        if (op != null)
                        {
                            DialogService.ShowError("已有名为 " + CustomName + " 的治疗方式，不能重复添加。", 3);
                            return;
                        }

                        op = await TemplateService.AddOperation(CustomName);
                        MessagingService.Send(DiseaseMessage.Instance, "CreatedOperation", op);
                    }
                    catch (System.Exception ex)
                    {
                        // Any exception from the service ends the save here as a toast, before the
                        // message is sent.
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
