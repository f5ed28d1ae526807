/*
 * Wraps a Java send-desk-message listener so managed code can call its three callbacks, and lets
 * Java reach managed implementations. Each outbound method resolves its JNI method ID against the
 * object's concrete class on first use, then calls it through CallVoidMethod. Only OnProgress
 * creates a temporary Java reference, for its string, and frees it afterwards. Inbound calls
 * arrive at the static n_ methods. Each one gets its delegate lazily from a Get...Handler method,
 * finds the managed listener from the Java handle and forwards. The class reference taken in the
 * constructor lives until Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECDeskManager$OnSendDeskMessageListener", DoNotGenerateAcw=true)]
	internal class IECDeskManagerOnSendDeskMessageListenerInvoker : global::Java.Lang.Object, IECDeskManagerOnSendDeskMessageListener {

		/// <summary>
		/// The interface class, looked up once for the type and used only by Validate's instance
		/// check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECDeskManager$OnSendDeskMessageListener");
		/// <summary>
		/// The instance's own Java class, held as a global reference. It stays non-zero from
		/// construction until Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static IECDeskManagerOnSendDeskMessageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECDeskManagerOnSendDeskMessageListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. An object that doesn't implement the
		/// listener throws InvalidCastException, which names both classes.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECDeskManager.OnSendDeskMessageListener"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference only if it is set, then zeroes it so a repeat Dispose
		/// does nothing.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECDeskManagerOnSendDeskMessageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference lasts only for this JNI frame. It is copied to a global
			// reference and the local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECDeskManagerOnSendDeskMessageListenerInvoker); }
		}

		static Delegate cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and stores it in the static field, so every
		/// call after that returns the same delegate.
		/// </summary>
		static Delegate GetOnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_Handler ()
		{
			if (cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ == null)
				cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_);
			return cb_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
		}

		/// <summary>
		/// Both ECError and ECMessage are wrapped with DoNotTransfer, because the Java caller still
		/// owns those references.
		/// </summary>
		static void n_OnSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IECDeskManagerOnSendDeskMessageListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnSendDeskMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECMessage p1 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECMessage> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSendMessageComplete (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_;
		/// <summary>
		/// Both arguments are Java-backed objects, so their handles go straight into the JValue
		/// array and nothing needs freeing afterwards.
		/// </summary>
		public unsafe void OnSendMessageComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.ECMessage p1)
		{
			// The signature names an ECError, then an ECMessage, returning void. The ID is looked
			// up once per instance and then reused.
			if (id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ == IntPtr.Zero)
				id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_ = JNIEnv.GetMethodID (class_ref, "onSendMessageComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/ECMessage;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSendMessageComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_ECMessage_, __args);
		}

		static Delegate cb_onProgress_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetOnProgress_Ljava_lang_String_IIHandler ()
		{
			if (cb_onProgress_Ljava_lang_String_II == null)
				cb_onProgress_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnProgress_Ljava_lang_String_II);
			return cb_onProgress_Ljava_lang_String_II;
		}

		/// <summary>
		/// The two ints come across as plain values and are passed on unchanged. Only the string
		/// needs converting from its Java reference.
		/// </summary>
		static void n_OnProgress_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			IECDeskManagerOnSendDeskMessageListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnSendDeskMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnProgress (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onProgress_Ljava_lang_String_II;
		/// <summary>
		/// Called with p1 = 40 and p2 = 100, the method puts 40 and 100 into __args[1] and
		/// __args[2] as they are. The string takes slot 0 as a new local reference.
		/// </summary>
		public unsafe void OnProgress (string p0, int p1, int p2)
		{
			if (id_onProgress_Ljava_lang_String_II == IntPtr.Zero)
				id_onProgress_Ljava_lang_String_II = JNIEnv.GetMethodID (class_ref, "onProgress", "(Ljava/lang/String;II)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_onProgress_Ljava_lang_String_II, __args);
			// Deleted after the call so that repeated progress calls don't accumulate local
			// references.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
		{
			if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
				cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
			return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		}

		/// <summary>
		/// Java's onComplete enters here. The ECError wrapper doesn't take ownership, and the call
		/// goes to the managed listener.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECDeskManagerOnSendDeskMessageListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnSendDeskMessageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		/// <summary>
		/// Takes a single argument with no temporary reference, so the method only resolves its ID
		/// and makes the call.
		/// </summary>
		public unsafe void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
