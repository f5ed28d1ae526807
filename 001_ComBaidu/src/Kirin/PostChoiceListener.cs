/*
 * Delivers a Java post-choice callback as a .NET event. The implementor is a Java peer object, and
 * each PostUpdateChoiceResponse call wraps its JSONObject in PostChoiceEventArgs and raises
 * Handler with the stored sender.
 */
using System;
using Android.Runtime;
using Org.Json;

namespace Com.Baidu.Kirin {

	public class PostChoiceEventArgs : EventArgs {
		JSONObject p0;
		
		public PostChoiceEventArgs (JSONObject p0)
		{
			this.p0 = p0;
		}

		public  JSONObject P0 {
			get { return p0; }
		}
	}
	
	[global::Android.Runtime.Register ("mono/com/baidu/kirin/PostChoiceListenerImplementor")]
	sealed class IPostChoiceListenerImplementor : global::Java.Lang.Object, global::Com.Baidu.Kirin.IPostChoiceListener {
		
		
		object sender;
		
		public IPostChoiceListenerImplementor (object sender) : 
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/baidu/kirin/PostChoiceListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<PostChoiceEventArgs> Handler;
		
		public  void PostUpdateChoiceResponse (JSONObject p0)
		{
			// Reading Handler once means a delegate removed after the check is still the one
			// called.
			var __h = Handler;
			if (__h != null)
				__h (sender, new PostChoiceEventArgs (p0));
		}
		
			/// <summary>
			/// Returns true when no delegate is attached, so a response arriving then would be
			/// ignored.
			/// </summary>
			internal static bool __IsEmpty (IPostChoiceListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
