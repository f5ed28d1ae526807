namespace Com.Baidu.Kirin
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.kirin']/interface[@name='CheckUpdateListener']"
	[global::Android.Runtime.Register ("com/baidu/kirin/CheckUpdateListener", "", "Com.Baidu.Kirin.ICheckUpdateListenerInvoker")]
	public interface ICheckUpdateListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin']/interface[@name='CheckUpdateListener']/method[@name='checkUpdateResponse' and count(parameter)=2 and parameter[1][@type='com.baidu.kirin.objects.KirinCheckState'] and parameter[2][@type='java.util.HashMap&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("checkUpdateResponse", "(Lcom/baidu/kirin/objects/KirinCheckState;Ljava/util/HashMap;)V", "GetCheckUpdateResponse_Lcom_baidu_kirin_objects_KirinCheckState_Ljava_util_HashMap_Handler:Com.Baidu.Kirin.ICheckUpdateListenerInvoker, ZalriVan")]
		void CheckUpdateResponse (Com.Baidu.Kirin.Objects.KirinCheckState p0, global::System.Collections.Generic.IDictionary<string, string> p1);

	}
}
