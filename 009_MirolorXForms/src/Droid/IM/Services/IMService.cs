/*
 * Connects an Android app to a chat SDK and translates between the SDK's message objects and the
 * app's own Message model. Register stores the caller's callbacks, initializes the SDK when
 * needed, and then logs in. Login hands the SDK a receive listener that maps incoming messages,
 * raises the stored callbacks, rings, and starts downloads for file-type messages into a local
 * folder. SendMessage maps outgoing messages and reports progress and completion through a
 * per-send listener. The two static Map methods carry type, status, direction, time and body
 * fields in both directions, and every listener depends on them.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Garteria.Ecsdk;
using Com.Garteria.Ecsdk.IM;
using Mirolor.XCore;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Services;
using System;
using System.Collections.Generic;
using System.Linq;
    using System.IO;

namespace Mirolor.XForms.Droid.IM.Services
{
    public class IMService : IIMService
    {
        /// <summary>
        /// The callback fields below are filled by Register and read later by SDK events and
        /// listeners. Each stays null until a callback set supplies it, and every use checks for
        /// null before calling.
        /// </summary>
        private Action<string> onInitError;
        private Action onInitSuccess;
        private Action<string> onDisconnect;
        private Action<ConnectState, string> onConnectState;
        private Action onConnect;
        private Action<GroupNoticeMessage> onReceiveGroupNoticeMessage;
        private Action<Mirolor.XCore.IM.Models.Message> onReceivedMessage;
        private Func<int> onGetOfflineMessage;
        private Action<int> onOfflineMessage;
        private Action<Mirolor.XCore.IM.Models.Message> onReceiveDeskMessage;
        private Action<List<Mirolor.XCore.IM.Models.Message>> onReceiveOfflineMessage;
        private Action<int> onOfflineMessageCount;
        private Action<Mirolor.XCore.IM.Models.Message, string> onDownloadCompleted;
        private Action<Mirolor.XCore.IM.Models.Message, string> onSendMessageComplete;
        private Action<Mirolor.XCore.IM.Models.Message, string> onMessageSending;

        /// <summary>
        /// Saved by Login so that Relogin can log in again with the same values.
        /// </summary>
        private string account,password;
        private string appKey;
        private string appToken;

        /// <summary>
        /// Folder under the app's personal directory for downloaded media. File, image and voice
        /// downloads are all placed here, not only voice.
        /// </summary>
        private string voicePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "ImFiles");

        /// <summary>
        /// The folder is created once at construction, so later downloads can write into it without
        /// checking that it exists.
        /// </summary>
        public IMService()
        {
            if(!Directory.Exists(voicePath))
            {
                Directory.CreateDirectory(voicePath);
            }
        }

        /// <summary>
        /// Resolved from the container on every access rather than cached, so the service in use is
        /// whatever is registered at the time of the call.
        /// </summary>
        protected virtual IIMStorageService StorageService
        {
            get
            {
                return ObjectContainer.Resolve<IIMStorageService>();
            }
        }

        protected virtual IDialogService DialogService
        {
            get
            {
                return ObjectContainer.Resolve<IDialogService>();
            }
        }

        /// <summary>
        /// Session ids whose incoming messages must not play the notification sound. A null list
        /// means every session rings.
        /// </summary>
        public List<string> NoSoundSessions { get; set; }

        /// <summary>
        /// A null initCallbacks or messageCallbacks leaves the matching fields as they were, so an
        /// earlier registration's callbacks stay in effect. Callbacks are copied before the SDK is
        /// touched because the init listener and the login handlers read them.
        /// </summary>
        public void Register(string appKey, string appToken, string account, string password, string subAccount, string subToken, IIMInitCallbacks initCallbacks, IIMMessageCallbacks messageCallbacks)
        {
            if (initCallbacks != null)
            {
                onInitError = initCallbacks.OnInitError;
                onInitSuccess = initCallbacks.OnInitSuccessed;
                onDisconnect = initCallbacks.OnDisconnect;
                onConnectState = initCallbacks.OnConnectState;
                onConnect = initCallbacks.OnConnect;
            }
            if (messageCallbacks != null)
            {
                onReceiveGroupNoticeMessage = messageCallbacks.OnReceiveGroupNoticeMessage;
                onReceivedMessage = messageCallbacks.OnReceivedMessage;
                onGetOfflineMessage = messageCallbacks.OnGetOfflineMessage;
                onOfflineMessage = messageCallbacks.OnOfflineMessage;
                onReceiveDeskMessage = messageCallbacks.OnReceiveDeskMessage;
                onReceiveOfflineMessage = messageCallbacks.OnReceiveOfflineMessage;

                onOfflineMessageCount = messageCallbacks.OnOfflineMessageCount;
                onDownloadCompleted = messageCallbacks.OnDownloadCompleted;
                onSendMessageComplete = messageCallbacks.OnSendMessageComplete;
                onMessageSending = messageCallbacks.OnMessageSending;
            }

            // If the SDK is not yet initialized, login is deferred until the init listener reports
            // success. Otherwise the SDK is already up and Login runs at once.
            if (!ECDevice.IsInitialized)
            {
                // The error callback is captured at this moment. The success lambda reads the
                // field, then logs in with the arguments of this Register call, so login always
                // follows the success callback.
                var listener = new InitListener(onInitError, () =>
                {
                    if (onInitSuccess != null)
                    {
                        onInitSuccess();
                    }

                    Login(appKey, appToken, account, password);

                });
                try
                {
                    // The application context comes from the registered XLabs app. Any exception
                    // from resolving it or from starting initialization is caught here, and
                    // nothing is raised to the caller.
                    var app = ObjectContainer.Resolve<XLabs.Platform.Mvvm.IXFormsApp>() as XLabs.Platform.Mvvm.IXFormsApp<XLabs.Forms.XFormsApplicationDroid>;
                    ECDevice.Initial(app.AppContext, listener);
                }
                catch (Exception ex)
                { 
                }
            }
            else
            {
                Login(appKey, appToken, account, password);
            }
        }

        /// <summary>
        /// Builds the app's standard message-callback object for the given user id. Callers can
        /// pass the result to Register.
        /// </summary>
        public IIMMessageCallbacks GetDefautlCallbacks(int userId)
        {
            return new Mirolor.XForms.Services.IMMessageCallbacks(userId);
        }

        public void DownloadMediaFile(Mirolor.XCore.IM.Models.Message messge, Action<Mirolor.XCore.IM.Models.Message> onDownloadCompleted)
        {
        }

        /// <summary>
        /// Stores the credentials for Relogin, then builds the SDK login parameters. The login uses
        /// forced mode and password authentication.
        /// </summary>
        private void Login(string appKey, string appToken, string account, string password)
        {
            this.appKey = appKey;
            this.appToken = appToken;
            this.account = account;
            this.password = password;

            ECInitParams eCInitParams = new ECInitParams();
            eCInitParams.SetAppKey(appKey);
            eCInitParams.SetToken(appToken);
            eCInitParams.SetUserid(account);
            eCInitParams.SetPwd(password);
            eCInitParams.SetMode(ECInitParams.LoginMode.ForceLogin);
            eCInitParams.SetAuthType(ECInitParams.LoginAuthType.PasswordAuth);

            // Connection events go to this class's handlers, which forward them to the stored init
            // callbacks. Message events go to an OnChatReceiveListener that reads the message
            // callback fields through this instance.
            eCInitParams.Connect += OnConnect;
            eCInitParams.ConnectState += OnConnectState;
            eCInitParams.Disconnect += OnDisconnect;
            eCInitParams.OnChatReceiveListener = new OnChatReceiveListener(this);
            // The login request is made only when the SDK accepts the parameters. On a failed
            // check, nothing is reported.
            if (eCInitParams.Validate())
            {
                ECDevice.Login(eCInitParams);
            }
        }

        void param_ReceiveOfflineMessageCompletion(object sender, EventArgs e)
        {
        }

        private int OnGetOfflineMessage()
        {
            System.Console.WriteLine("Offilne:" + -1);
            return -1;
        }

        private void OnOfflineMessageCount(object sender, OfflineMessageCountEventArgs e)
        {
            System.Console.WriteLine("Offline count:" + e.P0);
            if (onOfflineMessageCount != null)
            {
                onOfflineMessageCount(e.P0);
            }
        }

        private void OnReceiveOfflineMessage(object sender, ReceiveOfflineMessageEventArgs e)
        {
            System.Console.WriteLine("Offline message");
            if (onReceiveOfflineMessage != null)
            {
                var im = ECDevice.ECChatManager;
                var ims = new List<Mirolor.XCore.IM.Models.Message>();
                foreach (var ecmessage in e.P0)
                {
                    var xm = Map(ecmessage);
                    ims.Add(xm);
                }
                onReceiveOfflineMessage(ims);

                foreach (var ecmsg in e.P0)
                {
                    if (ecmsg.MessageType != ECMessage.Type.Txt)
                    {
                        var m = ims.FirstOrDefault(x => x.MessageId == ecmsg.MsgId);
                        if (m != null)
                        {
                            var eb = ecmsg.Body.JavaCast<ECFileMessageBody>();
                            string fileExt = eb.FileExt;
                            eb.LocalUrl = System.IO.Path.Combine(voicePath, System.Guid.NewGuid().ToString() + fileExt);

                            var listener = new DownloadMessageListener(m, onDownloadCompleted);
                            im.DownloadMediaMessage(ecmsg, listener);
                        }
                    }
                }
            }
        }

        private void OnReceiveGroupNoticeMessage(object sender, ReceiveGroupNoticeMessageEventArgs e)
        {
        }

        private void OnReceivedMessage(object sender, ReceivedMessageEventArgs e)
        {
            if (onReceivedMessage != null)
            {
                var message = Map(e.P0);
                onReceivedMessage(message);
                var im = ECDevice.ECChatManager;
                if(e.P0.MessageType != ECMessage.Type.Txt)
                {
                    var eb = e.P0.Body.JavaCast<ECFileMessageBody>();
                    string fileExt = eb.FileExt;
                    eb.LocalUrl = System.IO.Path.Combine(voicePath, System.Guid.NewGuid().ToString() + fileExt);

                    var listener = new DownloadMessageListener(message, onDownloadCompleted);
                    im.DownloadMediaMessage(e.P0, listener);
                }
            }
        }

        /// <summary>
        /// When the SDK supplies no error object, the disconnect callback receives an empty
        /// message.
        /// </summary>
        private void OnDisconnect(object sender, ECDevice.DisconnectEventArgs e)
        {
            if (onDisconnect != null)
            {
                string message = string.Empty;
                if (e.P0 != null)
                {
                    message = e.P0.ErrorMsg;
                }
                onDisconnect(message);
            }
        }

        /// <summary>
        /// The SDK's Connecting and ConnectSuccess map to their own states, and any other SDK state
        /// becomes ConnectFailed. For example, a state of Connecting with a null error produces
        /// (Connecting, "").
        /// </summary>
        private void OnConnectState(object sender, ECDevice.ConnectStateEventArgs e)
        {
            if (onConnectState != null)
            {
                var state = ConnectState.ConnectFailed;
                if (e.P0 == ECDevice.ECConnectState.Connecting)
                {
                    state = ConnectState.Connecting;
                }
                if (e.P0 == ECDevice.ECConnectState.ConnectSuccess)
                {
                    state = ConnectState.ConnectSuccess;
                }

                string message = string.Empty;
                if (e.P1 != null)
                {
                    message = e.P1.ErrorMsg;
                }
                onConnectState(state, message);
            }
        }

        private void OnConnect(object sender, EventArgs e)
        {
            if (onConnect != null)
            {
                onConnect();
            }
        }

        /// <summary>
        /// Bridges the SDK's init events to plain delegates. Register uses it to chain login after
        /// a successful initialization.
        /// </summary>
        class InitListener : Java.Lang.Object, ECDevice.IInitListener
        {
            private Action<string> onError;
            private Action onInit;
            public InitListener(Action<string> onError, Action onInit)
            {
                this.onError = onError;
                this.onInit = onInit;
            }
            /// <summary>
            /// Only the exception's message text reaches the error callback.
            /// </summary>
            public void OnError(Java.Lang.Exception p0)
            {
                if (onError != null)
                {
                    onError(p0.Message);
                }
            }

            public void OnInitialized()
            {
                if (onInit != null)
                {
                    onInit();
                }
            }
        }

        /// <summary>
        /// Handles the result of one media download. It holds the app message that was raised
        /// earlier so the voice duration can be written back to it.
        /// </summary>
        class DownloadMessageListener : Java.Lang.Object, IECChatManagerOnDownloadMessageListener
        {
            private Mirolor.XCore.IM.Models.Message message;
            private Action<Mirolor.XCore.IM.Models.Message, string> onDownloadCompleted;

            public DownloadMessageListener(Mirolor.XCore.IM.Models.Message message, Action<Mirolor.XCore.IM.Models.Message, string> onDownloadCompleted)
            {
                this.message = message;
                this.onDownloadCompleted = onDownloadCompleted;
            }

            /// <summary>
            /// Estimates seconds from file size by dividing the byte count by 650, rounding up, and
            /// clamping to the range 1 to 60. For example, 13,000 bytes gives 20, 100 bytes gives
            /// ceil(0.15) = 1, an empty file gives 0 and then 1, and 50,000 bytes gives 77 and then
            /// 60. A missing file returns 0.
            /// </summary>
            private int calculateVoiceTime(string file)
            {
                if(!File.Exists(file))
                {
                    return 0;
                }
                var length = 0;
                using (var stream = File.OpenRead(file))
                {
                    length = (int)Math.Ceiling(stream.Length / 650d);
                    if(length > 60)
                    {
                        length = 60;
                    }
                    if (length < 1)
                    {
                        length = 1;
                    }
                }
                return length;
            }

            /// <summary>
            /// Acts only on error code 200, with a callback set and a non-null result message.
            /// Other results end here without notice.
            /// </summary>
            public void OnDownloadMessageComplete(ECError p0, ECMessage p1)
            {
                if (p0.ErrorCode == 200 )
                {
                    if (onDownloadCompleted != null)
                    {
                        if (p1 == null)
                        {
                            return;
                        }
                        // The computed duration is set on the SDK body before mapping, so the
                        // message mapped below carries it. It is also copied onto the held
                        // message.
                        if (p1.MessageType == ECMessage.Type.Voice)
                        {
                            var ecvoice = p1.Body.JavaCast<ECVoiceMessageBody>();
                            if (ecvoice != null)
                            {
                                ecvoice.Duration = this.calculateVoiceTime(ecvoice.LocalUrl);
                                message.Body.Duration = ecvoice.Duration;
                            }
                        }
                        else if (p1.MessageType == ECMessage.Type.Image )
                        { 
                        }
                        // The callback receives a fresh mapping of the downloaded SDK message,
                        // with its local path and download flag, not the held object.
                        var m = Map(p1);
                        onDownloadCompleted(m, string.Empty);
                    }
                }
                else
                { 
                }
            }

            public void OnProgress(string msgId, int totalByte, int progressByte)
            {
            }

            public void OnComplete(ECError p0)
            {
            }
        }

        class ConnectListener : Java.Lang.Object, ECDevice.IOnECDeviceConnectListener
        {
            private Action<string> onConnectError;
            private Action<ConnectState, string> onConnectState;
            private Action onConnect;

            public ConnectListener(Action<string> onConnectError, Action<ConnectState, string> onConnectState, Action onConnect)
            {
                this.onConnectError = onConnectError;
                this.onConnectState = onConnectState;
                this.onConnect = onConnect;
            }

            public void OnConnect()
            {
                if (onConnect != null)
                {
                    onConnect();
                }
            }

            public void OnConnectState(ECDevice.ECConnectState p0, ECError p1)
            {
                if (onConnectState != null)
                {
                    string message = string.Empty;
                    if (p1 != null)
                    {
                        message = p1.ErrorMsg;
                    }
                    onConnectState(ConnectState.ConnectFailed, message);
                }
            }

            public void OnDisconnect(ECError p0)
            {
                if (onConnectError != null)
                {
                    onConnectError(p0.ErrorMsg);
                }
            }
        }
        /// <summary>
        /// Created once per send. It keeps the original app message so the completion result can be
        /// tied back to it.
        /// </summary>
        class SendMessageCompleteListener : Java.Lang.Object, IECChatManagerOnSendMessageListener
        {
            private Action<Mirolor.XCore.IM.Models.Message, string> onSendMessageComplete;
            private IMService service;
            private Mirolor.XCore.IM.Models.Message message;

            protected virtual IDialogService DialogService
            {
                get
                {
                    return ObjectContainer.Resolve<IDialogService>();
                }
            }

            public SendMessageCompleteListener(IMService service, Mirolor.XCore.IM.Models.Message message, Action<Mirolor.XCore.IM.Models.Message, string> onSendMessageComplete)
            {
                this.onSendMessageComplete = onSendMessageComplete;
                this.service = service;
                this.message = message;
            }

            /// <summary>
            /// The error text is the numeric error code whenever the code is not 200. A null error
            /// or a 200 code gives an empty string.
            /// </summary>
            public void OnSendMessageComplete(ECError p0, ECMessage p1)
            {
                System.Console.WriteLine("Send Message:" + p1.MsgStatus);
                System.Console.WriteLine("Send Message error code:" + p0.ErrorCode);
                if (onSendMessageComplete != null)
                {
                    var msg = string.Empty;
                    if (p0 != null && p0.ErrorCode != 200)
                    {
                        msg = p0.ErrorCode.ToString();
                    }
                    
                    var m = Map(p1);
                    // The SDK message is mapped, then converted to display form, the same way
                    // received and offline messages are.
                    m = Mirolor.XCore.IM.IMApplicationMessage.ToDisplay(m);
                    if(message != null)
                    {
                        // The SDK result carries no local Id, so it is taken from the message that
                        // was sent. This lets the receiver match the completion to its row. The send
                        // time is also the sent one, since mapping it out and back in gains eight hours.
                        m.Id = message.Id;
                        m.SendTime = message.SendTime;
                    }
                    onSendMessageComplete(m, msg);
                }
            }

            public void OnProgress(string p0, int p1, int p2)
            {
            }

            public void OnComplete(ECError p0)
            {
                System.Console.WriteLine("Send Message:" + p0.ErrorMsg);
            }
        }

        class LogoutListener : Java.Lang.Object, ECDevice.IOnLogoutListener
        {
            public LogoutListener()
            {
            }


            public void OnLogout()
            {
            }
        }

        /// <summary>
        /// Receives all chat events from the SDK after Login. It reads the owning service's
        /// callback fields and folder, so callbacks replaced by a later Register take effect
        /// without a new login.
        /// </summary>
        class OnChatReceiveListener : Java.Lang.Object, IOnChatReceiveListener
        {
            IMService imService;

            /// <summary>
            /// The last offline message count reported by the SDK.
            /// </summary>
            int count = 0;

            public OnChatReceiveListener(IMService imService)
            {
                this.imService = imService;
            }

            /// <summary>
            /// Returns the stored offline count, capped at 200. For example, a reported 350 returns
            /// 200, and a reported 12 returns 12.
            /// </summary>
            public int OnGetOfflineMessage()
            {
                System.Console.WriteLine("Offilne:" + -1);
                if(count > 200)
                {
                    return 200;
                }
                return count;
            }

            public void OnOfflineMessageCount(int p0)
            {
                count = p0;
            }

            public void OnReceiveDeskMessage(ECMessage p0)
            {
            }

            public void OnReceiveGroupNoticeMessage(Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0)
            {
            }

            /// <summary>
            /// Nothing happens, including downloads, unless an offline-message callback is set. The
            /// whole batch is mapped and delivered in one call before any download starts.
            /// </summary>
            public void OnReceiveOfflineMessage(IList<ECMessage> p0)
            {
                System.Console.WriteLine("Offline message");
                if (imService.onReceiveOfflineMessage != null)
                {
                    var im = ECDevice.ECChatManager;
                    var ims = new List<Mirolor.XCore.IM.Models.Message>();
                    foreach (var ecmessage in p0)
                    {
                        var xm = Map(ecmessage);
                        xm = Mirolor.XCore.IM.IMApplicationMessage.ToDisplay(xm);
                        ims.Add(xm);
                    }
                    imService.onReceiveOfflineMessage(ims);

                    foreach (var ecmsg in p0)
                    {
                        if (ecmsg.MessageType == ECMessage.Type.File || ecmsg.MessageType == ECMessage.Type.Image || ecmsg.MessageType == ECMessage.Type.Voice)
                        {
                            // Each SDK message is matched to its mapped copy by message id. The
                            // first match wins, and no download starts when nothing matches.
                            var m = ims.FirstOrDefault(x => x.MessageId == ecmsg.MsgId);
                            if (m != null)
                            {
                                var eb = ecmsg.Body.JavaCast<ECFileMessageBody>();
                                string fileExt = eb.FileExt;
                                // Each download gets a new GUID-based file name in the media
                                // folder, keeping the original extension, so two files with the
                                // same name cannot collide.
                                eb.LocalUrl = System.IO.Path.Combine(imService.voicePath, System.Guid.NewGuid().ToString() + fileExt);

                                var listener = new DownloadMessageListener(m, imService.onDownloadCompleted);
                                im.DownloadMediaMessage(ecmsg, listener);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// One ring marks the end of the offline batch, rather than one ring per offline
            /// message.
            /// </summary>
            public void OnReceiveOfflineMessageCompletion()
            {
                var app = ObjectContainer.Resolve<XLabs.Platform.Mvvm.IXFormsApp>();
                var sessionId = string.Empty;
                imService.Ring(sessionId);
            }

            /// <summary>
            /// Without a received-message callback, the message is dropped: no ring and no
            /// download. The order is callback, then ring for the message's session, then download
            /// of file-type bodies.
            /// </summary>
            public void OnReceivedMessage(ECMessage p0)
            {
                if (imService.onReceivedMessage != null)
                {
                    var message = Map(p0);
                    message = Mirolor.XCore.IM.IMApplicationMessage.ToDisplay(message);
                    imService.onReceivedMessage(message);
                    imService.Ring(message.SessionId);
                    var im = ECDevice.ECChatManager;
                    if (p0.MessageType == ECMessage.Type.File || p0.MessageType == ECMessage.Type.Image || p0.MessageType == ECMessage.Type.Voice)
                    {
                        // Only File, Image and Voice messages are treated as a file body and
                        // downloaded.
                        var eb = p0.Body.JavaCast<ECFileMessageBody>();
                        string fileExt = eb.FileExt;
                        eb.LocalUrl = System.IO.Path.Combine(imService.voicePath, System.Guid.NewGuid().ToString() + fileExt);

                        // The download listener gets the same display-form message passed to the
                        // callback, so its voice duration update lands on that object.
                        var listener = new DownloadMessageListener(message, imService.onDownloadCompleted);
                        im.DownloadMediaMessage(p0, listener);
                    }
                }
            }

            public void OnServicePersonVersion(int p0)
            {
            }

            public void OnSoftVersion(string p0, int p1)
            {
            }
        }

        /// <summary>
        /// Plays the default notification sound once, unless the session is muted. When the
        /// notification stream volume is zero, the player is released without playing. Otherwise it
        /// is released when playback completes. Any exception is written to the console and goes no
        /// further.
        /// </summary>
        private void Ring(string sessionId)
        {
            if (NoSoundSessions != null && NoSoundSessions.Contains(sessionId))
            {
                return;
            }
            try
            {
                var app = ObjectContainer.Resolve<XLabs.Platform.Mvvm.IXFormsApp>() as XLabs.Platform.Mvvm.IXFormsApp<XLabs.Forms.XFormsApplicationDroid>;
                var notification = Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification);
                var mediaPlayer = new Android.Media.MediaPlayer();
                mediaPlayer.SetDataSource(app.AppContext, notification);
                var audioManager = (Android.Media.AudioManager)app.AppContext.GetSystemService(Context.AudioService);
                if (audioManager.GetStreamVolume(Android.Media.Stream.Notification) != 0)
                {
                    mediaPlayer.SetAudioStreamType(Android.Media.Stream.Notification);
                    mediaPlayer.Looping = false;
                    mediaPlayer.Prepare();
                    mediaPlayer.Completion += (s, e) => mediaPlayer.Release();
                    mediaPlayer.Start();
                }
                else
                {
                    mediaPlayer.Release();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("IMService", ex.Message);
            }
        }
        
        /// <summary>
        /// Shows a notification with a green light that is on for 300 ms and off for 1000 ms. The
        /// builder API is used above SDK level 11, and a directly filled Notification is used
        /// otherwise. Both paths post with id 1000, so a new call replaces the notification shown
        /// before.
        /// </summary>
        [Android.Annotation.TargetApi(Value = 11)]
        public void SendNotification(Context context, int icon, NotificationDefaults defaults, bool onlyVibrate, string tickerText, string contentTitle, string contentText)
        {
            NotificationManager notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            if ((int)Build.VERSION.SdkInt > 11)
            {
                Notification.Builder builder = new Notification.Builder(context);
                builder.SetLights(Android.Graphics.Color.Green, 300, 1000)
                    .SetSmallIcon(icon)
                    .SetTicker(tickerText)
                    .SetContentTitle(contentTitle)
                    .SetContentText(contentText);
                if (onlyVibrate)
                {
                    // Masking with Vibrate keeps only the vibrate flag, and only if it was already
                    // set. For example, All becomes Vibrate, and Sound alone becomes no defaults.
                    defaults &= NotificationDefaults.Vibrate;
                }
                builder.SetDefaults(defaults);
                Notification notification = builder.Notification;
                notificationManager.Notify(1000, notification);
            }
            else
            {
                Notification notification = new Notification();
                notification.LedARGB = Android.Graphics.Color.Green;
                notification.LedOnMS = 300;
                notification.LedOffMS = 1000;
                notification.Flags = NotificationFlags.ShowLights | notification.Flags;
                notification.Icon = icon;
                notification.TickerText = CharSequence.ArrayFromStringArray(new[] { tickerText })[0];
                if (onlyVibrate)
                {
                    defaults &= NotificationDefaults.Vibrate;
                }
                notification.Defaults = defaults;
                notificationManager.Notify(1000, notification);
            }
        }

        /// <summary>
        /// Card messages never reach the SDK. They are marked Success and reported complete at
        /// once.
        /// </summary>
        public void SendMessage(Mirolor.XCore.IM.Models.Message message, bool isMcm)
        {
            if (message.Type == MessageType.CardMessage)
            {
                message.Status = MessageStatus.Success;
                if (onSendMessageComplete != null)
                {
                    onSendMessageComplete(message, string.Empty);
                }
                return;
            }
            // The status is set to Sending before mapping, so both the SDK message and the display
            // copy passed to onMessageSending carry Sending.
            message.Status = MessageStatus.Sending;

            var m = Map(message);
            if (onMessageSending != null)
            {
                var m2 = Mirolor.XCore.IM.IMApplicationMessage.ToDisplay(message);
                onMessageSending(m2, string.Empty);
            }
            // The listener keeps the original message so the completion can restore its Id and
            // SendTime.
            ECDevice.ECChatManager.SendMessage(m, new SendMessageCompleteListener(this, message, onSendMessageComplete));
        }

        /// <summary>
        /// Resending goes through the same path as a first send, so a card message is again
        /// reported complete immediately.
        /// </summary>
        public void ResendMessage(Mirolor.XCore.IM.Models.Message message, bool isMcm)
        {
            SendMessage(message, isMcm);
        }

        /// <summary>
        /// Reads stored history through the storage service, passing all four arguments as given.
        /// </summary>
        public List<MessageStorage> GetMessages(int userId, string sessionId, int id, int pageSize)
        {
            return this.StorageService.GetHistoryMessages(userId, sessionId, id, pageSize);
        }

        #region Map
        /// <summary>
        /// Converts an app message to an SDK message. Only File, Image, Text and Voice get a body,
        /// so Location, None and Video are created with a null body. The default type, File,
        /// applies only to an unlisted MessageType.
        /// </summary>
        internal static ECMessage Map(Mirolor.XCore.IM.Models.Message message)
        {
            ECMessage.Type ecType = ECMessage.Type.File;
            ECMessageBody ecBody = null;
            switch (message.Type)
            {
                case MessageType.File:
                    ecType = ECMessage.Type.File;
                    ecBody = new ECFileMessageBody()
                    {
                        Downloaded = message.Body.IsDownload,
                        FileExt = message.Body.FileExt,
                        FileName = message.Body.FileName,
                        Length = message.Body.Length,
                        LocalUrl = message.Body.LocalUrl,
                        RemoteUrl = message.Body.RemoteUrl
                    };
                    break;
                case MessageType.Image:
                    ecType = ECMessage.Type.Image;
                    ecBody = new ECImageMessageBody()
                    {
                        Downloaded = message.Body.IsDownload,
                        FileExt = message.Body.FileExt,
                        FileName = message.Body.FileName,
                        Length = message.Body.Length,
                        LocalUrl = message.Body.LocalUrl,
                        RemoteUrl = message.Body.RemoteUrl,
                        ThumbnailFileUrl = message.Body.ThumbnailFileUrl
                    };
                    break;
                case MessageType.Location:
                    ecType = ECMessage.Type.Location;
                    break;
                case MessageType.None:
                    ecType = ECMessage.Type.None;
                    break;
                case MessageType.Text:
                    ecType = ECMessage.Type.Txt;
                    var t = new ECTextMessageBody(message.Body.Message);
                    ecBody = t;
                    break;
                case MessageType.Video:
                    ecType = ECMessage.Type.Video;
                    break;
                case MessageType.Voice:
                    ecType = ECMessage.Type.Voice;
                    // The voice body is built from a Java file at the message's local path, and
                    // its duration is then taken from the app message.
                    ecBody = new ECVoiceMessageBody(new Java.IO.File(message.Body.LocalUrl), 0)
                    {
                        Downloaded = message.Body.IsDownload,
                        FileExt = message.Body.FileExt,
                        FileName = message.Body.FileName,
                        Length = message.Body.Length,
                        LocalUrl = message.Body.LocalUrl,
                        RemoteUrl = message.Body.RemoteUrl,
                        Duration = message.Body.Duration,
                    };
                    break;
            }
            var ecMessage = ECMessage.CreateECMessage(ecType);
            ecMessage.Body = ecBody;
            ecMessage.Form = message.SenderId;
            ecMessage.To = message.ReceiverId;
            // The session id is set to the receiver id, so the app message's own SessionId is not
            // carried to the SDK.
            ecMessage.SessionId = message.ReceiverId;
            // The time is measured from 1970-01-01 00:00 with no time zone adjustment. For
            // example, a SendTime of 1970-01-02 00:00 gives 86,400,000 ms.
            ecMessage.MsgTime = (long)(message.SendTime - new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds;
            ecMessage.UserData = message.UserData;

            // A direction or status with no case here leaves the value CreateECMessage gave the
            // message.
            switch (message.Direction)
            {
                case MessageDirection.Draft:
                    ecMessage.MessageDirection = ECMessage.Direction.Draft;
                    break;
                case MessageDirection.Receive:
                    ecMessage.MessageDirection = ECMessage.Direction.Receive;
                    break;
                case MessageDirection.Send:
                    ecMessage.MessageDirection = ECMessage.Direction.Send;
                    break;
            }

            switch (message.Type)
            {
                case MessageType.File:
                    ecMessage.MessageType = ECMessage.Type.File;
                    break;
                case MessageType.Image:
                    ecMessage.MessageType = ECMessage.Type.Image;
                    break;
                case MessageType.Location:
                    ecMessage.MessageType = ECMessage.Type.Location;
                    break;
                case MessageType.None:
                    ecMessage.MessageType = ECMessage.Type.None;
                    break;
                case MessageType.Text:
                    ecMessage.MessageType = ECMessage.Type.Txt;
                    break;
                case MessageType.Video:
                    ecMessage.MessageType = ECMessage.Type.Video;
                    break;
                case MessageType.Voice:
                    ecMessage.MessageType = ECMessage.Type.Voice;
                    break;
            }


            switch (message.Status)
            {
                case MessageStatus.Failed:
                    ecMessage.MsgStatus = ECMessage.MessageStatus.Failed;
                    break;
                case MessageStatus.Receive:
                    ecMessage.MsgStatus = ECMessage.MessageStatus.Receive;
                    break;
                case MessageStatus.Sending:
                    ecMessage.MsgStatus = ECMessage.MessageStatus.Sending;
                    break;
                case MessageStatus.Success:
                    ecMessage.MsgStatus = ECMessage.MessageStatus.Success;
                    break;
            }
            System.Console.WriteLine("Map message to ecmessage");
            return ecMessage;
        }

        /// <summary>
        /// Converts an SDK message to an app message. An unmatched type stays File, and an
        /// unmatched status or direction keeps the Message constructor's default. Body fields are
        /// copied only for File, Image, Text and Voice, and only when the cast body is non-null.
        /// </summary>
        internal static Mirolor.XCore.IM.Models.Message Map(ECMessage ecMessage)
        {
            var type = MessageType.File;
            System.Console.WriteLine("type:" + ecMessage.MessageType);
            System.Console.WriteLine("body:" + ecMessage.Body.GetType());
            var textMessage = ecMessage.Body as ECTextMessageBody;
            System.Console.WriteLine("text body:{0}", ecMessage.Body != null);
            if (ecMessage.MessageType == ECMessage.Type.File)
            {
                type = MessageType.File;
            }
            if (ecMessage.MessageType == ECMessage.Type.Image)
            {
                type = MessageType.Image;
            }
            if (ecMessage.MessageType == ECMessage.Type.Location)
            {
                type = MessageType.Location;
            }
            if (ecMessage.MessageType == ECMessage.Type.None)
            {
                type = MessageType.None;
            }
            if (ecMessage.MessageType == ECMessage.Type.Txt)
            {
                type = MessageType.Text;
            }
            if (ecMessage.MessageType == ECMessage.Type.Video)
            {
                type = MessageType.Video;
            }
            if (ecMessage.MessageType == ECMessage.Type.Voice)
            {
                type = MessageType.Voice;
            }

            var message = new Mirolor.XCore.IM.Models.Message(type);
            message.MessageId = ecMessage.MsgId;
            message.SessionId = ecMessage.SessionId;
            message.ReceiverId = ecMessage.To;
            message.SenderId = ecMessage.Form;
            message.UserData = ecMessage.UserData;
            // The epoch used here starts at 08:00, so MsgTime 0 becomes 1970-01-01 08:00 and
            // 86,400,000 ms becomes 1970-01-02 08:00.
            message.SendTime = new DateTime(1970, 1, 1, 8, 0, 0).AddMilliseconds(ecMessage.MsgTime);
            if (ecMessage.MsgStatus == ECMessage.MessageStatus.Failed)
            {
                message.Status = MessageStatus.Failed;
            }
            if (ecMessage.MsgStatus == ECMessage.MessageStatus.Receive)
            {
                message.Status = MessageStatus.Receive;
            }
            if (ecMessage.MsgStatus == ECMessage.MessageStatus.Sending)
            {
                message.Status = MessageStatus.Sending;
            }
            if (ecMessage.MsgStatus == ECMessage.MessageStatus.Success)
            {
                message.Status = MessageStatus.Success;
            }
            if (ecMessage.MessageDirection == ECMessage.Direction.Draft)
            {
                message.Direction = MessageDirection.Draft;
            }
            if (ecMessage.MessageDirection == ECMessage.Direction.Receive)
            {
                message.Direction = MessageDirection.Receive;
            }
            if (ecMessage.MessageDirection == ECMessage.Direction.Send)
            {
                message.Direction = MessageDirection.Send;
            }

            var parc = Parcel.Obtain();
            if (ecMessage.MessageType == ECMessage.Type.File)
            {
                var body = ecMessage.Body.JavaCast<ECFileMessageBody>();
                if (body != null)
                {
                    message.Body.FileExt = body.FileExt;
                    message.Body.FileName = body.FileName;
                    message.Body.IsDownload = body.Downloaded;
                    message.Body.Length = body.Length;
                    message.Body.LocalUrl = body.LocalUrl;
                    message.Body.RemoteUrl = body.RemoteUrl;
                }
            }
            if (ecMessage.MessageType == ECMessage.Type.Image)
            {
                // Image bodies also carry the thumbnail URL and pixel size, which the file branch
                // does not copy.
                var body = ecMessage.Body.JavaCast<ECImageMessageBody>();
                if (body != null)
                {
                    message.Body.FileExt = body.FileExt;
                    message.Body.FileName = body.FileName;
                    message.Body.IsDownload = body.Downloaded;
                    message.Body.Length = body.Length;
                    message.Body.LocalUrl = body.LocalUrl;
                    message.Body.RemoteUrl = body.RemoteUrl;
                    message.Body.ThumbnailFileUrl = body.ThumbnailFileUrl;
                    message.Body.Height = body.Height;
                    message.Body.Width = body.Width;
                }
            }
            if (ecMessage.MessageType == ECMessage.Type.Location)
            {
            }
            if (ecMessage.MessageType == ECMessage.Type.None)
            {
            }
            if (ecMessage.MessageType == ECMessage.Type.Txt)
            {
                var body = ecMessage.Body.JavaCast<ECTextMessageBody>();
                if (body != null)
                {
                    message.Body.Message = body.Message;
                }
            }
            if (ecMessage.MessageType == ECMessage.Type.Video)
            {
            }
            if (ecMessage.MessageType == ECMessage.Type.Voice)
            {
                var body = ecMessage.Body.JavaCast<ECVoiceMessageBody>();
                if (body != null)
                {
                    message.Body.FileExt = body.FileExt;
                    message.Body.FileName = body.FileName;
                    message.Body.IsDownload = body.Downloaded;
                    message.Body.Length = body.Length;
                    message.Body.LocalUrl = body.LocalUrl;
                    message.Body.RemoteUrl = body.RemoteUrl;
                    message.Body.Duration = body.Duration;
                }
            }
            return message;
        }
        #endregion

        public string CurrentConversationSessionId
        {
            get; set;
        }

        /// <summary>
        /// Logs out through the SDK and does not clear the saved credentials or callbacks.
        /// </summary>
        public void Logout()
        {
            ECDevice.Logout(new LogoutListener());
        }

        /// <summary>
        /// Logs in again with the credentials that Login saved. It does nothing until Login has run
        /// with a non-empty app key.
        /// </summary>
        public void Relogin()
        {
            if (!string.IsNullOrEmpty(appKey))
            {
                Login(appKey, appToken, account, password);
            }
        }
    }
}
