// Stands for the IM SDK's com.garteria.ecsdk.ECError (the vendor's SDK, not to be had): the result
// of an SDK call as the callers read it, code 200 for success.
using System;

namespace Com.Garteria.Ecsdk
{
    public class ECError : Java.Lang.Object
    {
        internal const int Success = 200;
        internal const int NotLoggedIn = 171100;
        internal const int NoReceiver = 171101;
        internal const int FileNotFound = 171102;

        public ECError(int errorCode, string errorMsg)
        {
            ErrorCode = errorCode;
            ErrorMsg = errorMsg;
        }

        public int ErrorCode { get; private set; }

        public string ErrorMsg { get; private set; }

        internal static ECError Ok()
        {
            return new ECError(Success, string.Empty);
        }
    }
}
