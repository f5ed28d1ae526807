/*
 * Connects a Java listener callback to a .NET event. The constructor creates the matching Java
 * peer over JNI. Each OnSetPersonInfoComplete call wraps its error and integer into event args and
 * raises Handler with the stored sender.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
	[global::Android.Runtime.RegisterAttribute ("mono/com/garteria/ecsdk/ECChatManager_OnSetPersonInfoListenerImplementor")]
	internal sealed class IECChatManagerOnSetPersonInfoListenerImplementor : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECChatManagerOnSetPersonInfoListener {
		object sender;

		public IECChatManagerOnSetPersonInfoListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garteria/ecsdk/ECChatManager_OnSetPersonInfoListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<ECChatManagerOnSetPersonInfoEventArgs> Handler;

		public void OnSetPersonInfoComplete (global::Com.Garteria.Ecsdk.ECError p0, int p1)
		{
			// Handler is copied to a local first, so an unsubscribe between the null check and the
			// call cannot lead to invoking null.
			var __h = Handler;
			if (__h != null)
				__h (sender, new ECChatManagerOnSetPersonInfoEventArgs (p0, p1));
		}

		/// <summary>
		/// Returns true when nothing is subscribed.
		/// </summary>
		internal static bool __IsEmpty (IECChatManagerOnSetPersonInfoListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
