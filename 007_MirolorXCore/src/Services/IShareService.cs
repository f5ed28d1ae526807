/*
 * Declares sharing of a title, content, a link and a photo link to third-party platforms. Each
 * call reports through an Action<bool> callback.
 */
using System;
using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    public interface IShareService
    {
        List<ThirdPartyPlatform> ThirdPartyPlatforms { get; set; }
        void ShareTextAndImage(string title, string content, string url, string photoUrl,Action<bool> action);

        void Share(string title, string content, string url, string photoUrl,Action<bool> action);
        void ShareSrceen(string title, string url, Action<bool> action);
    }
}
