/*
 * Lists the template choices for a case and turns the one the web page submits into the case's
 * follow-up plan. Refresh loads the templates and hands each one the shared open and delete
 * commands; opening fetches the template content by id and shows it modally. The submitted result
 * comes back as a TemplateChangedMessage, which is subscribed in Init and dropped in OnPoped.
 * Publish sends it to the server, announces the update and leaves. Two more commands pass the same
 * case on to the first-diagnosis and diagnosis-and-operation pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Newtonsoft.Json;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The follow-up templates of the doctor and the public ones, to make a case's plan from: a
    /// template opens in the template web page, and what that page submits becomes the case's
    /// plan. The plan can also come from a first diagnosis, and the case's diagnosis and operation
    /// can be edited first.
    /// </summary>
    public class SelectFollowupTemplateViewModel : BaseViewModel
    {
        Case @case;
        ObservableCollection<FupTemplateDto> templates = new ObservableCollection<FupTemplateDto>();
        ICommand openTemplateCommand;
        ICommand deleteTemplateCommand;
        ICommand firstDiagnosisCommand;
        ICommand diagnosisAndOperationCommand;

        public SelectFollowupTemplateViewModel()
        {
            Title = "选择随访模板";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get { return ObjectContainer.Resolve<IDoctorFollowupService>(); }
        }

        public Case Case
        {
            get { return @case; }
            set
            {
                if (@case == value)
                    return;
                @case = value;
                OnPropertyChanged("Case");
            }
        }

        public ObservableCollection<FupTemplateDto> Templates
        {
            get { return templates; }
            set
            {
                if (templates == value)
                    return;
                templates = value;
                OnPropertyChanged("Templates");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            Case = arg as Case;
            // Unsubscribing first keeps a repeated Init from registering the handler a second
            // time.
            MessagingService.Unsubscribe<TemplateChangedMessage, string>(this, "ChangedMessage");
            // The handler stays registered while the first-diagnosis page sits above this one, so
            // that page's submit reaches Publish here too; only OnPoped removes it.
            MessagingService.Subscribe<TemplateChangedMessage, string>(this, "ChangedMessage", async (s, template) => await Publish(template));
        }

        public override void OnPoped()
        {
            base.OnPoped();
            // Must use the same message type, key and subscriber as the Subscribe call in Init, so
            // that it removes that registration.
            MessagingService.Unsubscribe<TemplateChangedMessage, string>(this, "ChangedMessage");
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
                await Refresh();
        }

        public async Task Refresh()
        {
            try
            {
                // A null reply shows as an empty list.
                var list = await TemplateService.GetTemplatesAsync() ?? new List<FupTemplateDto>();
                foreach (var template in list)
                {
                    // Every template shares these two commands. The row passes its own template as
                    // the parameter, which is how a command knows which template to act on.
                    template.GoToHtmlTemplate = OpenTemplateCommand;
                    template.DeleteCommand = DeleteTemplateCommand;
                }
                Templates = new ObservableCollection<FupTemplateDto>(list);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
            // Cleared after a failure too, so only the first appearance loads.
            IsFirstAppear = false;
        }

        /// <summary>
        /// The template submitted in the web page becomes the case's plan, starting today.
        /// </summary>
        public async Task Publish(string template)
        {
            // A page opened without a case, or an empty submission, does nothing.
            if (Case == null || string.IsNullOrWhiteSpace(template))
                return;
            try
            {
                DialogService.ShowLoading("正在生成随访计划");
                // The case id is cast to int for the service, and the plan is created with today's
                // date.
                var result = await FollowupService.CreateInstanceAsync((int)Case.Id, DateTime.Today, template);
                DialogService.HideLoading();
                // An empty reply gets a generic success toast; any text from the server is shown
                // as it is.
                DialogService.Toast(string.IsNullOrEmpty(result) ? "操作成功" : result);
                // Sends the follow-up update message so that subscribed pages can reload.
                MessagingService.Send(FollowupMessage.Instance, "Update");
                // Back to the page before this one, also from the first diagnosis page.
                await NavigationService.PopToAsync(this);
                await NavigationService.PopAsync();
            }
            catch (Exception ex)
            {
                // The loading indicator is hidden here because the failure can come from the
                // create call or from either navigation step; no further navigation happens then.
                DialogService.HideLoading();
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand OpenTemplateCommand
        {
            get
            {
                return openTemplateCommand ?? (openTemplateCommand = new Command(async t =>
                {
                    var template = t as FupTemplateDto;
                    // Templates without an id are skipped, because the content is fetched by id.
                    if (template == null || !template.Id.HasValue)
                        return;
                    try
                    {
                        var content = await TemplateService.GetTemplateByIdAsync(template.Id.Value);
                        await NavigationService.PushModalAsync<TemplateHtmlViewModel, FupTemplateDto, string, string>(template, JsonConvert.SerializeObject(template), content);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand DeleteTemplateCommand
        {
            get
            {
                return deleteTemplateCommand ?? (deleteTemplateCommand = new Command(async t =>
                {
                    var template = t as FupTemplateDto;
                    // Through the short-circuit, confirmation is asked only for a template that
                    // has an id.
                    if (template == null || !template.Id.HasValue
                        || !await DialogService.ConfirmAsync("是否删除模板 " + template.Name + "？", "确认信息", "确定", "取消"))
                        return;
                    try
                    {
                        // The server's returned text is toasted, and the row leaves the list only
                        // after the call returns without throwing.
                        DialogService.Toast(await TemplateService.DeleteTemplateAsync(template.Id.Value));
                        Templates.Remove(template);
                    }
                    catch (Exception ex)
                    {
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }

        public ICommand FirstDiagnosisCommand
        {
            get
            {
                return firstDiagnosisCommand ?? (firstDiagnosisCommand = new Command(async () =>
                {
                    // Case may be null here; the first-diagnosis page then loads nothing.
                    await NavigationService.PushAsync<SelectFollowupFirstDiagnosisViewModel, Case>(Case, true);
                }, 1000));
            }
        }

        public ICommand DiagnosisAndOperationCommand
        {
            get
            {
                return diagnosisAndOperationCommand ?? (diagnosisAndOperationCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<SelectFollowupDiagnosisAndOperationViewModel, Case>(Case, true);
                }, 1000));
            }
        }
    }
}
