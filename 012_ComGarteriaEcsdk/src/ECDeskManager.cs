/*
 * Lets managed code call a Java object that implements ECDeskManager through the IECDeskManager
 * interface, and lets Java calls reach a managed implementation through the static n_ methods. The
 * constructor checks the handle against a class reference looked up once when the type is first
 * used, then holds a global reference to the object's runtime class until Dispose releases it.
 * Each outgoing method looks up its JNI method ID on first use and caches it. It then packs its
 * arguments into a stack-allocated JValue array and invokes a void Java method. Each incoming path
 * goes from a cached delegate getter to an n_ method that rebuilds managed arguments and calls the
 * interface method.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECDeskManager']"
	[Register ("com/garteria/ecsdk/ECDeskManager", DoNotGenerateAcw=true)]
	internal class IECDeskManagerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECDeskManager {

		/// <summary>
		/// Shared by all instances and read only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECDeskManager");

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which can be a subclass of
		/// the interface class; every method ID in this class is looked up against it, and Dispose
		/// frees it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Forwards to Java.Lang.Object.GetObject; transfer decides whether the caller's reference
		/// passes to the returned wrapper or stays with the caller.
		/// </summary>
		public static global::Com.Garteria.Ecsdk.IECDeskManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManager> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so an object that does not implement the
		/// interface throws InvalidCastException before the base class takes the handle; the
		/// message names the object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECDeskManager"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base releases the object handle; zeroing the
		/// field makes a second Dispose skip DeleteGlobalRef rather than free the same reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECDeskManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lives only for the current JNI frame,
			// so it is promoted to a global one for the lifetime of this wrapper and the local one
			// is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECDeskManagerInvoker); }
		}


		/// <summary>
		/// Delegate built on first request by the getter below; later requests reuse it.
		/// </summary>
		static Delegate cb_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_;
#pragma warning disable 0169
		/// <summary>
		/// JNINativeWrapper.CreateDelegate wraps n_FinishConsultation with the runtime's handling
		/// for exceptions that escape managed code, so the native side gets the wrapped delegate
		/// rather than the raw method.
		/// </summary>
		static Delegate GetFinishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_Handler ()
		{
			if (cb_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_ == null)
				cb_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_FinishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_);
			return cb_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_;
		}

		/// <summary>
		/// Handles a Java call into a managed IECDeskManager. Every handle is wrapped with
		/// DoNotTransfer because the references belong to the JNI caller and must not be freed
		/// here. The Java string is copied into a managed string before the interface method runs.
		/// </summary>
		static void n_FinishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECDeskManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECDeskManagerOnFinishConsultationListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManagerOnFinishConsultationListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.FinishConsultation (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache; zero means not yet looked up, so the first FinishConsultation call
		/// pays for GetMethodID and later calls reuse the ID.
		/// </summary>
		IntPtr id_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_;
		public unsafe void FinishConsultation (string p0, global::Com.Garteria.Ecsdk.IECDeskManagerOnFinishConsultationListener p1)
		{
			if (id_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_ == IntPtr.Zero)
				id_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_ = JNIEnv.GetMethodID (class_ref, "finishConsultation", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECDeskManager$OnFinishConsultationListener;)V");
			// A new local reference is created for the string, while p1 is passed as its existing
			// handle, so only the string needs deleting after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_finishConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnFinishConsultationListener_, __args);
			// Deleting right after the call keeps repeated calls from filling the JNI local
			// reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_;
#pragma warning disable 0169
		static Delegate GetSendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_Handler ()
		{
			if (cb_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_ == null)
				cb_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_);
			return cb_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_;
		}

		/// <summary>
		/// Same rebuilding as the finish path, except the message argument is a Java object and
		/// goes through GetObject instead of a string copy.
		/// </summary>
		static void n_SendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECDeskManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECDeskManagerOnSendDeskMessageListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManagerOnSendDeskMessageListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendtoDeskMessage (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_;
		/// <summary>
		/// Both arguments are already Java objects, so no local references are created here and
		/// nothing is deleted after the call.
		/// </summary>
		public unsafe void SendtoDeskMessage (global::Com.Garteria.Ecsdk.ECMessage p0, global::Com.Garteria.Ecsdk.IECDeskManagerOnSendDeskMessageListener p1)
		{
			if (id_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_ == IntPtr.Zero)
				id_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_ = JNIEnv.GetMethodID (class_ref, "sendtoDeskMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECDeskManager$OnSendDeskMessageListener;)V");
			// Slot order must match the parameter order in the method signature: the message in
			// slot 0, the listener in slot 1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_sendtoDeskMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECDeskManager_OnSendDeskMessageListener_, __args);
		}

		static Delegate cb_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_;
#pragma warning disable 0169
		static Delegate GetStartConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_Handler ()
		{
			if (cb_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_ == null)
				cb_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_);
			return cb_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_;
		}

		/// <summary>
		/// Mirrors the finish path, but rebuilds the start listener type and forwards to
		/// StartConsultation.
		/// </summary>
		static void n_StartConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECDeskManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECDeskManagerOnStartConsultationListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECDeskManagerOnStartConsultationListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.StartConsultation (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_;
		/// <summary>
		/// The sequence is: cache the ID, convert p0 to a Java string, call, then delete that
		/// string reference.
		/// </summary>
		public unsafe void StartConsultation (string p0, global::Com.Garteria.Ecsdk.IECDeskManagerOnStartConsultationListener p1)
		{
			if (id_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_ == IntPtr.Zero)
				id_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_ = JNIEnv.GetMethodID (class_ref, "startConsultation", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECDeskManager$OnStartConsultationListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_startConsultation_Ljava_lang_String_Lcom_garteria_ecsdk_ECDeskManager_OnStartConsultationListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
