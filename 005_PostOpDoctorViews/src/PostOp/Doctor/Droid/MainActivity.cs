/*
 * Starts the doctor app as its Android launcher activity. On first creation it fills the shared
 * ObjectContainer with platform services and hooks a crash handler. It then loads the Forms app
 * and reads a bundled channel name that feeds both the web layer and analytics. A static flag
 * keeps registration to one pass per process. Exit from the root page and unhandled exceptions
 * both end the same way: the activity is finished, IM is logged out and the process is killed.
 */
using System;
using System.IO;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Droid;
using Mirolor.XForms.Droid.Services.CropService;
using Mirolor.XForms.Services;
using Mirolor.XPlatforms;
using Mirolor.XPlatforms.Devices;
using Mirolor.XPlatforms.Droid;
using Mirolor.XPlatforms.Droid.Devices;
using Mirolor.XPlatforms.Droid.IO;
using Xamarin.Forms;
using Acr.UserDialogs;
using XLabs.Platform.Device;
using XLabs.Forms;
using XLabs.Platform.Mvvm;
using Mirolor.XForms.Droid.Services;
using Xamarin;
using Application = Android.App.Application;
using AndroidEnvironment = Android.Runtime.AndroidEnvironment;
using Bundle = Android.OS.Bundle;
using ConfirmConfig = Mirolor.XCore.Services.ConfirmConfig;
using FileSystemAndroid = Mirolor.XPlatforms.Droid.IO.FileSystemAndroid;
using GeolocatorService = Mirolor.XPlatforms.Droid.Services.GeolocatorService;
using Newtonsoft.Json;
using PhotoPickerService = Mirolor.XForms.Droid.Services.PhotoPickerService.PhotoPickerService;
using JsonSerializer = XLabs.Serialization.JsonNET.JsonSerializer;
using Environment = System.Environment;
using PostOp.Shared.Models;

namespace PostOp.Doctor.Droid
{
    /// <summary>
    /// Because the activity handles ScreenSize and Orientation changes itself, rotation does not
    /// recreate it, and OnCreate also locks it to portrait.
    /// </summary>
    [Activity(Label = "术康医生", Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : XFormsApplicationDroid
    {
        /// <summary>
        /// Static, so it outlives one activity instance: while the process lives, a recreated
        /// MainActivity skips RegisterServices and reuses the filled container.
        /// </summary>
        private static bool isRegisterService = false;

        /// <summary>
        /// Set on the first InitDataAnalysis call; while it is non-null, later calls leave
        /// analytics alone.
        /// </summary>
        private IDataAnalyticService dataAnalyticService;

        public MainActivity()
        {
        }

        /// <summary>
        /// Resolved from the container on every access, so RegisterServices must have run before
        /// anything reads it.
        /// </summary>
        protected virtual IIMService IMService
        {
            get { return ObjectContainer.Resolve<IIMService>(); }
        }

        protected override void OnStart()
        {
            base.OnStart();
            var messageingService = ObjectContainer.Resolve<IMessagingService>();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Insights.Initialize("YOUR_INSIGHTS_API_KEY", this, false);
            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
            UserDialogs.Init(this);
            this.RequestedOrientation = ScreenOrientation.Portrait; //设置横屏ScreenOrientation.Landscape; 设置为竖屏ScreenOrientation.Portrait;

            // The first creation in the process builds the container. Later ones only point the
            // already registered app at this activity, so anything using AppContext reaches a live
            // activity.
            if (!isRegisterService)
            {
                this.RegisterServices();
                isRegisterService = true;
                this.HandleException();
            }
            else
            {
                var app = ObjectContainer.Resolve<IXFormsApp>() as IXFormsApp<XFormsApplicationDroid>;
                app.AppContext = this;
            }
            Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication(new App());
            Mirolor.XForms.Droid.App.Shared.Init();

            try
            {
                // The channel is the whole text of the asset named channel, taken as is, including
                // any trailing newline. If the asset cannot be opened or read, the catch below
                // swallows the error and neither the web channel nor analytics is set.
                using (StreamReader sr = new StreamReader(this.Assets.Open("channel")))
                {
                    var channel = sr.ReadToEnd();
                    PostOp.Core.Services.BaseWebService.Channel = channel;
                    this.InitDataAnalysis(channel);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void HandleException()
        {
            // Registered once per process. Each unhandled exception is appended with a timestamp
            // to postoplog.txt at the root of external storage, reported and marked handled. The
            // handler then blocks for about three seconds (30 sleeps of 100 ms) before finishing
            // the activity, logging out of IM and killing the process.
            AndroidEnvironment.UnhandledExceptionRaiser += (o, e) =>
            {
                var sdCardDir = Android.OS.Environment.ExternalStorageDirectory;
                string path = sdCardDir + "/" + "postoplog.txt";
                File.AppendAllText(path, DateTime.Now + "\r\n" + e.Exception.ToString());
                var ex = e.Exception;
                Insights.Report(e.Exception, Insights.Severity.Warning);

                if (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }

                e.Handled = true;

                for (var i = 0; i < 30; i++)
                {
                    System.Threading.Thread.Sleep(100);
                }

                this.Finish();

                this.IMService.Logout();

                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            };
        }

        private void RegisterServices()
        {
            // The container is swapped in first because every Register call below writes into it.
            // The XFormsAppDroid created next is the instance later OnCreate calls rebind through
            // IXFormsApp.
            ObjectContainer.SetContainer(new PostOp.Core.XLabsContainer());
            var app = new XFormsAppDroid();
            app.Init(this, true);
            PostOp.Core.PostOpCore.Init();

            ObjectContainer.RegisterInstance<IDevice>(AndroidDevice.CurrentDevice);
            ObjectContainer.RegisterInstance<IDisplay>(AndroidDevice.CurrentDevice.Display);
            ObjectContainer.RegisterInstance<IXFormsApp>(app);
            ObjectContainer.Register<IFileSystem, FileSystemAndroid>(LifeStyle.Singleton);
            ObjectContainer.Register<IDeviceExtend, DeviceExtendAndroid>(LifeStyle.Singleton);
            ObjectContainer.Register<IAddressBookService, AddressBookService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDialogService, DialogService>(LifeStyle.Singleton);
            ObjectContainer.Register<IImageHelper, ImageHelper>(LifeStyle.Singleton);
            ObjectContainer.Register<ILogHelper, LogHelper>(LifeStyle.Singleton);
            //模拟器不能使用
            if (AndroidDevice.CurrentDevice == null || AndroidDevice.CurrentDevice.HardwareVersion != "vbox86")
            {
                // Skipped only when the device reports hardware version vbox86; a null
                // CurrentDevice still registers the push service.
                ObjectContainer.Register<IPushService, PushService>(LifeStyle.Singleton);
            }

            string dbFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PostOp.db");
            // The database service and IM storage each open their own connection to this same
            // PostOp.db in the personal folder.
            ObjectContainer.RegisterInstance<PostOp.Shared.Services.IDBService>(new PostOp.Core.Services.DBService(new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid(), new SQLite.Net.SQLiteConnectionString(dbFilePath, true), new JsonSerializer()));
            ObjectContainer.RegisterInstance<IIMStorageService>(new IMStorageService(new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid(), new SQLite.Net.SQLiteConnectionString(dbFilePath, true)));
            ObjectContainer.Register<XLabs.Platform.Services.Geolocation.IGeolocator, GeolocatorService>(LifeStyle.Singleton);
            ObjectContainer.Register<IShareService, Mirolor.XForms.Droid.Services.ShareService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPhotoPickerService, PhotoPickerService>(LifeStyle.Singleton);
            ObjectContainer.Register<IIMService, Mirolor.XForms.Droid.IM.Services.IMService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDataAnalyticService, DataAnalyticService>(LifeStyle.Singleton);
            ObjectContainer.Register<IMaskService, MaskService>(LifeStyle.Singleton);
            // Transient, unlike the singletons around it, so each resolve gets a new context.
            ObjectContainer.Register<ILongRunningContext, LongRunningContext>(LifeStyle.Transient);
            ObjectContainer.Register<ICropService, Mirolor.XForms.Droid.Services.CropService.CropService>(LifeStyle.Singleton);
            ObjectContainer.Register<IRichScanService, RichScanService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPermission, PermissionAndroid>(LifeStyle.Singleton);

            isRegisterService = true;
        }

        /// <summary>
        /// When the root is a NavigationPage with more than one page on its stack, the default back
        /// action pops a page. Otherwise it asks the user to confirm, and only on OK does it shut
        /// down the same way the crash handler does. The method is async void because the override
        /// cannot return a Task.
        /// </summary>
        public override async void OnBackPressed()
        {
            var navigationPage = Xamarin.Forms.Application.Current.MainPage as NavigationPage;
            if (navigationPage != null && navigationPage.Navigation.NavigationStack.Count > 1)
            {
                base.OnBackPressed();
                return;
            }

            ConfirmConfig config = new ConfirmConfig().SetTitle("提示").SetMessage("是否退出应用程序？").SetOkText("确定").SetCancelText("取消");
            var result = await ObjectContainer.Resolve<IDialogService>().ConfirmAsync(config);
            if (result)
            {
                this.Finish();
                this.IMService.Logout();
                Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            }
        }

        private void InitDataAnalysis(string channel)
        {
            // A null or empty channel becomes NoChannel. Only fir, in any casing, keeps
            // AppKeyDoctorDroid; every other channel, including NoChannel, switches to
            // AppKeyDoctorRelDroid. For example, FIR lowers to fir and keeps the first key.
            if (string.IsNullOrEmpty(channel))
            {
                channel = "NoChannel";
            }

            if (this.dataAnalyticService == null)
            {
                this.dataAnalyticService = XLabs.Ioc.Resolver.Resolve<IDataAnalyticService>();

                var appkeyDev = PostOp.Core.Values.DataAnalyticValues.AppKeyDoctorDroid;
                var debug = PostOp.Core.Values.DataAnalyticValues.Debug;
                if (!"fir".Equals(channel.ToLower()))
                {
                    appkeyDev = PostOp.Core.Values.DataAnalyticValues.AppKeyDoctorRelDroid;
                }

                // The service is started with the chosen key and channel before the Debug flag
                // from DataAnalyticValues is applied.
                this.dataAnalyticService.StartWithAppKey(appkeyDev, channel);
                this.dataAnalyticService.SetDebugOn(debug);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only crop results with non-null data go on. They are rebroadcast through
            // MessagingCenter as CropFinished, with CropMessage.Instance as sender and
            // croppedImagePath as the argument.
            if (requestCode == CropService.CROPREQUESTCODE && data != null)
            {
                Bundle extras = data.Extras;
                if (extras != null)
                {
                }
                string croppedImagePath = string.Empty;
                MessagingCenter.Send(CropMessage.Instance, "CropFinished", croppedImagePath);
            }

        }
    }
}
