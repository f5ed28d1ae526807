/*
 * Wraps a Java object that implements the stop-recording listener so .NET code can call it. The
 * constructor checks the handle's Java type and keeps its class in a global reference.
 * OnRecordingComplete looks up and caches the Java method ID, then invokes it.
 * n_OnRecordingComplete runs the other way, turning a native call into a call on the managed
 * listener.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager$OnStopVoiceRecordingListener", DoNotGenerateAcw=true)]
	internal class IECChatManagerOnStopVoiceRecordingListenerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener {
		IntPtr class_ref;

		public static new global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle that is not an instance of the listener interface raises
			// InvalidCastException naming both types before the base constructor takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECChatManager.OnStopVoiceRecordingListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference from the constructor is deleted once. Zeroing it makes a
			// repeated Dispose skip the delete.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECChatManagerOnStopVoiceRecordingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, so it is promoted to a global one that
			// outlives this JNI frame, and the local is freed.
			IntPtr __jnienv = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (__jnienv);
			JNIEnv.DeleteLocalRef (__jnienv);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECChatManagerOnStopVoiceRecordingListenerInvoker); }
		}

		static Delegate cb_onRecordingComplete;
#pragma warning disable 0169
		static Delegate GetOnRecordingCompleteHandler ()
		{
			// Built on first request and reused afterward.
			if (cb_onRecordingComplete == null)
				cb_onRecordingComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRecordingComplete);
			return cb_onRecordingComplete;
		}

		static void n_OnRecordingComplete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRecordingComplete ();
		}
#pragma warning restore 0169

		IntPtr id_onRecordingComplete;
		public void OnRecordingComplete ()
		{
			// Looked up on first call only, against class_ref, which Dispose clears.
			if (id_onRecordingComplete == IntPtr.Zero)
				id_onRecordingComplete = JNIEnv.GetMethodID (class_ref, "onRecordingComplete", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRecordingComplete);
		}

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECChatManager$OnStopVoiceRecordingListener");

	}
}
