/*
 * Wraps a Java object that implements the Java ECChatManager interface so managed code can call it
 * through IECChatManager, and also lets Java call into a managed IECChatManager. For each outgoing
 * call, the public method looks up the JNI method ID against class_ref on first use and caches it.
 * It then packs the arguments into a stack-allocated JValue array and invokes the Java method on
 * Handle. For each incoming call, a static n_ method takes raw JNI handles, wraps them as managed
 * objects without taking ownership, and forwards the call to the managed implementation; its
 * matching Get…Handler builds and caches the delegate. The constructor validates the handle before
 * anything else and holds a global class reference until Dispose releases it.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECChatManager']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECChatManager", DoNotGenerateAcw=true)]
	internal class IECChatManagerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECChatManager {

		/// <summary>
		/// Global reference to the runtime Java class of the wrapped instance, not the interface
		/// class. It is set in the constructor, returned by ThresholdClass, used by every
		/// GetMethodID lookup below, and released in Dispose. A global ref is needed because a
		/// local ref would stop being valid once the JNI frame that produced it returns.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves a raw handle to a managed IECChatManager through the runtime's object lookup,
		/// hiding the base static of the same name. The transfer argument says whether the caller
		/// hands its reference over to the returned wrapper.
		/// </summary>
		public static new global::Com.Garteria.Ecsdk.IECChatManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle whose object is not an instance of the
		/// Java ECChatManager interface is rejected with an InvalidCastException. The message names
		/// the object's actual Java class. On success the handle is returned unchanged and passed
		/// straight on to the base constructor.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECChatManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global ref only while it is non-zero and then zeroes the field, so a
		/// second Dispose does not delete it again. The base class is left to release the instance
		/// handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated as the base-constructor argument, so the type check happens before
		/// the base class takes over the reference described by transfer.
		/// </summary>
		public IECChatManagerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local ref to the object's concrete class, which can differ
			// from the interface class. It is promoted to a global ref for later use and the local
			// ref is freed at once, so constructing many wrappers does not fill the JNI
			// local-reference table.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports to the base Java.Lang.Object the Java class this wrapper binds to, taken from
		/// the instance rather than from the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports the managed type paired with ThresholdClass; it is always this invoker type,
		/// whatever concrete Java class the wrapped object has.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IECChatManagerInvoker); }
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of downloadMediaMessage. It stays null
		/// until the handler getter first runs and is then reused for every later request; the
		/// other cb_ fields below follow the same rule.
		/// </summary>
		static Delegate cb_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate at most once, by passing n_DownloadMediaMessage to
		/// JNINativeWrapper.CreateDelegate, and casts the method to an Action of four IntPtr
		/// values. These are the JNI environment, the receiver and the two object arguments.
		/// </summary>
		static Delegate GetDownloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_Handler ()
		{
			if (cb_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ == null)
				cb_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_);
			return cb_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_;
		}

		/// <summary>
		/// Java reaches this with raw handles. Each handle is wrapped with DoNotTransfer because
		/// the references belong to the calling JNI frame, and the call is then forwarded to the
		/// managed DownloadMediaMessage. The Java method returns void, so nothing is handed back.
		/// </summary>
		static void n_DownloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnDownloadMessageListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnDownloadMessageListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DownloadMediaMessage (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, zero until the first call. Because it is resolved against
		/// this instance's class_ref, wrappers around different Java classes each keep their own
		/// ID.
		/// </summary>
		IntPtr id_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_;
		/// <summary>
		/// On first use, resolves downloadMediaMessage by name and JNI signature: an ECMessage and
		/// the nested OnDownloadMessageListener, returning void. Each JValue carries its argument's
		/// Java handle in a two-slot stack array, and CallVoidMethod invokes the method on the
		/// wrapped object.
		/// </summary>
		public unsafe void DownloadMediaMessage (global::Com.Garteria.Ecsdk.ECMessage p0, global::Com.Garteria.Ecsdk.IECChatManagerOnDownloadMessageListener p1)
		{
			if (id_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ == IntPtr.Zero)
				id_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ = JNIEnv.GetMethodID (class_ref, "downloadMediaMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnDownloadMessageListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_downloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of downloadThumbnailMessage. It is filled
		/// on first request like the other cb_ fields.
		/// </summary>
		static Delegate cb_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_;
#pragma warning disable 0169
		/// <summary>
		/// Same construction as the download-media handler, with the same four-IntPtr Action shape,
		/// but bound to n_DownloadThumbnailMessage.
		/// </summary>
		static Delegate GetDownloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_Handler ()
		{
			if (cb_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ == null)
				cb_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_);
			return cb_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_;
		}

		/// <summary>
		/// Wraps the receiver, the message and the listener without taking ownership of their
		/// references, then forwards to the managed DownloadThumbnailMessage.
		/// </summary>
		static void n_DownloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnDownloadMessageListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnDownloadMessageListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DownloadThumbnailMessage (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for downloadThumbnailMessage, cached per instance after its first lookup.
		/// </summary>
		IntPtr id_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_;
		/// <summary>
		/// Takes the same argument types and signature as DownloadMediaMessage and differs only in
		/// the Java method name it looks up. The ECMessage and listener handles go in a two-slot
		/// array.
		/// </summary>
		public unsafe void DownloadThumbnailMessage (global::Com.Garteria.Ecsdk.ECMessage p0, global::Com.Garteria.Ecsdk.IECChatManagerOnDownloadMessageListener p1)
		{
			if (id_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ == IntPtr.Zero)
				id_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_ = JNIEnv.GetMethodID (class_ref, "downloadThumbnailMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnDownloadMessageListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_downloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_, __args);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getPersonInfo.
		/// </summary>
		static Delegate cb_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_;
#pragma warning disable 0169
		/// <summary>
		/// The Action here has three IntPtr parameters because getPersonInfo takes only the
		/// listener, besides the environment and the receiver.
		/// </summary>
		static Delegate GetGetPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_Handler ()
		{
			if (cb_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_ == null)
				cb_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_);
			return cb_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_;
		}

		/// <summary>
		/// Wraps the receiver and the OnGetPersonInfoListener handle with DoNotTransfer, then
		/// forwards to the managed GetPersonInfo.
		/// </summary>
		static void n_GetPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnGetPersonInfoListener p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnGetPersonInfoListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.GetPersonInfo (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getPersonInfo, zero until the first call on this instance.
		/// </summary>
		IntPtr id_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_;
		/// <summary>
		/// Uses a one-slot argument array for the single listener. Any result comes back through
		/// that listener, since the Java method returns void.
		/// </summary>
		public unsafe void GetPersonInfo (global::Com.Garteria.Ecsdk.IECChatManagerOnGetPersonInfoListener p0)
		{
			if (id_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_ == IntPtr.Zero)
				id_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_ = JNIEnv.GetMethodID (class_ref, "getPersonInfo", "(Lcom/garteria/ecsdk/ECChatManager$OnGetPersonInfoListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_getPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_, __args);
		}

		/// <summary>
		/// Cached delegate for sendMessage, the only method in this wrapper that returns a value.
		/// </summary>
		static Delegate cb_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is a Func rather than an Action because the native entry point must return
		/// the handle of the result string to Java.
		/// </summary>
		static Delegate GetSendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_Handler ()
		{
			if (cb_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_ == null)
				cb_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_);
			return cb_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_;
		}

		/// <summary>
		/// Wraps the incoming handles and calls the managed SendMessage. The returned managed
		/// string is then copied into a new Java string with NewString, and that handle becomes the
		/// Java method's return value.
		/// </summary>
		static IntPtr n_SendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnSendMessageListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnSendMessageListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string __ret = __this.SendMessage (p0, p1);
			return global::Android.Runtime.JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for sendMessage, cached per instance.
		/// </summary>
		IntPtr id_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_;
		/// <summary>
		/// The signature ends in Ljava/lang/String;, so the call goes through CallObjectMethod,
		/// which returns a local ref. GetString with TransferLocalRef converts it to a managed
		/// string and hands that local ref over for release, so repeated sends do not accumulate
		/// references.
		/// </summary>
		public unsafe string SendMessage (global::Com.Garteria.Ecsdk.ECMessage p0, global::Com.Garteria.Ecsdk.IECChatManagerOnSendMessageListener p1)
		{
			if (id_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_ == IntPtr.Zero)
				id_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_ = JNIEnv.GetMethodID (class_ref, "sendMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnSendMessageListener;)Ljava/lang/String;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_sendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for setPersonInfo, the only method here that mixes strings with a
		/// primitive argument.
		/// </summary>
		static Delegate cb_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_;
#pragma warning disable 0169
		static Delegate GetSetPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_Handler ()
		{
			if (cb_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_ == null)
				cb_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) n_SetPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_);
			return cb_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_;
		}

		/// <summary>
		/// Both string handles are copied into managed strings with DoNotTransfer, since Java still
		/// owns them. The int passes through unchanged, the listener is wrapped, and all four go to
		/// the managed SetPersonInfo in their original order.
		/// </summary>
		static void n_SetPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = global::Android.Runtime.JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnSetPersonInfoListener p3 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnSetPersonInfoListener> (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SetPersonInfo (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setPersonInfo, cached per instance.
		/// </summary>
		IntPtr id_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_;
		/// <summary>
		/// Managed strings have no Java handle, so each one is first turned into a new Java string
		/// whose local ref goes into the array. The int goes in directly at slot 1. The order of
		/// the four slots must match the signature (String, int, String, listener).
		/// </summary>
		public unsafe void SetPersonInfo (string p0, int p1, string p2, global::Com.Garteria.Ecsdk.IECChatManagerOnSetPersonInfoListener p3)
		{
			if (id_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_ == IntPtr.Zero)
				id_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_ = JNIEnv.GetMethodID (class_ref, "setPersonInfo", "(Ljava/lang/String;ILjava/lang/String;Lcom/garteria/ecsdk/ECChatManager$OnSetPersonInfoListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_setPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_, __args);
			// The two string local refs are deleted only after CallVoidMethod returns, because the
			// Java method reads them during the call; they are not needed once it has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of startVoiceRecording.
		/// </summary>
		static Delegate cb_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the four-IntPtr Action around n_StartVoiceRecording once and reuses it afterward.
		/// </summary>
		static Delegate GetStartVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_Handler ()
		{
			if (cb_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_ == null)
				cb_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_StartVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_);
			return cb_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_;
		}

		/// <summary>
		/// Wraps the receiver, the ECMessage and the OnRecordTimeoutListener without taking
		/// ownership of their references, then forwards to the managed StartVoiceRecording.
		/// </summary>
		static void n_StartVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECMessage> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListener> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StartVoiceRecording (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for startVoiceRecording, cached per instance.
		/// </summary>
		IntPtr id_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_;
		/// <summary>
		/// Passes the message and the timeout listener in a two-slot array. The Java signature
		/// returns void, so nothing comes back from the call itself.
		/// </summary>
		public unsafe void StartVoiceRecording (global::Com.Garteria.Ecsdk.ECMessage p0, global::Com.Garteria.Ecsdk.IECChatManagerOnRecordTimeoutListener p1)
		{
			if (id_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_ == IntPtr.Zero)
				id_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_ = JNIEnv.GetMethodID (class_ref, "startVoiceRecording", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnRecordTimeoutListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_startVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_, __args);
		}

		/// <summary>
		/// Cached delegate for stopPlayVoiceMessage, the one method here that takes no arguments.
		/// </summary>
		static Delegate cb_stopPlayVoiceMessage;
#pragma warning disable 0169
		/// <summary>
		/// The Action takes only the environment and the receiver, because the Java method has no
		/// parameters.
		/// </summary>
		static Delegate GetStopPlayVoiceMessageHandler ()
		{
			if (cb_stopPlayVoiceMessage == null)
				cb_stopPlayVoiceMessage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopPlayVoiceMessage);
			return cb_stopPlayVoiceMessage;
		}

		/// <summary>
		/// Wraps only the receiver with DoNotTransfer and calls the managed StopPlayVoiceMessage.
		/// </summary>
		static void n_StopPlayVoiceMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StopPlayVoiceMessage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stopPlayVoiceMessage, cached per instance.
		/// </summary>
		IntPtr id_stopPlayVoiceMessage;
		/// <summary>
		/// With the ()V signature there are no arguments to pack. The CallVoidMethod overload
		/// without an argument array is used, so this method needs no stackalloc and is not marked
		/// unsafe.
		/// </summary>
		public void StopPlayVoiceMessage ()
		{
			if (id_stopPlayVoiceMessage == IntPtr.Zero)
				id_stopPlayVoiceMessage = JNIEnv.GetMethodID (class_ref, "stopPlayVoiceMessage", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_stopPlayVoiceMessage);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of stopVoiceRecording.
		/// </summary>
		static Delegate cb_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_;
#pragma warning disable 0169
		/// <summary>
		/// Uses a three-IntPtr Action, since stopVoiceRecording takes only the
		/// OnStopVoiceRecordingListener.
		/// </summary>
		static Delegate GetStopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_Handler ()
		{
			if (cb_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_ == null)
				cb_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_);
			return cb_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_;
		}

		/// <summary>
		/// Wraps the receiver and the listener handle, then forwards to the managed
		/// StopVoiceRecording.
		/// </summary>
		static void n_StopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IECChatManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManager> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StopVoiceRecording (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for stopVoiceRecording, cached per instance.
		/// </summary>
		IntPtr id_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_;
		/// <summary>
		/// Passes the listener in a one-slot array and invokes the void Java method on the wrapped
		/// object.
		/// </summary>
		public unsafe void StopVoiceRecording (global::Com.Garteria.Ecsdk.IECChatManagerOnStopVoiceRecordingListener p0)
		{
			if (id_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_ == IntPtr.Zero)
				id_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_ = JNIEnv.GetMethodID (class_ref, "stopVoiceRecording", "(Lcom/garteria/ecsdk/ECChatManager$OnStopVoiceRecordingListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_stopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_, __args);
		}

		/// <summary>
		/// Class ref for the Java ECChatManager interface itself, looked up once when the type is
		/// initialized. Only Validate reads it, for the IsInstanceOf check. Method lookups use the
		/// per-instance class_ref instead.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECChatManager");
	}
}
#pragma warning restore 0169
