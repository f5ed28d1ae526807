/*
 * Declares a push-notification service. It registers the application object, stops and resumes
 * delivery, and sets tags, an alias and badge numbers. It also takes device-token and
 * remote-notification hooks and OnResume/OnPause lifecycle calls. Incoming pushes reach
 * subscribers through the RecevieMessage event as string dictionaries.
 */
using System;
using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    public interface IPushService
    {
        string GetDidRegisterNotification();
        void SetApplication(object application1);  //注册应用程序，Android项目是在Constants.cs文件中，要为相应的Notification设定Handler
        void StopPush();         //停止推送服务
        void ResumePush();       //恢复推送服务

        void ReceiveNotification(string a);

        /// <summary>
        /// Subscribers get each message's data as a string-to-string dictionary.
        /// </summary>
        event EventHandler<Dictionary<string, string>> RecevieMessage;

        void SetAppIconBadgeNumber(object application, int num);
        //ios

        void FailedToRegisterForRemoteNotifications();
        void RegisteredForRemoteNotifications(object deviceToken);
        void ResetBadge();

        string kJPFNetworkDidRegisterNotification();
        void ReceivedRemoteNotification(object userInfo1);
        void SetTag(string[] tag);
        void SetAlias(string alias);
        void SetBage(int bage);
        void OnResume();
        void OnPause();

        /// <summary>
        /// Each of these getters returns a string tied to one network or service event named in the
        /// method.
        /// </summary>
        string GetkJPFNetworkDidCloseNotification();

        string GetkJPFNetworkDidLoginNotification();

        string GetkJPFNetworkDidReceiveMessageNotification();

        string GetkJPFNetworkDidRegisterNotification();

        string GetkJPFServiceErrorNotification();
    }
}
