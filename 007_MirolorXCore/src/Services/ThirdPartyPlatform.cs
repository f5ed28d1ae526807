namespace Mirolor.XCore.Services
{
    /// <summary>
    /// A platform a share goes to; the share service passes each by its name.
    /// </summary>
    public enum ThirdPartyPlatform
    {
        WEIXIN,
        WEIXIN_CIRCLE
    }
}
