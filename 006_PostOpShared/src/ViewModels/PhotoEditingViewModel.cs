/*
 * Holds the paths of the photos just taken and the index of the one on screen, for a paging
 * gallery. Init copies the paths and the tapped index, the view reports paging through
 * CurrentImageIndex, and every index change rewrites Title as position over count. DeleteCommand
 * removes the shown path after a confirmation and announces it. It then either leaves the page
 * when no photo remains or points the gallery at a photo that still exists.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// Looks through the photos just taken, starting at the tapped one, and deletes the one
    /// shown; the photo-taking page drops a deleted photo from its list.
    /// </summary>
    public class PhotoEditingViewModel : BaseViewModel
    {
        ObservableCollection<string> imagePathList = new ObservableCollection<string>();
        int initImageIndex;
        int currentImageIndex;
        ICommand deleteCommand;

        public PhotoEditingViewModel()
        {
        }

        public ObservableCollection<string> ImagePathList
        {
            get { return imagePathList; }
            set
            {
                if (imagePathList == value)
                    return;
                imagePathList = value;
                OnPropertyChanged("ImagePathList");
            }
        }

        /// <summary>
        /// The photo the gallery opens at; the page hands it to its gallery.
        /// </summary>
        public int InitImageIndex
        {
            get { return initImageIndex; }
            set
            {
                if (initImageIndex == value)
                    return;
                initImageIndex = value;
                OnPropertyChanged("InitImageIndex");
            }
        }

        /// <summary>
        /// The photo shown; the page sets it as the gallery moves.
        /// </summary>
        public int CurrentImageIndex
        {
            get { return currentImageIndex; }
            set
            {
                if (currentImageIndex == value)
                    return;
                currentImageIndex = value;
                OnPropertyChanged("CurrentImageIndex");
                UpdateTitle();
            }
        }

        /// <summary>
        /// The photo paths and the index of the tapped photo.
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            // Anything but a List<string> gives an empty gallery with an empty title. The index is
            // taken as given, and the delete command's range guard returns early for one outside
            // the list.
            var paths = arg1 as List<string>;
            ImagePathList = paths == null ? new ObservableCollection<string>() : new ObservableCollection<string>(paths);
            var index = arg2 is int ? (int)(object)arg2 : 0;
            // The field is written directly so that no notification or title update fires before
            // the list and InitImageIndex are in place; UpdateTitle then runs once with both.
            currentImageIndex = index;
            InitImageIndex = index;
            UpdateTitle();
        }

        void UpdateTitle()
        {
            Title = ImagePathList.Count == 0 ? string.Empty : string.Format("{0}/{1}", CurrentImageIndex + 1, ImagePathList.Count);
        }

        public ICommand DeleteCommand
        {
            get
            {
                return deleteCommand ?? (deleteCommand = new Command(async () =>
                {
                    if (CurrentImageIndex < 0 || CurrentImageIndex >= ImagePathList.Count)
                        return;
                    var confirmed = await DialogService.ConfirmAsync("要删除这张照片吗？", string.Empty, "删除", "取消");
                    if (!confirmed)
                        return;
                    var path = ImagePathList[CurrentImageIndex];
                    ImagePathList.RemoveAt(CurrentImageIndex);
                    // Sent before the possible pop below, so the listener drops the path even when
                    // the last photo goes.
                    MessagingService.Send<PhotoMessage, string>(PhotoMessage.Instance, "Deleted", path);
                    if (ImagePathList.Count == 0)
                    {
                        await NavigationService.PopAsync(true);
                        return;
                    }
                    // Removing shifts later photos down, so the same index now shows the next
                    // photo; only past the end does it step back. With 3 photos at index 2, a
                    // delete leaves 2 photos and moves to index 1 (2/2). At index 0 the index
                    // stays 0 and the former second photo shows as 1/2.
                    if (CurrentImageIndex >= ImagePathList.Count)
                        CurrentImageIndex = ImagePathList.Count - 1;
                    InitImageIndex = CurrentImageIndex;
                    // Needed when the index did not change, because the setter then skips
                    // UpdateTitle while the count has still dropped.
                    UpdateTitle();
                }, 1000));
            }
        }
    }
}
