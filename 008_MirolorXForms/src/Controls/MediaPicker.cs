using System;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using XLabs.Platform.Device;
using XLabs.Platform.Services.Media;

namespace Mirolor.XForms.Controls
{
    /// <summary>
    /// Gets one picture from the device's media picker (the MediaPicker of the registered IDevice)
    /// and hands it to the callback. It is created for its effect: the constructor starts the pick.
    /// With the action sheet the user chooses between taking a photo and the album; without it,
    /// fromAlbum says which one is used. A cancelled pick calls nothing back.
    /// </summary>
    public class MediaPicker
    {
        readonly Action<MediaFile> selected;

        /// <summary>
        /// Asks the user whether to take a photo or choose one from the album.
        /// </summary>
        public MediaPicker(Action<MediaFile> selected)
            : this(selected, true, true)
        {
        }

        /// <summary>
        /// Hands the picked picture's path to the callback.
        /// </summary>
        public MediaPicker(Action<string> selected, bool showActionSheet)
            : this(file => selected(file.Path), showActionSheet, true)
        {
        }

        public MediaPicker(Action<MediaFile> selected, bool showActionSheet, bool fromAlbum)
        {
            this.selected = selected;
            if (showActionSheet)
            {
                var dialogService = ObjectContainer.Resolve<IDialogService>();
                dialogService.ActionSheet(new ActionSheetConfig()
                    .Add("拍照", () => Pick(false))
                    .Add("从相册选择", () => Pick(true))
                    .SetCancel("取消"));
            }
            else
            {
                Pick(fromAlbum);
            }
        }

        async void Pick(bool fromAlbum)
        {
            var picker = ObjectContainer.Resolve<IDevice>().MediaPicker;
            var options = new CameraMediaStorageOptions();
            MediaFile file;
            try
            {
                file = fromAlbum ? await picker.SelectPhotoAsync(options) : await picker.TakePhotoAsync(options);
            }
            catch (TaskCanceledException)
            {
                // The user closed the picker without a picture.
                return;
            }
            selected(file);
        }
    }
}
