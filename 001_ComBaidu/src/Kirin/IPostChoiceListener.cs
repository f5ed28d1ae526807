namespace Com.Baidu.Kirin
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.kirin']/interface[@name='PostChoiceListener']"
	[global::Android.Runtime.Register ("com/baidu/kirin/PostChoiceListener", "", "Com.Baidu.Kirin.IPostChoiceListenerInvoker")]
	public interface IPostChoiceListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin']/interface[@name='PostChoiceListener']/method[@name='PostUpdateChoiceResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("PostUpdateChoiceResponse", "(Lorg/json/JSONObject;)V", "GetPostUpdateChoiceResponse_Lorg_json_JSONObject_Handler:Com.Baidu.Kirin.IPostChoiceListenerInvoker, ZalriVan")]
		void PostUpdateChoiceResponse (global::Org.Json.JSONObject p0);

	}
}
