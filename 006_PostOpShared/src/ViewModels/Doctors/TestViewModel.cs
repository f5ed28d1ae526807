using System;
using System.Windows.Input;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The developer's test page: opens a routed web (H5) page at the address typed, as a notice
    /// or a chat application would route to it.
    /// </summary>
    public class TestViewModel : BaseViewModel
    {
        string url;
        ICommand openCommand;

        public TestViewModel()
        {
            Title = "测试";
        }

        public string Url
        {
            get { return url; }
            set
            {
                if (string.Equals(url, value))
                    return;
                url = value;
                OnPropertyChanged("Url");
            }
        }

        public ICommand OpenCommand
        {
            get
            {
                return openCommand ?? (openCommand = new Command(async () =>
                {
                    if (string.IsNullOrWhiteSpace(Url))
                    {
                        DialogService.Toast("请输入地址");
                        return;
                    }
                    try
                    {
                        await NavigationService.RouteAsync(IMApplicationType.WebView, Url.Trim(), null);
                    }
                    catch (Exception e)
                    {
                        DialogService.ShowError(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
