/*
 * Lets C# code call Java objects that implement four of the SDK's chat manager listener
 * interfaces, and lets Java call back into C# implementations of those interfaces. Each invoker
 * checks the JNI handle it receives against the interface's Java class and keeps a global
 * reference to the object's runtime class. On each outbound call it looks up the JNI method ID
 * once, packs the arguments into a stack JValue array and calls the Java method. The static n_
 * methods work in the other direction: a cached delegate from the matching Get...Handler method
 * receives raw JNI pointers, wraps them as managed objects without taking ownership, and calls the
 * interface method. One EventArgs class carries the two values of the person-info completion
 * callback.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Garteria.Ecsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRecordTimeoutListener']"
	[Register ("com/garteria/ecsdk/ECChatManager$OnRecordTimeoutListener", DoNotGenerateAcw=true)]
	internal class IECChatManagerOnRecordTimeoutListenerInvoker : Java.Lang.Object, IECChatManagerOnRecordTimeoutListener {

		/// <summary>
		/// Resolved once when the type is first used and shared by every instance. Validate tests
		/// handles against this class, which is the interface itself. The class_ref field below
		/// instead holds the concrete class of one wrapped object.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECChatManager$OnRecordTimeoutListener");
		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance. Method
		/// IDs are looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a raw handle to a managed object typed as this interface. The transfer value
		/// says whether the caller's JNI reference is handed over to that object or left with the
		/// caller.
		/// </summary>
		public static IECChatManagerOnRecordTimeoutListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IECChatManagerOnRecordTimeoutListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so an object that does not implement the
		/// Java interface is rejected before any wrapper state exists. The InvalidCastException
		/// names the object's actual class and the expected interface. On success the handle passes
		/// through unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECChatManager.OnRecordTimeoutListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base class releases the object handle. Zeroing
		/// the field means a second Dispose skips the delete instead of freeing the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which is valid only in the current JNI frame.
		/// The constructor promotes it to a global reference so it can outlive this call, then
		/// deletes the local one at once so it does not hold a slot in the local reference table.
		/// </summary>
		public IECChatManagerOnRecordTimeoutListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The delegate is static, created on first request and reused for all instances. The
		/// method ID field is per instance because it is resolved against that instance's
		/// class_ref.
		/// </summary>
		static Delegate cb_onRecordingAmplitude_D;
		IntPtr id_onRecordingAmplitude_D;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native entry point for onRecordingAmplitude. The cast to Action&lt;IntPtr,
		/// IntPtr, double&gt; fixes the parameter layout: the JNI environment pointer, the receiver
		/// handle, then the double argument.
		/// </summary>
		static Delegate GetOnRecordingAmplitude_DHandler ()
		{
			if (cb_onRecordingAmplitude_D == null)
				cb_onRecordingAmplitude_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnRecordingAmplitude_D);
			return cb_onRecordingAmplitude_D;
		}

		/// <summary>
		/// Java-to-C# path. The receiver handle is mapped to its managed object with DoNotTransfer
		/// because the reference belongs to the JNI caller. The call is then forwarded to the
		/// interface method, which runs the C# implementation's own code.
		/// </summary>
		static void n_OnRecordingAmplitude_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			IECChatManagerOnRecordTimeoutListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRecordTimeoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRecordingAmplitude (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns class_ref, so the value is zero once Dispose has run.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IECChatManagerOnRecordTimeoutListenerInvoker); }
		}

		/// <summary>
		/// C#-to-Java path. The method ID is looked up on the first call and reused afterwards. The
		/// signature (D)V means one double parameter and a void return; it must match the Java
		/// declaration exactly or GetMethodID cannot find the method.
		/// </summary>
		unsafe public void OnRecordingAmplitude (double p0)
		{
			if (id_onRecordingAmplitude_D == IntPtr.Zero)
				id_onRecordingAmplitude_D = JNIEnv.GetMethodID (class_ref, "onRecordingAmplitude", "(D)V");
			// The argument array lives on the stack for this call only, so nothing needs freeing
			// afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRecordingAmplitude_D, __args);
		}

		static Delegate cb_onRecordingTimeOut_J;
		IntPtr id_onRecordingTimeOut_J;
#pragma warning disable 0169
		static Delegate GetOnRecordingTimeOut_JHandler ()
		{
			if (cb_onRecordingTimeOut_J == null)
				cb_onRecordingTimeOut_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_OnRecordingTimeOut_J);
			return cb_onRecordingTimeOut_J;
		}

		static void n_OnRecordingTimeOut_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			IECChatManagerOnRecordTimeoutListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRecordTimeoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRecordingTimeOut (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)V takes one Java long, which corresponds to C# long, and returns nothing.
		/// The method ID is cached the same way as for the amplitude call.
		/// </summary>
		unsafe public void OnRecordingTimeOut (long p0)
		{
			if (id_onRecordingTimeOut_J == IntPtr.Zero)
				id_onRecordingTimeOut_J = JNIEnv.GetMethodID (class_ref, "onRecordingTimeOut", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRecordingTimeOut_J, __args);
		}

		static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
		{
			if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
				cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
			return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		}

		/// <summary>
		/// The error handle is also wrapped with DoNotTransfer, so the managed ECError refers to
		/// the caller's reference without deleting it.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECChatManagerOnRecordTimeoutListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRecordTimeoutListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The error reaches Java as an object reference: the JValue carries the Java handle behind
		/// p0, and the signature names its class in the L...; form.
		/// </summary>
		unsafe public void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnSendMessageListener']"
	[Register ("com/garteria/ecsdk/ECChatManager$OnSendMessageListener", DoNotGenerateAcw=true)]
	internal class IECChatManagerOnSendMessageListenerInvoker : Java.Lang.Object, IECChatManagerOnSendMessageListener {

		/// <summary>
		/// Interface class for the send-message listener. In this invoker only Validate uses it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECChatManager$OnSendMessageListener");
		IntPtr class_ref;

		public static IECChatManagerOnSendMessageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IECChatManagerOnSendMessageListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECChatManager.OnSendMessageListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same setup as the other invokers: validate the handle, keep a global reference to its
		/// runtime class, and drop the temporary local reference.
		/// </summary>
		public IECChatManagerOnSendMessageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
		IntPtr id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes two IntPtr object arguments after the environment and receiver
		/// pointers, one for each reference parameter of onSendMessageComplete.
		/// </summary>
		static Delegate GetOnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_Handler ()
		{
			if (cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ == null)
				cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_);
			return cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
		}

		/// <summary>
		/// Both handles are wrapped without taking ownership and passed in Java parameter order:
		/// the error as p0, the message as p1.
		/// </summary>
		static void n_OnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IECChatManagerOnSendMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnSendMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECMessage p1 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSendMessageComplete (p0, p1);
		}
#pragma warning restore 0169

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IECChatManagerOnSendMessageListenerInvoker); }
		}

		/// <summary>
		/// JNI matches arguments by position, so slot 0 must hold the error and slot 1 the message,
		/// as in the signature string.
		/// </summary>
		unsafe public void OnSendMessageComplete (Com.Garteria.Ecsdk.ECError p0, Com.Garteria.Ecsdk.ECMessage p1)
		{
			if (id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ == IntPtr.Zero)
				id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ = JNIEnv.GetMethodID (class_ref, "onSendMessageComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/ECMessage;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_, __args);
		}

		static Delegate cb_onProgress_Ljava_lang_String_II;
		IntPtr id_onProgress_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetOnProgress_Ljava_lang_String_IIHandler ()
		{
			if (cb_onProgress_Ljava_lang_String_II == null)
				cb_onProgress_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnProgress_Ljava_lang_String_II);
			return cb_onProgress_Ljava_lang_String_II;
		}

		/// <summary>
		/// The Java string is copied into a managed string, and the caller's reference is left
		/// alone. The call goes through IECChatManagerOnProgressNotifyListener, the interface that
		/// declares OnProgress.
		/// </summary>
		static void n_OnProgress_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			IECChatManagerOnSendMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnSendMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			((IECChatManagerOnProgressNotifyListener) __this).OnProgress (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (Ljava/lang/String;II)V is one String followed by two ints. For example,
		/// OnProgress(p0, 40, 100) fills slot 0 with the new string handle, slot 1 with 40 and slot
		/// 2 with 100.
		/// </summary>
		unsafe public void OnProgress (string p0, int p1, int p2)
		{
			if (id_onProgress_Ljava_lang_String_II == IntPtr.Zero)
				id_onProgress_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "onProgress", "(Ljava/lang/String;II)V");
			// NewString creates a Java copy of the managed string and returns a local reference
			// that this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_onProgress_Ljava_lang_String_II, __args);
			// The string reference is deleted only after the Java call returns, because the callee
			// may read it during the call. Without the delete, repeated progress calls on one
			// thread would keep piling up local references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
		{
			if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
				cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
			return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		}

		/// <summary>
		/// Dispatches through ECManager.IOnBaseListener, the interface that declares OnComplete for
		/// this listener.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECChatManagerOnSendMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnSendMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			((ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up onComplete on the wrapped object's own class, not the record time-out
		/// listener's, because class_ref belongs to this instance.
		/// </summary>
		unsafe public void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnSetPersonInfoListener']"
	[Register ("com/garteria/ecsdk/ECChatManager$OnSetPersonInfoListener", DoNotGenerateAcw=true)]
	internal class IECChatManagerOnSetPersonInfoListenerInvoker : Java.Lang.Object, IECChatManagerOnSetPersonInfoListener {

		/// <summary>
		/// Interface class for the person-info listener, used by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECChatManager$OnSetPersonInfoListener");
		IntPtr class_ref;

		public static IECChatManagerOnSetPersonInfoListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IECChatManagerOnSetPersonInfoListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECChatManager.OnSetPersonInfoListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class to a global reference, as the other invokers do.
		/// </summary>
		public IECChatManagerOnSetPersonInfoListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I;
		IntPtr id_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I;
#pragma warning disable 0169
		static Delegate GetOnSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_IHandler ()
		{
			if (cb_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I == null)
				cb_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I);
			return cb_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I;
		}

		/// <summary>
		/// The int argument needs no conversion and is passed straight through; only the error
		/// handle is wrapped.
		/// </summary>
		static void n_OnSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IECChatManagerOnSetPersonInfoListener __this = Java.Lang.Object.GetObject<IECChatManagerOnSetPersonInfoListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSetPersonInfoComplete (p0, p1);
		}
#pragma warning restore 0169

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IECChatManagerOnSetPersonInfoListenerInvoker); }
		}

		/// <summary>
		/// Signature (L...ECError;I)V: slot 0 holds the error reference and slot 1 holds the int
		/// p1.
		/// </summary>
		unsafe public void OnSetPersonInfoComplete (Com.Garteria.Ecsdk.ECError p0, int p1)
		{
			if (id_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I == IntPtr.Zero)
				id_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I = JNIEnv.GetMethodID (class_ref, "onSetPersonInfoComplete", "(Lcom/garteria/ecsdk/ECError;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSetPersonInfoComplete_Lcom_garteria_ecsdk_ECError_I, __args);
		}

	}

	/// <summary>
	/// Read-only holder for the two onSetPersonInfoComplete values. P0 is the error and P1 is the
	/// int, exactly as passed in. Both fields are set once in the constructor, and only getters are
	/// exposed.
	/// </summary>
	public class ECChatManagerOnSetPersonInfoEventArgs : EventArgs {

		Com.Garteria.Ecsdk.ECError p0;
		int p1;

		public ECChatManagerOnSetPersonInfoEventArgs (Com.Garteria.Ecsdk.ECError p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public Com.Garteria.Ecsdk.ECError P0 {
			get { return p0; }
		}

		public int P1 {
			get { return p1; }
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager.OnRealTimeMessageListener']"
	[Register ("com/garteria/ecsdk/ECChatManager$OnRealTimeMessageListener", DoNotGenerateAcw=true)]
	internal class IECChatManagerOnRealTimeMessageListenerInvoker : Java.Lang.Object, IECChatManagerOnRealTimeMessageListener {

		/// <summary>
		/// Interface class for the real-time message listener; Validate rejects any handle whose
		/// object does not implement it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECChatManager$OnRealTimeMessageListener");
		IntPtr class_ref;

		public static IECChatManagerOnRealTimeMessageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IECChatManagerOnRealTimeMessageListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECChatManager.OnRealTimeMessageListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, so a failed check throws before any class reference is created and
		/// nothing needs releasing.
		/// </summary>
		public IECChatManagerOnRealTimeMessageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Becomes zero after Dispose, like the matching property in the other invokers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IECChatManagerOnRealTimeMessageListenerInvoker); }
		}

		static Delegate cb_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
		IntPtr id_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate layout matches onSendMessageComplete: the environment pointer, the
		/// receiver, then error and message handles.
		/// </summary>
		static Delegate GetOnSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_Handler ()
		{
			if (cb_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ == null)
				cb_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_);
			return cb_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
		}

		/// <summary>
		/// Wraps both handles with DoNotTransfer before calling the managed implementation, in
		/// order p0 then p1.
		/// </summary>
		static void n_OnSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IECChatManagerOnRealTimeMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRealTimeMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECMessage p1 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSendRealTimeMessageComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Uses its own cached method ID and the signature (L...ECError;L...ECMessage;)V. The error
		/// goes in slot 0 and the message in slot 1.
		/// </summary>
		unsafe public void OnSendRealTimeMessageComplete (Com.Garteria.Ecsdk.ECError p0, Com.Garteria.Ecsdk.ECMessage p1)
		{
			if (id_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ == IntPtr.Zero)
				id_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ = JNIEnv.GetMethodID (class_ref, "onSendRealTimeMessageComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/ECMessage;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSendRealTimeMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_, __args);
		}


		/// <summary>
		/// This invoker has its own recording amplitude, time-out and completion members. Each has
		/// a separate static delegate and per-instance method ID, independent of the same-named
		/// fields in the record time-out invoker.
		/// </summary>
		static Delegate cb_onRecordingAmplitude_D;
		IntPtr id_onRecordingAmplitude_D;
#pragma warning disable 0169
		static Delegate GetOnRecordingAmplitude_DHandler ()
		{
			if (cb_onRecordingAmplitude_D == null)
				cb_onRecordingAmplitude_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_OnRecordingAmplitude_D);
			return cb_onRecordingAmplitude_D;
		}

		/// <summary>
		/// Looks up the receiver as the real-time listener interface and forwards the double
		/// unchanged.
		/// </summary>
		static void n_OnRecordingAmplitude_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			IECChatManagerOnRealTimeMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRealTimeMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRecordingAmplitude (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolves onRecordingAmplitude with (D)V against this object's class the first time it is
		/// called, then reuses the ID.
		/// </summary>
		unsafe public void OnRecordingAmplitude (double p0)
		{
			if (id_onRecordingAmplitude_D == IntPtr.Zero)
				id_onRecordingAmplitude_D = JNIEnv.GetMethodID (class_ref, "onRecordingAmplitude", "(D)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRecordingAmplitude_D, __args);
		}

		static Delegate cb_onRecordingTimeOut_J;
		IntPtr id_onRecordingTimeOut_J;
#pragma warning disable 0169
		static Delegate GetOnRecordingTimeOut_JHandler ()
		{
			if (cb_onRecordingTimeOut_J == null)
				cb_onRecordingTimeOut_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_OnRecordingTimeOut_J);
			return cb_onRecordingTimeOut_J;
		}

		/// <summary>
		/// The long argument crosses without conversion, and only the receiver needs mapping to a
		/// managed object.
		/// </summary>
		static void n_OnRecordingTimeOut_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			IECChatManagerOnRealTimeMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRealTimeMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRecordingTimeOut (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (J)V; a single stack slot carries the 64-bit value.
		/// </summary>
		unsafe public void OnRecordingTimeOut (long p0)
		{
			if (id_onRecordingTimeOut_J == IntPtr.Zero)
				id_onRecordingTimeOut_J = JNIEnv.GetMethodID (class_ref, "onRecordingTimeOut", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onRecordingTimeOut_J, __args);
		}

		static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
		{
			if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
				cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
			return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		}

		/// <summary>
		/// Calls OnComplete directly on the real-time listener interface, without the cast to a
		/// base interface used in the send-message invoker.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECChatManagerOnRealTimeMessageListener __this = Java.Lang.Object.GetObject<IECChatManagerOnRealTimeMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the error's Java handle in one slot. The method ID cached here belongs only to
		/// this instance.
		/// </summary>
		unsafe public void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
