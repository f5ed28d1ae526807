/*
 * Lets managed code and Java talk through one Java listener object, in both directions. A managed
 * call to OnFinishConsultation or OnComplete looks up the Java method ID on first use, packs the
 * arguments into a stack JValue array and calls CallVoidMethod on Handle. A call from Java lands
 * in a static n_ method, which finds the managed listener for the Java handle, converts the
 * arguments and forwards the call. The constructor checks the handle with Validate and keeps a
 * global class reference, which Dispose later frees.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECDeskManager$OnFinishConsultationListener", DoNotGenerateAcw=true)]
	internal class IECDeskManagerOnFinishConsultationListenerInvoker : global::Java.Lang.Object, IECDeskManagerOnFinishConsultationListener {

		/// <summary>
		/// The interface class is looked up once per type. Only Validate uses it, for the instance
		/// check; method IDs are resolved against class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECDeskManager$OnFinishConsultationListener");
		/// <summary>
		/// A global reference to the wrapped object's concrete Java class. This instance owns it,
		/// and it is non-zero from construction until Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IECDeskManagerOnFinishConsultationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECDeskManagerOnFinishConsultationListener> (handle, transfer);
		}

		/// <summary>
		/// This runs while the base constructor's argument is evaluated, so a handle whose object
		/// doesn't implement the listener throws InvalidCastException before any wrapper state
		/// exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECDeskManager.OnFinishConsultationListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference before base disposal. Setting it to zero keeps a second
		/// Dispose from deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECDeskManagerOnFinishConsultationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global one so it outlives this call, and the local copy
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the base class this object's own Java class instead of the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECDeskManagerOnFinishConsultationListenerInvoker); }
		}

		static Delegate cb_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the native-callable delegate on the first request and caches it in the static
		/// field, so later requests reuse one instance.
		/// </summary>
		static Delegate GetOnFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler ()
		{
			if (cb_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == null)
				cb_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_);
			return cb_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls into managed code here. DoNotTransfer leaves ownership of the incoming
		/// references with the Java caller, so these wrappers don't delete them.
		/// </summary>
		static void n_OnFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IECDeskManagerOnFinishConsultationListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnFinishConsultationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnFinishConsultation (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the ID is not resolved yet. It is cached per instance after the first call.
		/// </summary>
		IntPtr id_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		public unsafe void OnFinishConsultation (global::Com.Garteria.Ecsdk.ECError p0, string p1)
		{
			if (id_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == IntPtr.Zero)
				id_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onFinishConsultation", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V");
			// The string becomes a new Java local reference that this method must free. The
			// ECError is passed by its existing handle, with no new reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onFinishConsultation_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_, __args);
			// Deleting the reference after each call stops repeated calls from building up local
			// references.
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
		/// Java's onComplete enters here. The ECError is wrapped without taking ownership, then
		/// passed to the managed listener.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECDeskManagerOnFinishConsultationListener __this = global::Java.Lang.Object.GetObject<IECDeskManagerOnFinishConsultationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		/// <summary>
		/// Works like OnFinishConsultation, but it creates no Java string, so there is nothing to
		/// free after the call.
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
