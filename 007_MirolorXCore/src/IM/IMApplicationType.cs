using Mirolor.XCore.IM.Models;

namespace Mirolor.XCore.IM
{
    /// <summary>
    /// How a route opens its target: directly, as a view, or as a web view.
    /// </summary>
    public enum IMApplicationType
    {
        Direction = 0,
        View,
        WebView,
        IMWebView,
        /// <summary>
        /// Route kinds as the route data names them: C1 opens a view, C3 an IM web view.
        /// </summary>
        C1 = View,
        C3 = IMWebView,
        /// <summary>
        /// App kinds of an IMApplication: Normal apps post to their route and send a gift message.
        /// </summary>
        Normal = 4,
        MirolorMall,
        ExpertTopic
    }


}
