using PostOp.Shared.Models;
using Mirolor.XCore.IM.Models;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PostOp.Shared.Services
{
    /// <summary>
    /// 应用上下文服务
    /// </summary>
    public interface IContextService
    {
       
        /// <summary>
        /// 已登录的角色信息
        /// </summary>
        User CurrentUser { get; set; }

        /// <summary>
        /// 当前账号信息状态 
        /// </summary>
        UserAccountStatus CurrentUserAccountStatus { get; set; }

        /// <summary>
        /// app类型
        /// </summary>
        long AppType { get;  }

        /// <summary>
        /// app版本
        /// </summary>
        string AppVersion { get;  }

        /// <summary>
        /// This is the sender id used for the VoIP or IM session. It is readable and writable at
        /// runtime.
        /// </summary>
        string SenderVoipId { get; set; }

        /// <summary>
        /// This holds the IM session storage that is tied to the current user.
        /// </summary>
        SessionStorage CustomerStorage { get; set; }

        /// <summary>
        /// The signed-in patient (the patient app's current user).
        /// </summary>
        Patient CurrentPatient { get; }

        /// <summary>
        /// The current user's chat groups.
        /// </summary>
        List<ChatGroup> CurrentChatGroups { get; set; }

        /// <summary>
        /// The id of this client (device) in the IM service.
        /// </summary>
        string CurrentClientId { get; set; }

        #region 事件
        /// <summary>
        /// 登陆的账户变更事件
        /// </summary>
        event EventHandler OnCurrentUserChanged;
        #endregion

        /// <summary>
        /// 需要跟随状态
        /// </summary>
        bool NeedFollowMe { get; set; }
    }
}
