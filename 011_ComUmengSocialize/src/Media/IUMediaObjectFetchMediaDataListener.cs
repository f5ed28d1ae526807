using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Umeng.Socialize.Media {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.media']/interface[@name='UMediaObject.FetchMediaDataListener']"
	[Register ("com/umeng/socialize/media/UMediaObject$FetchMediaDataListener", "", "Com.Umeng.Socialize.Media.IUMediaObjectFetchMediaDataListenerInvoker")]
	public interface IUMediaObjectFetchMediaDataListener : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.media']/interface[@name='UMediaObject.FetchMediaDataListener']/method[@name='onComplete' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("onComplete", "([B)V", "GetOnComplete_arrayBHandler:Com.Umeng.Socialize.Media.IUMediaObjectFetchMediaDataListenerInvoker, Umeng.Social.Droid")]
		unsafe void OnComplete (byte[] p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.media']/interface[@name='UMediaObject.FetchMediaDataListener']/method[@name='onStart' and count(parameter)=0]"
		[Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Media.IUMediaObjectFetchMediaDataListenerInvoker, Umeng.Social.Droid")]
		unsafe void OnStart ();
		
	}
}
