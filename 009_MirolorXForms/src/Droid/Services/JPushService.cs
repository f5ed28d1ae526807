/*
 * Bridges JPush on Android to the shared push service interface. JpushReceiver takes
 * notification-received broadcasts, resolves the registered IPushService from ObjectContainer and
 * hands it the raw Intent. PushService.ReceivedRemoteNotification then reads the JSON extra into
 * JPushNotification and raises RecevieMessage with a dictionary keyed c, mt and u. PushService
 * also sets tags and the alias, stops and resumes push, and forwards pause and resume to JPush
 * with the application context. Its members shaped for other platforms return empty strings or do
 * nothing.
 */
using System;
using CN.Jpush.Android.Api;
using Android.Content;
using Android.App;
using CN.Jpush.Android.Service;
using System.Collections.Generic;
using Mirolor.XCore;
using Newtonsoft.Json;

namespace Mirolor.XForms.Droid.Services
{
    [BroadcastReceiver]
    [Android.App.IntentFilter(new[] { "cn.jpush.android.intent.NOTIFICATION_RECEIVED" }, Categories = new[] { "com.mirolor.postop.doctor.android", "com.mirolor.postop.paitent.android" })]
    class JpushReceiver : PushReceiver
    {
        XCore.Services.IPushService pushService;
        public JpushReceiver()
        {
        }

        // Resolved on every broadcast; any failure while resolving or handling is swallowed, so
        // base.OnReceive always runs.
        public override void OnReceive(Context ctx, Intent ite)
        {
            try 
            {
                pushService = ObjectContainer.Resolve<XCore.Services.IPushService>();
                if (pushService != null)
                {
                    pushService.ReceivedRemoteNotification(ite);
                }
            }
            catch (Exception)
            {
            }
            base.OnReceive(ctx, ite);
        }
    }

    public class PushService : XCore.Services.IPushService
    {
        public PushService()
        {
            // Debug mode is switched on and JPush is initialised as soon as the service is
            // constructed.
            JPushInterface.SetDebugMode(true);
            JPushInterface.Init(Android.App.Application.Context);
        }

        public void ReceiveNotification(string a)
        {
        }

        public string GetDidRegisterNotification()
        {
            // Every notification-name getter in this class returns an empty string.
            return string.Empty;
        }

        public string GetkJPFNetworkDidCloseNotification()
        {
            return string.Empty;
        }

        public string GetkJPFNetworkDidLoginNotification()
        {
            return string.Empty;
        }

        public string GetkJPFNetworkDidReceiveMessageNotification()
        {
            return string.Empty;
        }

        public string GetkJPFNetworkDidRegisterNotification()
        {
            return string.Empty;
        }

        public string GetkJPFServiceErrorNotification()
        {
            return string.Empty;
        }

        public void getConnectionStatus()
        {
            var vk = JPushInterface.ExtraContentType;
        }

        /// <summary>
        /// 收到通知和消息，目的是让业务应用进行处理
        /// </summary>
        public event EventHandler<Dictionary<string, string>> RecevieMessage;

        public void SetAppIconBadgeNumber(object application, int num)
        {
        }

        public void FailedToRegisterForRemoteNotifications()
        {
        }

        public void RegisteredForRemoteNotifications(object deviceToken)
        {
        }

        public void ResetBadge()
        {
        }

        public void StopPush()
        {
            JPushInterface.StopPush(Android.App.Application.Context);
        }

        public void ResumePush()
        {
            JPushInterface.ResumePush(Android.App.Application.Context);
        }

        public string kJPFNetworkDidRegisterNotification()
        {
            return string.Empty;
        }

        public void ReceivedRemoteNotification(object userInfo1)
        {
            // The receiver passes the broadcast Intent; any other argument makes this cast throw.
            var intent = (Intent)userInfo1;
            var jsonValue = intent.GetStringExtra(JPushInterface.ExtraExtra);
            // A missing or blank extra raises no event.
            if (string.IsNullOrWhiteSpace(jsonValue))
            {
                return;
            }

            JPushNotification jpNotification = null;
            try
            {
                // If parsing fails, jpNotification stays null; the property reads below then
                // throw, the catch drops the message, and no event is raised.
                jpNotification = JsonConvert.DeserializeObject<JPushNotification>(jsonValue);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            try
            {
                Dictionary<string, string> userInfo = new Dictionary<string, string>();
                // Keys repeat the JSON names c, mt and u; a field missing from the JSON gives a
                // null value, which Dictionary accepts.
                userInfo.Add("c", jpNotification.Category);
                userInfo.Add("mt", jpNotification.MessageType);
                userInfo.Add("u", jpNotification.Time);

                // With no subscriber, Invoke throws and the catch drops the message silently.
                RecevieMessage.Invoke(null, userInfo);
            }
            catch (Exception)
            {
            }
        }

        public void SetTag(string[] tag)
        {
            Android.Content.Context context = Android.App.Application.Context;
            // No callback is given, so the tag result is never observed, unlike SetAlias.
            CN.Jpush.Android.Api.JPushInterface.SetTags(context, tag, null);
        }

        public void SetAlias(string alias)
        {
            Android.Content.Context context = Android.App.Application.Context;
            // A failed result from the callback sets the alias once more, and that second attempt
            // is not retried.
            CN.Jpush.Android.Api.JPushInterface.SetAlias(context, alias, new TagAliseCallBack());
        }

        public void SetApplication(object application1)
        {
        }

        public void SetBage(int bage)
        {
        }

        public void OnResume()
        {
            Android.Content.Context context = Android.App.Application.Context;
            JPushInterface.OnResume(context);
        }

        public void OnPause()
        {
            Android.Content.Context context = Android.App.Application.Context;
            JPushInterface.OnPause(context);
        }
    }

    /// <summary>
    /// Retries the alias once when JPush reports a non-zero result code.
    /// </summary>
    class TagAliseCallBack : Java.Lang.Object, CN.Jpush.Android.Api.ITagAliasCallback
    {
        /// <summary>
        /// Stays true unless the second constructor passes false; the parameterless one used by
        /// SetAlias keeps it true.
        /// </summary>
        readonly bool retry = true;

        public TagAliseCallBack()
        {
        }

        public TagAliseCallBack(bool retry)
        {
            this.retry = retry;
        }

        public void GotResult(int p0, string p1, ICollection<string> p2)
        {
            // A zero p0 ends here; otherwise p1, the alias reported back, is sent again with a
            // callback constructed with retry false.
            if (p0 != 0 && retry)
            {
                // alias 设置失败
                Android.Content.Context context = Android.App.Application.Context;
                CN.Jpush.Android.Api.JPushInterface.SetAlias(context, p1, new TagAliseCallBack(false));
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Shape of the JSON extra, with properties c, mt and u, all kept as strings.
    /// </summary>
    class JPushNotification
    {
        [JsonProperty("c")]
        public string Category { get; set; }
        [JsonProperty("mt")]
        public string MessageType { get; set; }
        [JsonProperty("u")]
        public string Time { get; set; }
        public JPushNotification()
        {

        }
    }
}
