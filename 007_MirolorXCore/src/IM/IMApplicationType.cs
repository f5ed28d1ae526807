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
        IMWebView
    }


}
