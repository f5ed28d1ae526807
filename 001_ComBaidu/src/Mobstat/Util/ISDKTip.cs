/*
 * Binds the Java SDKTip annotation interface for managed code; its one member, Value, maps to the
 * Java value() method and is dispatched through ISDKTipInvoker's GetValueHandler.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Mobstat.Util
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.mobstat.util']/interface[@name='SDKTip']"
	[global::Android.Runtime.Register ("com/baidu/mobstat/util/SDKTip", "", "Com.Baidu.Mobstat.Util.ISDKTipInvoker")]
	public interface ISDKTip : Java.Lang.Annotation.IAnnotation, IJavaObject, IDisposable
	{
		[global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "GetValueHandler:Com.Baidu.Mobstat.Util.ISDKTipInvoker, ZalriVan")]
		string Value ();
	}
}
