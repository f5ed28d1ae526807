using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// A plain web page (agreements, privacy, articles) opened with a title and its url; a
    /// relative url is resolved against the web service by the page. Articles are opened with
    /// canShare, their sub title and picture, so the page can offer sharing them.
    /// </summary>
    public class HtmlViewModel : RoutableWebViewModel
    {
        string subTitle;
        string pictureUrl;
        ICommand shareArticleCommand;

        public HtmlViewModel()
        {
        }

        public string SubTitle
        {
            get { return subTitle; }
            set
            {
                if (string.Equals(subTitle, value, StringComparison.Ordinal))
                    return;
                subTitle = value;
                OnPropertyChanged("SubTitle");
            }
        }

        public string PictureUrl
        {
            get { return pictureUrl; }
            set
            {
                if (string.Equals(pictureUrl, value, StringComparison.Ordinal))
                    return;
                pictureUrl = value;
                OnPropertyChanged("PictureUrl");
            }
        }

        /// <summary>
        /// Title and url.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            Title = arg1 == null ? null : arg1.ToString();
            Url = arg2 == null ? null : arg2.ToString();
        }

        /// <summary>
        /// Title, url, canShare, sub title and picture url of an article.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3, TArg4, TArg5>(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5 = default(TArg5))
        {
            base.Init(arg1, arg2, arg3, arg4, arg5);
            Title = arg1 == null ? null : arg1.ToString();
            SubTitle = arg4 == null ? null : arg4.ToString();
            PictureUrl = arg5 == null ? null : arg5.ToString();
            CanShare = arg3 is bool && (bool)(object)arg3;
            Url = arg2 == null ? null : arg2.ToString();
        }

        /// <summary>
        /// Shares the open article with its title, sub title, url and picture.
        /// </summary>
        public ICommand ShareArticleCommand
        {
            get
            {
                return shareArticleCommand ?? (shareArticleCommand = new Command(o =>
                {
                    if (!CanShare)
                        return;
                    ObjectContainer.Resolve<IShareService>().Share(Title, SubTitle, Url, PictureUrl, ok => { });
                }, 1000));
            }
        }
    }
}
