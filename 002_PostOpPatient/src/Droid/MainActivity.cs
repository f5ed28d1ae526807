/*
 * Hosts the Android entry activity: it registers platform and app services in the shared object
 * container once per process, starts the shared Forms app, then reads a channel name from a
 * bundled asset to tag web requests and start analytics. A static flag limits registration to the
 * first creation; later creations only point the registered app object at the new activity.
 * Registration has to come before the channel step, because analytics resolves its service from
 * the container. Unhandled exceptions are logged and end the process, and a back press at the root
 * page asks before exiting.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Acr.UserDialogs;
using XLabs.Forms;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLabs.Platform.Mvvm;
using Xamarin;
using Xamarin.Forms;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Core.Services;
using Mirolor.XForms.Droid;
using Mirolor.XForms.Droid.Services;
using PostOp.Core;
using Mirolor.XForms.Services;
using PostOp.Core.Values;
using Mirolor.XPlatforms.Droid.IO;
using Mirolor.XPlatforms.Devices;
using Mirolor.XPlatforms.Droid.Devices;
using Mirolor.XPlatforms;
using Mirolor.XPlatforms.Droid;
using Mirolor.XForms.Droid.Services.CropService;
using System.IO;
using Android.Util;

namespace PostOp.Patient.Droid
{
    [Activity(Label = "术康", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Icon = "@drawable/icon")]
    public class MainActivity : XFormsApplicationDroid
    {
        /// <summary>
        /// Resolved and started once by InitDataAnalysis; it stays null when the channel asset
        /// can't be read, because that step is then skipped.
        /// </summary>
        IDataAnalyticService dataAnalyticService;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Insights.Initialize("YOUR_INSIGHTS_API_KEY", this);
            Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Never);
            UserDialogs.Init (this);

            RequestedOrientation = ScreenOrientation.Portrait;
            // The static flag outlives this activity, so an activity recreated in the same process
            // skips registration and the crash hook, which would otherwise be attached a second
            // time, and only rebinds the context.
            if (!isRegisterService) {
                RegisterServices ();
                isRegisterService = true;
                HandleException ();
            } else {
                // Points the app object registered in RegisterServices at this new activity
                // instead of the one it was first given.
                var isApp = ObjectContainer.Resolve<IXFormsApp> () as IXFormsApp<XFormsApplicationDroid>;
                isApp.AppContext = (XFormsApplicationDroid)this;
            }

            // Forms must be initialized before the App instance is created and loaded.
            Xamarin.Forms.Forms.Init(this, bundle);
            LoadApplication (new App ());

            Mirolor.XForms.Droid.App.Shared.Init();


            //加载Channel
            try
            {
                // The channel name is the whole text of the asset named channel; if that asset is
                // missing or unreadable, the catch leaves BaseWebService.Channel unchanged and
                // analytics unstarted.
                string channel;
                using (var streamReader = new StreamReader(this.Assets.Open("channel")))
                {
                    channel = streamReader.ReadToEnd();
                }
                // The raw text is stored even when empty; only InitDataAnalysis swaps in a
                // default.
                BaseWebService.Channel = channel;

                InitDataAnalysis(channel);

            }
            catch (System.Exception ex)
            {
            }


        }

        private void HandleException(){
            // Runs for any unhandled managed exception and ends the app rather than letting it
            // continue.
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, e) => {
                Java.IO.File dir = Android.OS.Environment.ExternalStorageDirectory;
                // The log sits at the root of external storage and each entry is appended after a
                // timestamp line.
                string logFilePath = dir + "/postoplog.txt";
                System.IO.File.AppendAllText(logFilePath,DateTime.Now + "\r\n"+e.Exception.ToString());
                Insights.Report(e.Exception);
                // Marking the exception handled lets the steps below finish before the process is
                // ended here.
                e.Handled = true;

                // Waits about 3 seconds in total, 30 sleeps of 100 ms, before closing.
                for (int i = 0; i < 30; i++)
                {
                    System.Threading.Thread.Sleep(100);
                }

                Finish();

                Process.KillProcess(Process.MyPid());
            };
        }

        private void RegisterServices()
        {
            // The container must be set first, since every later Register and Resolve goes through
            // it.
            ObjectContainer.SetContainer(new XLabsContainer());
            var formsApp = new XFormsAppDroid();

            // The forms app is bound to this activity before it is registered as IXFormsApp.
            formsApp.Init(this, true);
            PostOpCore.Init ();

            ObjectContainer.RegisterInstance<XLabs.Platform.Device.IDevice>(AndroidDevice.CurrentDevice);
            ObjectContainer.RegisterInstance<XLabs.Platform.Device.IDisplay>(AndroidDevice.CurrentDevice.Display);
            ObjectContainer.RegisterInstance<IXFormsApp> (formsApp);
            ObjectContainer.Register<IFileSystem, FileSystemAndroid>(LifeStyle.Singleton);
            ObjectContainer.Register<IDeviceExtend, DeviceExtendAndroid>(LifeStyle.Singleton);
            ObjectContainer.Register<IAddressBookService, AddressBookService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDialogService, DialogService>(LifeStyle.Singleton);
            ObjectContainer.Register<IImageHelper, ImageHelper>(LifeStyle.Singleton);
            ObjectContainer.Register<IShareService, ShareService>(LifeStyle.Singleton);
            ObjectContainer.Register<ILogHelper, LogHelper>(LifeStyle.Singleton);

            // When CurrentDevice is null the push service is still registered.
            if (AndroidDevice.CurrentDevice == null || AndroidDevice.CurrentDevice.HardwareVersion != "vbox86")
            {
                // 在vbox86模拟器上有Bug，会导致应用程序不能正常启动。所以这里判断避免在该模拟器上执行InitPushSdk操作。
                ObjectContainer.Register<IPushService, PushService>(LifeStyle.Singleton);
            }
            ObjectContainer.Register<IRichScanService, RichScanService>(LifeStyle.Singleton);

            // The database service and the IM storage both open the same PostOp.db in the app's
            // personal folder, each through its own connection string object.
            var dbPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "PostOp.db");
            ObjectContainer.RegisterInstance<PostOp.Shared.Services.IDBService>(new DBService(new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid(), new SQLite.Net.SQLiteConnectionString(dbPath, true), new XLabs.Serialization.JsonNET.JsonSerializer()));
            ObjectContainer.RegisterInstance<IIMStorageService>(new IMStorageService(new SQLite.Net.Platform.XamarinAndroid.SQLitePlatformAndroid(), new SQLite.Net.SQLiteConnectionString(dbPath, true)));
            ObjectContainer.Register<IIMService, Mirolor.XForms.Droid.IM.Services.IMService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDataAnalyticService, DataAnalyticService>(LifeStyle.Singleton);
            ObjectContainer.Register<IMaskService, MaskService>(LifeStyle.Singleton);
            // Transient, unlike the other registrations, so each resolve yields a new context.
            ObjectContainer.Register<ILongRunningContext, LongRunningContext>(LifeStyle.Transient);
            //用于扫描二维码裁剪图片
            ObjectContainer.Register<ICropService, CropService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPermission, PermissionAndroid> (LifeStyle.Singleton);

            isRegisterService = true;
        }

        private static bool isRegisterService = false;

        /// <summary>
        /// If the main page is a navigation page with more than one page on its stack, the default
        /// back handling runs. Otherwise, including when the main page isn't a navigation page at
        /// all, the user must confirm, and only a yes closes the activity and kills the process.
        /// </summary>
        public override async void OnBackPressed()
        {
            var page = Xamarin.Forms.Application.Current.MainPage as NavigationPage;
            if (page!=null && page.Navigation.NavigationStack.Count > 1)
            {
                base.OnBackPressed ();
            }
            else
            {
                Mirolor.XCore.Services.ConfirmConfig confirmConfig = new Mirolor.XCore.Services.ConfirmConfig().SetTitle("提示").SetMessage("是否退出应用程序？").SetOkText("确定").SetCancelText("取消");
                var result = await ObjectContainer.Resolve<IDialogService>().ConfirmAsync(confirmConfig);
                if (result)
                {
                    Finish();

                    Process.KillProcess(Process.MyPid());
                }
            }
        }
            
        /// <summary>
        /// Null or empty channels become NoChannel. The first app key is kept only for the channel
        /// fir in any letter case: FIR lowercases to fir and keeps AppKeyPatientDroid, while
        /// NoChannel or any other name gets AppKeyPatientRelDroid.
        /// </summary>
        private void InitDataAnalysis(string channel)
        {
            if (string.IsNullOrEmpty(channel))
            {
                channel = "NoChannel";
            }
            // The null check means the service is started at most once per activity instance.
            if (dataAnalyticService == null)
            {
                // Resolves from the container, so RegisterServices must already have run in this
                // process.
                dataAnalyticService = XLabs.Ioc.Resolver.Resolve<IDataAnalyticService>();
                var appKey = DataAnalyticValues.AppKeyPatientDroid;
                var bDebug = DataAnalyticValues.Debug;
                if (!"fir".Equals(channel.ToLower()))
                {
                    appKey = DataAnalyticValues.AppKeyPatientRelDroid;
                }
                dataAnalyticService.StartWithAppKey(appKey, channel);
                dataAnalyticService.SetDebugOn(bDebug);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only crop results that carry data raise CropFinished; other request codes get just
            // the base handling.
            if (requestCode == CropService.CROPREQUESTCODE)
            {
                if (data != null)
                {
                    var photoPath = string.Empty;
                    MessagingCenter.Send<CropMessage, string>(CropMessage.Instance, "CropFinished", photoPath);
                }
            }
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
        }
    }
}
