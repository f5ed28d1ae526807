using System;
using System.Collections.Generic;
using PostOp.Shared.Models;
using Mirolor.XCore;
using Mirolor.XCore.IM.Models;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// ContextService.
    /// </summary>
    public class ContextService : IContextService
    {
        private User currentUser;
        private IDeviceService deviceService;

        /// <summary>
        /// 创建ContextService.
        /// </summary>
        public ContextService()
        {
            // The device service is resolved once here, so it must be registered in the container
            // before this service is built.
            this.deviceService = ObjectContainer.Resolve<IDeviceService>();
            NeedFollowMe = false;
            CurrentChatGroups = new List<ChatGroup>();
        }

        /// <summary>
        /// 当前用户发生变化
        /// </summary>
        public event EventHandler OnCurrentUserChanged;

        /// <summary>
        /// 获取应用程序类型ID
        /// </summary>
        public long AppType
        {
            get
            {
                // Each read asks the device service again, so AppType and AppVersion follow
                // whatever it currently reports.
                return this.deviceService.Get().AppType;
            }
        }

        /// <summary>
        /// 获取当前应用程序版本
        /// </summary>
        public string AppVersion
        {
            get
            {
                return this.deviceService.Get().AppVersion;
            }
        }

        /// <summary>
        /// 当前医生信息
        /// </summary>
        public User CurrentUser
        {
            get
            {
                return this.currentUser;
            }

            set
            {
                this.currentUser = value;

                // Handlers run synchronously on the setter's thread, and they also run when the
                // same user, or null, is assigned again.
                if (this.OnCurrentUserChanged != null)
                {
                    // Event args are passed as null, so handlers must read CurrentUser instead of
                    // expecting data in the args.
                    this.OnCurrentUserChanged(this, null);
                }
            }
        }

        /// <summary>
        /// Gets or sets the current user account status.
        /// </summary>
        /// <value>The current user account status.</value>
        public UserAccountStatus CurrentUserAccountStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 视频拨号是发送端的Id
        /// </summary>
        /// <value>The sender voip identifier.</value>
        public string SenderVoipId
        {
            get;
            set;
        }

        /// <summary>
        /// 新户联系完就从新用户申请通过页面跟到随访管理页面
        /// </summary>
        /// <value>The need follow.</value>
        public bool NeedFollowMe
        {
            get;
            set;
        }

        /// <summary>
        /// 聊天室记录
        /// </summary>
        /// <value>The customer storage.</value>
        public SessionStorage CustomerStorage
        {
            get;
            set;
        }

        /// <summary>
        /// 当前患者：患者端登录的用户
        /// </summary>
        public Patient CurrentPatient
        {
            get
            {
                return this.currentUser as Patient;
            }
        }

        /// <summary>
        /// 当前用户的聊天群
        /// </summary>
        public List<ChatGroup> CurrentChatGroups
        {
            get;
            set;
        }

        /// <summary>
        /// IM 客户端标识
        /// </summary>
        public string CurrentClientId
        {
            get;
            set;
        }
    }
}
