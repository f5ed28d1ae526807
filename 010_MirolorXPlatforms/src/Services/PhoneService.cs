/*
 * Adapts the app's phone-dialing service to XLabs' phone service, resolving that service from
 * ObjectContainer on the first dial and caching it for later calls.
 */
using Mirolor.XCore;
using Mirolor.XCore.Services;
using XLabs.Platform.Services;

namespace Mirolor.XPlatforms.Services
{
    public class PhoneService : Mirolor.XCore.Services.IPhoneService
    {
        private XLabs.Platform.Services.IPhoneService phoneService;

        public PhoneService()
        {
        }

        #region 拨打电话
        public void DialNumber(string number)
        {
            if (phoneService == null)
            {
                phoneService = ObjectContainer.Resolve<XLabs.Platform.Services.IPhoneService>();
                // When nothing resolves, the dial is silently dropped, and the still-null field
                // makes the next call try resolving again.
                if (phoneService == null)
                    return;
            }
            phoneService.DialNumber(number);
        }
        #endregion
    }
}
