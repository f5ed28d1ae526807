/*
 * Exposes the Java stop-recording callback as a plain .NET EventHandler. The constructor builds
 * the Java peer over JNI. OnRecordingComplete then raises Handler with the saved sender and empty
 * EventArgs.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
	[global::Android.Runtime.RegisterAttribute ("mono/com/garteria/ecsdk/ECChatManager_OnStopVoiceRecordingListenerImplementor")]
	internal sealed class IECChatManagerOnStopVoiceRecordingListenerImplementor : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener {
		object sender;

		public IECChatManagerOnStopVoiceRecordingListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garteria/ecsdk/ECChatManager_OnStopVoiceRecordingListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler Handler;
		public void OnRecordingComplete ()
		{
			// Handler is read once into a local so the null check and the call see the same
			// delegate.
			var __h = Handler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		/// <summary>
		/// Reads the field directly, so value must not be null.
		/// </summary>
		internal static bool __IsEmpty (IECChatManagerOnStopVoiceRecordingListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
