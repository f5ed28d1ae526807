/*
 * Drives a camera screen. A shutter tap asks cameraView for a picture. When the bytes arrive they
 * are written to a timestamped .jpg file and handed to the file system service. They are also
 * shrunk into a thumbnail that is appended to a scrolling strip, and the file path is added to
 * PhotoTakingViewModel.ImagePathList. A ConditionLocker tap lock is taken before each capture and
 * released when it completes or the photo limit stops it. Removing a path from the view model's
 * list removes the thumbnail at the same index, so strip order and list order must match.
 */
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using Mirolor.XForms.Controls;
using System.IO;
using PostOp.Shared.ViewModels;
using System.ComponentModel;
using System.Collections.Specialized;

namespace PostOp.Doctor.Views
{
    public partial class PhotoTakingPage : BaseView
    {
        /// <summary>
        /// Shutter gate: acquired in TakePictureButton_Clicked and released in
        /// cameraView_TakePictureCompleted or at the nine-photo limit.
        /// </summary>
        ConditionLocker locker = new ConditionLocker();

        bool isFlashOn;
        /// <summary>
        /// The setter both stores the state and pushes it to cameraView, so any assignment also
        /// switches the camera's flash.
        /// </summary>
        bool IsFlashOn
        {
            get
            {
                return this.isFlashOn;
            }
            set
            {
                this.isFlashOn = value;
                this.cameraView.OnFlashSwitch(this.isFlashOn);
            }
        }

        /// <summary>
        /// Flips the flash and shows a three-second toast saying whether it is now on or off.
        /// </summary>
        void FlashSwitch()
        {
            IsFlashOn = !IsFlashOn;
            string msg = string.Empty;
            if (IsFlashOn)
            {
                msg = "打开闪光灯";
            }
            else
            {
                msg = "关闭闪光灯";
            }
            ObjectContainer.Resolve<IDialogService>().Toast(msg, 3, null, MaskType.Black, true);
        }

        public PhotoTakingPage()
        {
            EnableFirstLoadingAnimation = false;

            InitializeComponent();

            this.takePictureButton.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    TakePictureButton_Clicked();
                })
            });

			cameraView.TakePictureCompleted += cameraView_TakePictureCompleted;

            this.NavigationBarColor = Color.Transparent;
            this.NavigationBar.TintColor = Color.White;

            this.NavigationBar.SeparatorView = new ExtSeparator() { Color = Color.Transparent };
            // The navigation bar title becomes a tappable image that opens the album through the
            // view model's NavigateToAlbumCommand.
            var image = new Image { Source = "ic_photo.png", WidthRequest = 110, HeightRequest = 40, Aspect = Aspect.Fill };

            var layout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = 110,
                HeightRequest = 40,
                Children =
                            {
                                image
                            }
            };

            layout.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() =>
                {
                    // A tap made before a PhotoTakingViewModel is bound does nothing.
                    if (this.BindingContext != null && this.BindingContext is PhotoTakingViewModel)
                    {
                        var vm = this.BindingContext as PhotoTakingViewModel;
                        vm.NavigateToAlbumCommand.Execute(null);
                    }
                })
            });

            this.NavigationBar.TitleView = layout;

            // Runs after InitializeComponent because the setter calls cameraView; it turns the
            // camera's flash off at start.
            IsFlashOn = false;

            var flashButton = new ToolbarItem();
            flashButton.Icon = (FileImageSource)"ic_flash.png";
            flashButton.Command = new Command(() =>
                {
                    FlashSwitch();
                });

            ToolbarItems.Add(flashButton);
        }

		/// <summary>
		/// The lock is released first, so the next capture can start while this photo is still
		/// being stored.
		/// </summary>
		void cameraView_TakePictureCompleted (object sender, byte[] e)
		{
			locker.ReleaseTapLock ();
            
            var fullFileName = GetFileFullName();

            // SaveImageInLocal is not awaited. It returns at its first await, so the file write
            // can still be running while the thumbnail is built below.
            SaveImageInLocal(e, fullFileName);

            var fileSystem = ObjectContainer.Resolve<IFileSystem>();
            fileSystem.SavePhotoByte(e);

            var imageHelpder = Mirolor.XCore.ObjectContainer.Resolve<IImageHelper>();
            // The thumbnail is resized to 240x315 and displayed at 80x105, the same ratio (240/315
            // = 80/105 ≈ 0.762).
            var bytes = imageHelpder.ResizeImageToPortrait(e, 240, 315);
            var memoryStream = new MemoryStream(bytes);
            var image = new Image { Source = ImageSource.FromStream(() => { return memoryStream; }), WidthRequest = 80, HeightRequest = 105, Aspect = Aspect.AspectFill };

            var layout = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children =
                            {
                                image
                            }
            };
            var imageButton = layout;
            if (this.BindingContext != null && this.BindingContext is PhotoTakingViewModel)
            {
                var vm = this.BindingContext as PhotoTakingViewModel;
                // The index is looked up at tap time, so it stays right after earlier thumbnails
                // are removed. For example, after removing the first of three, the former third
                // reports index 1.
                imageButton.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(() =>
                        {
                            var index = this.imagesLayout.Children.IndexOf(imageButton);
                            vm.PictureTappedCommand.Execute(index);
                        })
                });
                // The path is added only when a PhotoTakingViewModel is bound, while the thumbnail
                // is added either way. Strip and list stay index-aligned only with that view model
                // present.
                vm.ImagePathList.Add(fullFileName);
            }

            this.imagesLayout.Children.Add(imageButton);
            // Not awaited; scrolls the strip to its end so the new thumbnail is visible.
            scrollView.ScrollToAsync(this.imagesLayout,ScrollToPosition.End, true);
		}

        /// <summary>
        /// Builds "&lt;LocalPath&gt;/&lt;timestamp&gt;.jpg", creating the directory on first use.
        /// The timestamp runs down to ten-thousandths of a second.
        /// </summary>
        private string GetFileFullName()
        {
            PostOp.Shared.Services.IDeviceService deviceService = ObjectContainer.Resolve<PostOp.Shared.Services.IDeviceService>();
            var directoryPath = deviceService.LocalPath;
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
           var filename = System.DateTime.Now.ToString("yyyy年MM月dd日HH点mm分ss秒ffff");
            return directoryPath+@"/"+filename+".jpg";
        }

        /// <summary>
        /// File.Create replaces any existing file of that name. Any exception from creating or
        /// writing is caught here and not passed to the caller.
        /// </summary>
        private async void SaveImageInLocal(byte[] data, string fullFileName)
        {
            try
            {
                var fileStream = File.Create(fullFileName);
                await fileStream.WriteAsync(data, 0, data.Length);
                fileStream.Flush();
                fileStream.Close();
            }
            catch
            {
            }
        }

        void TakePictureButton_Clicked()
        {
            // More than 8 children means nine thumbnails already exist, so the ninth photo is the
            // last allowed. The lock is released here because no capture will complete to release
            // it.
            if (locker.AcquireTapLock())
            {
                if (this.imagesLayout.Children.Count > 8)
                {
                    ObjectContainer.Resolve<IDialogService>().Toast("最多只能拍摄9张照片", 3, null, MaskType.Black, true);
                    locker.ReleaseTapLock();
                    return;
                }
                this.cameraView.OnTakePicture();
            }
        }


        /// <summary>
        /// Watches the view model so that a new ImagePathList instance gets its CollectionChanged
        /// hooked.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (this.BindingContext != null && this.BindingContext is PhotoTakingViewModel)
            {
                var vm = this.BindingContext as PhotoTakingViewModel;
                vm.PropertyChanged += vm_PropertyChanged;
            }
        }

        /// <summary>
        /// The collection is hooked only when the view model raises a change for ImagePathList, not
        /// when the binding context is set.
        /// </summary>
        void vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (this.BindingContext != null && this.BindingContext is PhotoTakingViewModel)
            {
                var vm = this.BindingContext as PhotoTakingViewModel;

                if (e.PropertyName == "ImagePathList")
                {
                    if (vm.ImagePathList != null)
                    {
                        vm.ImagePathList.CollectionChanged += ImagePathList_CollectionChanged;
                    }
                }
            }

        }

        void ImagePathList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (this.BindingContext != null && this.BindingContext is PhotoTakingViewModel)
            {
                var vm = this.BindingContext as PhotoTakingViewModel;
                // Only removals are mirrored, since additions add their own thumbnail in the
                // capture handler. OldStartingIndex is the removed path's position, which equals
                // its thumbnail's position while both stay aligned.
                if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    this.imagesLayout.Children.RemoveAt(e.OldStartingIndex);
                    scrollView.ScrollToAsync(this.imagesLayout,ScrollToPosition.End, true);
                }

            }
        }
    }
}
