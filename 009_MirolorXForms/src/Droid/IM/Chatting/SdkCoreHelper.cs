/*
 * Receives SDK init, connection and logout callbacks. Connection state starts as ConnectFailed,
 * and InitOptions builds notification options with Enable set to true.
 */
using Com.Garteria.Ecsdk;
using Android.Content;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public partial class SdkCoreHelper
		: ECDevice.IInitListener
		, ECDevice.IOnECDeviceConnectListener
		, ECDevice.IOnLogoutListener
	{
		private Context context;
		private ECDevice.ECConnectState connect = ECDevice.ECConnectState.ConnectFailed;
		private ECInitParams initParams;
		private bool kickOff;
		private ECNotifyOptions options;

		public SdkCoreHelper(){
		}



		private void InitOptions(){
			options = new ECNotifyOptions();
			options.Enable = (true);
		}
	}
}
