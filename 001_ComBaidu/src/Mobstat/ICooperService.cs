using System;
using Android.Runtime;

namespace Com.Baidu.Mobstat
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']"
	[Register("com/baidu/mobstat/ICooperService", "", "Com.Baidu.Mobstat.ICooperServiceInvoker")]
	public interface ICooperService : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='checkCellLocationSetting' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("checkCellLocationSetting", "(Landroid/content/Context;)Z", "GetCheckCellLocationSetting_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		bool CheckCellLocationSetting(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='checkGPSLocationSetting' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("checkGPSLocationSetting", "(Landroid/content/Context;)Z", "GetCheckGPSLocationSetting_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		bool CheckGPSLocationSetting(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='checkWifiLocationSetting' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("checkWifiLocationSetting", "(Landroid/content/Context;)Z", "GetCheckWifiLocationSetting_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		bool CheckWifiLocationSetting(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getCUID' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register("getCUID", "(Landroid/content/Context;Z)Ljava/lang/String;", "GetGetCUID_Landroid_content_Context_ZHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetCUID(global::Android.Content.Context p0, bool p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getDeviceId' and count(parameter)=2 and parameter[1][@type='android.telephony.TelephonyManager'] and parameter[2][@type='android.content.Context']]"
		[Register("getDeviceId", "(Landroid/telephony/TelephonyManager;Landroid/content/Context;)Ljava/lang/String;", "GetGetDeviceId_Landroid_telephony_TelephonyManager_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetDeviceId(global::Android.Telephony.TelephonyManager p0, global::Android.Content.Context p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='installHeader' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register("installHeader", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "GetInstallHeader_Landroid_content_Context_Lorg_json_JSONObject_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		void InstallHeader(global::Android.Content.Context p0, global::Org.Json.JSONObject p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getAppChannel' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("getAppChannel", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAppChannel_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetAppChannel(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getAppKey' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("getAppKey", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAppKey_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetAppKey(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getAppVersionCode' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("getAppVersionCode", "(Landroid/content/Context;)I", "GetGetAppVersionCode_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		int GetAppVersionCode(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getAppVersionName' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("getAppVersionName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAppVersionName_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetAppVersionName(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getLinkedWay' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("getLinkedWay", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetLinkedWay_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetLinkedWay(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getMacID' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register("getMacID", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetMacID_Landroid_content_Context_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetMacID(global::Android.Content.Context p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getOperator' and count(parameter)=1 and parameter[1][@type='android.telephony.TelephonyManager']]"
		[Register("getOperator", "(Landroid/telephony/TelephonyManager;)Ljava/lang/String;", "GetGetOperator_Landroid_telephony_TelephonyManager_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetOperator(global::Android.Telephony.TelephonyManager p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getSecretValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("getSecretValue", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetSecretValue_Ljava_lang_String_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		string GetSecretValue(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='setappKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register("setappKey", "(Ljava/lang/String;)V", "GetSetappKey_Ljava_lang_String_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")]
		void SetappKey(string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getTagValue' and count(parameter)=0]"
		int TagValue { [Register("getTagValue", "()I", "GetGetTagValueHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getPluginVersion' and count(parameter)=0]"
		string PluginVersion { [Register("getPluginVersion", "()Ljava/lang/String;", "GetGetPluginVersionHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='isHeadObjectIsNull' and count(parameter)=0]"
		bool IsHeadObjectIsNull { [Register("isHeadObjectIsNull", "()Z", "GetIsHeadObjectIsNullHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getPhoneModel' and count(parameter)=0]"
		string PhoneModel { [Register("getPhoneModel", "()Ljava/lang/String;", "GetGetPhoneModelHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getAppKey' and count(parameter)=0]"
		string AppKey { [Register("getAppKey", "()Ljava/lang/String;", "GetGetAppKeyHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getHost' and count(parameter)=0]"
		string Host { [Register("getHost", "()Ljava/lang/String;", "GetGetHostHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getChannel' and count(parameter)=0]"
		string Channel { [Register("getChannel", "()Ljava/lang/String;", "GetGetChannelHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; [Register("setChannel", "(Ljava/lang/String;)V", "GetSetChannel_Ljava_lang_String_Handler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] set; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getMTJSDKVersion' and count(parameter)=0]"
		string MTJSDKVersion { [Register("getMTJSDKVersion", "()Ljava/lang/String;", "GetGetMTJSDKVersionHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.mobstat']/interface[@name='ICooperService']/method[@name='getOSVersion' and count(parameter)=0]"
		string OSVersion { [Register("getOSVersion", "()Ljava/lang/String;", "GetGetOSVersionHandler:Com.Baidu.Mobstat.ICooperServiceInvoker, ZalriVan")] get; }
	}
}
