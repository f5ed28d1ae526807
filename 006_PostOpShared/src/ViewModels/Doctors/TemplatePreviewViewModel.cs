using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Shows a follow-up template as the patient's plan would be: opened with the template (or its
    /// content), the case and whether it may be published for that case. The more button offers
    /// publishing; GetMoreButtonPosDelegate, set by the page, says where its popup goes.
    /// </summary>
    public class TemplatePreviewViewModel : RoutableBaseViewModel
    {
        FollowupTemplate template;
        Case @case;
        bool isEditable;
        string contentString;
        ICommand backCommand;
        ICommand moreCommand;
        ICommand publishCommand;

        public TemplatePreviewViewModel()
        {
            Title = "康复计划预览";
        }

        protected virtual ITemplateService TemplateService
        {
            get { return ObjectContainer.Resolve<ITemplateService>(); }
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get { return ObjectContainer.Resolve<IDoctorFollowupService>(); }
        }

        /// <summary>
        /// Window position (x, y) under the page's more button, for a popup anchored there.
        /// </summary>
        public Func<Tuple<double, double>> GetMoreButtonPosDelegate { get; set; }

        public FollowupTemplate Template
        {
            get { return template; }
            set
            {
                if (template == value)
                    return;
                template = value;
                OnPropertyChanged("Template");
            }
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

        public bool IsEditable
        {
            get { return isEditable; }
            set
            {
                if (isEditable == value)
                    return;
                isEditable = value;
                OnPropertyChanged("IsEditable");
            }
        }

        /// <summary>
        /// The template's content as the page shows it.
        /// </summary>
        public string ContentString
        {
            get { return contentString; }
            set
            {
                if (string.Equals(contentString, value, StringComparison.Ordinal))
                    return;
                contentString = value;
                OnPropertyChanged("ContentString");
            }
        }

        /// <summary>
        /// arg1 is the template (its content is then loaded) or the content itself, arg2 the case,
        /// arg3 whether the template may be published for the case.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
            base.Init(arg1, arg2, arg3);
            Case = arg2 as Case;
            IsEditable = arg3 is bool && (bool)(object)arg3;
            if (arg1 is string)
            {
                ContentString = arg1 as string;
            }
            else
            {
                Template = arg1 as FollowupTemplate;
                if (Template != null)
                    LoadContent();
            }
        }

        async void LoadContent()
        {
            try
            {
                ContentString = await TemplateService.GetTemplateByIdAsync(Template.Id);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        async Task Publish()
        {
            try
            {
                DialogService.ShowLoading("正在生成康复计划");
                var result = await FollowupService.PublishInstance(Case.Id, Template.Id, ContentString);
                DialogService.HideLoading();
                DialogService.Toast(string.IsNullOrEmpty(result) ? "操作成功" : result);
                MessagingService.Send(FollowupMessage.Instance, "Update");
                await NavigationService.PopAsync();
            }
            catch (Exception ex)
            {
                DialogService.HideLoading();
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand BackCommand
        {
            get
            {
                return backCommand ?? (backCommand = new Command(async () =>
                {
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }

        /// <summary>
        /// Publishes the template as the case's plan; only for a case opened as editable.
        /// </summary>
        public ICommand PublishCommand
        {
            get
            {
                return publishCommand ?? (publishCommand = new Command(async () =>
                {
                    if (!IsEditable || Case == null || Template == null)
                        return;
                    await Publish();
                }, 1000));
            }
        }

        public ICommand MoreCommand
        {
            get
            {
                return moreCommand ?? (moreCommand = new Command(() =>
                {
                    if (!IsEditable)
                        return;
                    DialogService.ActionSheet(new ActionSheetConfig()
                        .Add("使用此计划", () => PublishCommand.Execute(null))
                        .SetCancel("取消"));
                }, 1000));
            }
        }
    }
}
