/*
 * Lets managed code invoke the completion callbacks of Java listener objects declared in
 * ECGroupManager, with one wrapper class for each listener interface. Both wrappers share one life
 * cycle. The handle is checked against a class looked up once per type, and a global reference to
 * the object's runtime class is held until Dispose. Each method ID is looked up on first call and
 * cached. Outgoing calls turn strings into Java local references, pass them with the ECError
 * handle in a stack JValue array in signature order, and delete the strings afterwards. Incoming
 * n_ methods rebuild managed arguments without taking ownership and forward to the listener
 * interface.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnAckInviteJoinGroupRequestListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnAckInviteJoinGroupRequestListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnAckInviteJoinGroupRequestListenerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener {

		/// <summary>
		/// Read only by Validate; a separate copy exists for each wrapper class because each names
		/// a different listener interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnAckInviteJoinGroupRequestListener");

		/// <summary>
		/// Global reference to the wrapped listener's runtime class; method IDs are looked up
		/// against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;
		/// <summary>
		/// Forwards to Java.Lang.Object.GetObject; transfer decides who releases the incoming
		/// reference.
		/// </summary>
		public static global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener> (handle, transfer);
		}

		/// <summary>
		/// Called in the base constructor argument, so a handle whose object is not this listener
		/// type throws InvalidCastException before the base class owns it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnAckInviteJoinGroupRequestListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference first and zeroes it, so disposing twice calls
		/// DeleteGlobalRef only once.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECGroupManagerOnAckInviteJoinGroupRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is valid only in the current JNI frame, so it is copied to
			// a global reference for the wrapper's lifetime and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnAckInviteJoinGroupRequestListenerInvoker); }
		}


		static Delegate cb_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the stored one afterwards.
		/// </summary>
		static Delegate GetOnAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler ()
		{
			if (cb_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == null)
				cb_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_);
			return cb_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		}

		/// <summary>
		/// Handles Java calls into a managed listener. The error object and the string come from
		/// the JNI caller and are read with DoNotTransfer, so they are not freed here.
		/// </summary>
		static void n_OnAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAckInviteJoinGroupRequestComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnAckInviteJoinGroupRequestComplete call looks up the ID against
		/// class_ref.
		/// </summary>
		IntPtr id_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		public unsafe void OnAckInviteJoinGroupRequestComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1)
		{
			if (id_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == IntPtr.Zero)
				id_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAckInviteJoinGroupRequestComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V");
			// Only the string becomes a new local reference; the ECError goes in as its existing
			// handle. For example, the error goes in slot 0 and the converted p1 in slot 1,
			// matching the signature order.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onAckInviteJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_, __args);
			// Freed after the call so repeated callbacks do not pile up local references.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Each wrapper class keeps its own onComplete delegate and method ID, although both
		/// listeners expose a method of that name and signature.
		/// </summary>
		static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
		{
			if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
				cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
			return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		}

		/// <summary>
		/// One argument, so the delegate type is Action with three IntPtr values: the JNI
		/// environment, the target object and the error.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		/// <summary>
		/// With no string argument, nothing is created and nothing needs deleting; the single slot
		/// holds the error handle.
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

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnAckJoinGroupRequestListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnAckJoinGroupRequestListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnAckJoinGroupRequestListenerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener {

		/// <summary>
		/// Class reference for the join-request listener, kept separately from the invite
		/// listener's reference above.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnAckJoinGroupRequestListener");

		IntPtr class_ref;
		public static global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles that do not implement the join-request listener, naming the actual class
		/// in the exception message.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnAckJoinGroupRequestListener"));
			return handle;
		}

		/// <summary>
		/// Same release order as the invite wrapper: class reference first, then the base object
		/// handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECGroupManagerOnAckJoinGroupRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the object's class to a global reference and frees the temporary local one
			// straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnAckJoinGroupRequestListenerInvoker); }
		}


		static Delegate cb_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Action type has five IntPtr values here: the environment, the target and the three
		/// Java arguments of the callback.
		/// </summary>
		static Delegate GetOnAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_);
			return cb_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are copied into managed strings, and the error is wrapped without transfer,
		/// before the interface method runs; the JNI caller keeps ownership of all three
		/// references.
		/// </summary>
		static void n_OnAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnAckJoinGroupRequestComplete (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up on the first OnAckJoinGroupRequestComplete call and reused on later ones.
		/// </summary>
		IntPtr id_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void OnAckJoinGroupRequestComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1, string p2)
		{
			if (id_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAckJoinGroupRequestComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;Ljava/lang/String;)V");
			// Two local string references are created, one per string argument, and both are
			// deleted after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Three slots in signature order: the error handle in slot 0, p1's Java string in slot
			// 1 and p2's in slot 2; swapping them would pass the strings to the wrong Java
			// parameters.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod  (Handle, id_onAckJoinGroupRequestComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Ljava_lang_String_, __args);
			// Each string reference is deleted separately; the ECError handle is not deleted
			// because this method did not create it.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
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
		/// Forwards a Java onComplete call to the managed listener, wrapping the error without
		/// taking its reference.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first OnComplete call on this instance.
		/// </summary>
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		/// <summary>
		/// Passes only the error handle, so no local references are created and none are freed
		/// after the call.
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
