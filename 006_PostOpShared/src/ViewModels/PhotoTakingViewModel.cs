/*
 * Holds a list of photo paths for a page and turns user actions into navigation. Tapping a photo
 * opens the editing view with a copy of the list and the tapped position. Saving, or picking from
 * the album, sends a "WorklogAdding" navigation message carrying paths, and cancelling pops the
 * page. The list is created in Init, and while the page is pushed a "Deleted" photo message
 * removes the matching path from it. Each command is built on its first read and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore.Mvvm;
using System.Windows.Input;
using PostOp.Shared.Messages;
using Mirolor.XCore.Services;
using System.Collections.ObjectModel;
using Mirolor.XCore;

namespace PostOp.Shared.ViewModels
{
    public class PhotoTakingViewModel : BaseViewModel
    {
        ObservableCollection<string> _imagePathList;

        public override void Init()
        {
            base.Init();
            // Must run before any command or message handler uses ImagePathList, since they
            // dereference it without a null check.
            ImagePathList = new ObservableCollection<string>();
        }

        /// <summary>
        /// Callback handed to the photo picker. A null or empty selection shows a toast asking the
        /// user to choose again. Otherwise the picked paths go straight to navigation and are not
        /// added to ImagePathList.
        /// </summary>
        private void PhotoSelected(List<string> photoList)
        {
            if (photoList == null || photoList.Count <= 0)
            {
                DialogService.Toast("没有选中的图片，请重新选择", 3, null);
                return;
            }

            NavigateToWorklogAddingPageFromWorkBench(photoList);
        }

        async void NavigateToWorklogAddingPageFromWorkBench(List<string> photoList)
        {
            MessagingService.Send<PostOp.Shared.Messages.NavigationMessage, List<string>>(PostOp.Shared.Messages.NavigationMessage.Instance, "WorklogAdding", photoList);
        }

        public ObservableCollection<string> ImagePathList
        {
            get { return _imagePathList; }
            set
            {
                if (_imagePathList == value)
                    return;
                _imagePathList = value;
                // Also raises a change for PictureTappedCommand, so bindings re-read the command
                // when the list instance is replaced.
                OnPropertyChanged("PictureTappedCommand");
                OnPropertyChanged("ImagePathList");
            }
        }

        ICommand _pictureTappedCommand;

        public ICommand PictureTappedCommand
        {
            get
            {
                if (_pictureTappedCommand == null)
                {
                    // The command parameter must unbox to int or the cast throws. ToList passes a
                    // snapshot, so later deletions do not alter what the editing view received.
                    _pictureTappedCommand = new Command((obj) => { NavigationService.PushAsync<PhotoEditingViewModel, List<string>, int>(ImagePathList.ToList(), (int)obj); }, 1000);
                }
                return _pictureTappedCommand;
            }
        }

        ICommand _saveCommand;

        /// <summary>
        /// 保存
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                if (_saveCommand == null)
                {
                    _saveCommand = new Command(async (obj) =>
                    {
                        // Waits one second, then sends whatever paths the list holds at that
                        // moment.
                        await Task.Delay(1000);
                        NavigateToWorklogAddingPageFromWorkBench(ImagePathList.ToList());
                    }, 1000);
                }
                return _saveCommand;
            }
        }

        ICommand _cancelCommand;

        /// <summary>
        /// 取消
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    _cancelCommand = new Command((obj) =>
                    {
                        NavigationService.PopAsync();
                    }, 1000);
                }
                return _cancelCommand;
            }
        }

        ICommand _navigateToAlbumCommand;

        public ICommand NavigateToAlbumCommand
        {
            get
            {
                if (_navigateToAlbumCommand == null)
                {
                    _navigateToAlbumCommand = new Command(async (t) =>
                    {
                        // Resolved on each execution; if no picker is registered, the command does
                        // nothing.
                        var _photoPickerService = ObjectContainer.Resolve<IPhotoPickerService>();
                        if (_photoPickerService != null)
                            _photoPickerService.PickerPhoto(PhotoSelected);
                    }, 1000);
                }
                return _navigateToAlbumCommand;
            }
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // The handler is active only between OnPushed and OnPoped. Remove drops only the first
            // equal entry, and a path that is not in the list leaves it unchanged.
            MessagingService.Subscribe<PhotoMessage, string>(this, "Deleted", (s, e) =>
            {
                ImagePathList.Remove(e);
            });
        }

        public override void OnPoped()
        {
            base.OnPoped();
            // Uses the same message type, argument type and key as the subscription made in
            // OnPushed.
            MessagingService.Unsubscribe<PhotoMessage, string>(this, "Deleted");
        }
    }
}
