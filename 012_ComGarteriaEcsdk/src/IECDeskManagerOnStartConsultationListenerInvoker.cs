/*
 * Lets managed code call a Java start-consultation listener, and lets Java call managed
 * implementations of it. Outbound, OnStartConsultation and OnComplete cache a method ID looked up
 * on the object's concrete class, then call it with a stack JValue array. Inbound, the static n_
 * methods resolve the managed listener behind the Java handle and forward the converted arguments.
 * Construction needs a handle that passes Validate, and it takes a global class reference that
 * Dispose releases.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECDeskManager$OnStartConsultationListener", DoNotGenerateAcw=true)]
	internal class IECDeskManagerOnStartConsultationListenerInvoker : global::Java.Lang.Object, IECDeskManagerOnStartConsultationListener {

		/// <summary>
		/// The interface class, resolved once per type. Validate uses it only to check that a
		/// handle really implements the listener.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECDeskManager$OnStartConsultationListener");
		/// <summary>
		/// The concrete class of the wrapped object, held globally because method IDs are resolved
		/// against it for as long as the instance lives.
		/// </summary>
		IntPtr class_ref;

		public static IECDeskManagerOnStartConsultationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECDeskManagerOnStartConsultationListener> (handle, transfer);
		}

		/// <summary>
		/// Runs while the base constructor's argument is evaluated, so a mismatched handle throws
		/// InvalidCastException before the wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECDeskManager.OnStartConsultationListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference exactly once. The zero check and the reset let
		/// Dispose run again safely.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECDeskManagerOnStartConsultationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the short-lived local class reference to a global one, then frees the local
			// one straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECDeskManagerOnStartConsultationListenerInvoker); }
		}

		static Delegate cb_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the native delegate on the first request, so the same instance is
		/// returned from then on.
		/// </summary>
		static Delegate GetOnStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler ()
		{
			if (cb_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == null)
				cb_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_);
			return cb_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer means these conversions borrow the caller's references and never delete
		/// them.
		/// </summary>
		static void n_OnStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IECDeskManagerOnStartConsultationListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnStartConsultationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnStartConsultation (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		/// <summary>
		/// The ECError goes in by its existing handle. The string gets a new local reference that
		/// is freed once the call returns.
		/// </summary>
		public unsafe void OnStartConsultation (global::Com.Garteria.Ecsdk.ECError p0, string p1)
		{
			// Resolved on the first call and cached per instance, using the signature ECError and
			// String returning void.
			if (id_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == IntPtr.Zero)
				id_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onStartConsultation", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onStartConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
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
		/// The managed entry for Java's onComplete, which wraps the ECError without owning it
		/// before forwarding.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECDeskManagerOnStartConsultationListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnStartConsultationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		/// <summary>
		/// Has no string argument, so no local reference is created and nothing is freed after
		/// CallVoidMethod.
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
