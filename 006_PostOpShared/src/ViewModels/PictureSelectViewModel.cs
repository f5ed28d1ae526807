using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// 照片选择: the photos kept on the device (the page's picture layout reads them into
    /// PictureList and marks the ones tapped); the chosen ones start a work log, as the photos
    /// just taken do.
    /// </summary>
    public class PictureSelectViewModel : BaseViewModel
    {
        ObservableCollection<PhotoItem> pictureList = new ObservableCollection<PhotoItem>();
        ICommand saveCommand;

        public PictureSelectViewModel()
        {
            Title = "照片选择";
        }

        public ObservableCollection<PhotoItem> PictureList
        {
            get { return pictureList; }
            set
            {
                if (pictureList == value)
                    return;
                pictureList = value;
                OnPropertyChanged("PictureList");
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(() =>
                {
                    var paths = PictureList.Where(p => p.IsSelected).Select(p => p.Url).ToList();
                    if (paths.Count == 0)
                    {
                        DialogService.Toast("没有选中的图片，请重新选择", 3, null);
                        return;
                    }
                    MessagingService.Send<NavigationMessage, List<string>>(NavigationMessage.Instance, NavigationMessage.WorklogAdding, paths);
                }, 1000));
            }
        }
    }
}
