/*
 * Backs a modal page that shows an HTML template and listens to messages sent back from that page.
 * Init stores the template object, its JSON and the content string. OnViewAppearing shows a
 * loading indicator. The page then sends JSON messages through FinishedCommand to OnFinished,
 * which closes the modal, hides the indicator, or publishes the submitted data and closes.
 */
using PostOp.Shared.Models;
using Mirolor.XCore.Mvvm;
using System;
using System.Windows.Input;
using PostOp.Shared.Messages;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class TemplateHtmlViewModel : BaseViewModel
    {
        public TemplateHtmlViewModel()
        {

        }

        private string _contentString;

        public string ContentString
        {
            get { return _contentString; }
            set
            {
                // The comparison ignores case, so a value that differs only in letter case is not
                // stored and raises no change notification.
                if (string.Equals(_contentString, value, StringComparison.OrdinalIgnoreCase))
                    return;
                _contentString = value;
                OnPropertyChanged("ContentString");
            }
        }

        private string _templateJson;

        public string TemplateJson
        {
            get { return _templateJson; }
            set
            {
                if (string.Equals(_templateJson, value, StringComparison.OrdinalIgnoreCase))
                    return;
                _templateJson = value;
                OnPropertyChanged("TemplateJson");
            }
        }

        private FupTemplateDto _templateDto;

        public FupTemplateDto TemplateDto
        {
            get { return _templateDto; }
            set
            {
                // Assigning an equal value again is skipped, so no notification is raised.
                if (_templateDto == value)
                    return;
                _templateDto = value;
                OnPropertyChanged("TemplateDto");
            }
        }

        private Action _callBack;

        public Action CallBack
        {
            get { return _callBack; }
            set
            {
                if (_callBack == value)
                    return;
                _callBack = value;
                OnPropertyChanged("CallBack");
            }
        }

        public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
            base.Init(arg1, arg2, arg3);
            // `as` yields null when arg1 is not a FupTemplateDto.
            TemplateDto = arg1 as FupTemplateDto;
            // arg2 and arg3 are converted with ToString, so both must be non-null.
            TemplateJson = arg2.ToString();
            this.ContentString = arg3.ToString();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The indicator stays up until the page reports "rendercomplete".
            this.DialogService.ShowLoading("加载数据");
        }

        protected void OnFinished(string t)
        {
            var jsonSerializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            var data = JsonConvert.DeserializeObject<JSBridgeData>(t, jsonSerializerSettings);
            // The command is lowercased before matching, so "Submit" and "submit" both match;
            // unknown commands do nothing.
            switch (data.Command.ToLower())
            {
                case "back":
                    this.NavigationService.PopModalAsync(true);
                    break;
                case "rendercomplete":
                    // This runs on the thread pool and is not awaited, so OnFinished returns at
                    // once and the indicator hides about two seconds later.
                    Task.Run(async () =>
                    {
                        await Task.Delay(2000);
                        DialogService.HideLoading();
                    });
                    break;
                case "submit":
                    // Subscribers get the submitted data before the modal closes.
                    this.MessagingService.Send(TemplateChangedMessage.Instance, "ChangedMessage", data.Data);
                    this.NavigationService.PopModalAsync(true);
                    break;
                default:
                    break;
            }
        }

        private ICommand _finishedCommand;

        public ICommand FinishedCommand
        {
            get
            {
                // Built once on first access and then reused. The parameter is passed through
                // ToString, so it must be non-null.
                return _finishedCommand ??
                    (_finishedCommand = new Command(t =>
                    {
                        OnFinished(t.ToString());
                    }, 1000));
            }
        }

    }
}
