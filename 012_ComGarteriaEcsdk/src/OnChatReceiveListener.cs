/*
 * Connects a Java chat-receive listener interface with .NET in both directions over JNI.
 * IOnChatReceiveListenerInvoker wraps an existing Java object that implements the interface. Each
 * of its interface methods looks up a Java method ID against the object's class once, caches it,
 * packs the arguments into JValue slots and calls into Java. The static n_ methods carry calls the
 * other way: they turn raw handles from Java into managed objects and call the managed
 * implementation. IOnChatReceiveListenerImplementor is a Java-visible object that passes each
 * callback, together with a stored sender, to an optional delegate field, using the EventArgs
 * classes and delegate types declared here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	/// <summary>
	/// Maps this wrapper to the Java interface name. DoNotGenerateAcw stops the build from creating
	/// a Java class for this type, because it only wraps Java instances that already exist.
	/// </summary>
	[Register("com/garteria/ecsdk/OnChatReceiveListener", DoNotGenerateAcw=true)]
	internal class IOnChatReceiveListenerInvoker : global::Java.Lang.Object, IOnChatReceiveListener {

		/// <summary>
		/// Set once when the type is first used and shared by every instance. Only Validate uses
		/// it, to check that a handle really implements the Java interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/OnChatReceiveListener");

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, not the interface class.
		/// Every method ID below is looked up against it. Each instance owns its own reference, and
		/// Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into the managed interface. transfer says whether the caller's
		/// reference on the handle passes to the returned wrapper or stays with the caller.
		/// </summary>
		public static IOnChatReceiveListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, before any base construction, so a handle of
		/// the wrong Java type never becomes a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The exception message names the handle's actual Java class next to the interface
			// name, so a failed conversion shows what was passed in.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.OnChatReceiveListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base dispose. Setting it to zero afterwards
		/// makes a second Dispose skip DeleteGlobalRef, so the reference is never freed twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The handle is checked first by Validate. The class obtained here is a local reference
		/// that lives only as long as the current JNI frame, so it is promoted to a global
		/// reference that lasts the wrapper's lifetime. The local one is then deleted at once so it
		/// does not pile up in the local reference table.
		/// </summary>
		public IOnChatReceiveListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the Java class and managed type this wrapper stands for.
		/// The class is the object's concrete class captured in the constructor.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnChatReceiveListenerInvoker); }
		}

		/// <summary>
		/// Cached delegate for calls that come from Java. It is static, so one delegate serves
		/// every instance, and it stays null until the handler getter first runs.
		/// </summary>
		static Delegate cb_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate only on the first request and hands back the same one afterwards.
		/// JNINativeWrapper.CreateDelegate wraps the n_ method so it can be called from Java.
		/// </summary>
		static Delegate GetOnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_Handler ()
		{
			if (cb_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ == null)
				cb_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_);
			return cb_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_;
		}

		/// <summary>
		/// Java calls this with raw pointers. DoNotTransfer leaves the references with the Java
		/// caller, because they belong to the caller's JNI frame and must not be released here. The
		/// call then goes to whatever managed object backs native__this.
		/// </summary>
		static void n_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveGroupNoticeMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; zero means it has not been looked up yet. The
		/// lookup needs the exact Java name and JNI signature; here that is one
		/// ECGroupNoticeMessage argument and a void return.
		/// </summary>
		IntPtr id_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_;
		public unsafe void OnReceiveGroupNoticeMessage (Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0)
		{
			if (id_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ == IntPtr.Zero)
				id_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ = JNIEnv.GetMethodID (class_ref, "OnReceiveGroupNoticeMessage", "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage;)V");
			// One stack-allocated JValue holds the single argument. It is valid only during this
			// call, and the unsafe modifier exists for this pointer.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_OnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_, __args);
		}

		/// <summary>
		/// Same lazy, shared delegate cache as above, this time for the single-ECMessage callback.
		/// </summary>
		static Delegate cb_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_;
#pragma warning disable 0169
		static Delegate GetOnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_Handler ()
		{
			if (cb_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_ == null)
				cb_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_);
			return cb_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_;
		}

		/// <summary>
		/// Wraps both handles without taking ownership and forwards the ECMessage to the managed
		/// implementation.
		/// </summary>
		static void n_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceivedMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for the Java method named "OnReceivedMessage" with signature (ECMessage)V; the
		/// name must match the Java declaration exactly, including case.
		/// </summary>
		IntPtr id_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_;
		public unsafe void OnReceivedMessage (Com.Garteria.Ecsdk.ECMessage p0)
		{
			if (id_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_ == IntPtr.Zero)
				id_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_ = JNIEnv.GetMethodID (class_ref, "OnReceivedMessage", "(Lcom/garteria/ecsdk/ECMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_OnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_, __args);
		}

		/// <summary>
		/// Delegate cache for the one callback that returns a value, so its delegate type is a Func
		/// that yields an int instead of an Action.
		/// </summary>
		static Delegate cb_onGetOfflineMessage;
#pragma warning disable 0169
		static Delegate GetOnGetOfflineMessageHandler ()
		{
			if (cb_onGetOfflineMessage == null)
				cb_onGetOfflineMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_OnGetOfflineMessage);
			return cb_onGetOfflineMessage;
		}

		/// <summary>
		/// The int returned by the managed implementation goes straight back to the Java caller as
		/// the JNI return value.
		/// </summary>
		static int n_OnGetOfflineMessage (IntPtr jnienv, IntPtr native__this)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OnGetOfflineMessage ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Looked up under the lower-case Java name "onGetOfflineMessage" with signature ()I: no
		/// arguments, int result.
		/// </summary>
		IntPtr id_onGetOfflineMessage;
		public int OnGetOfflineMessage ()
		{
			if (id_onGetOfflineMessage == IntPtr.Zero)
				id_onGetOfflineMessage = JNIEnv.GetMethodID (class_ref, "onGetOfflineMessage", "()I");
			// No arguments are passed, so no JValue buffer is needed and the method is not marked
			// unsafe.
			return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_onGetOfflineMessage);
		}

		static Delegate cb_onOfflineMessageCount_I;
#pragma warning disable 0169
		static Delegate GetOnOfflineMessageCount_IHandler ()
		{
			if (cb_onOfflineMessageCount_I == null)
				cb_onOfflineMessageCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnOfflineMessageCount_I);
			return cb_onOfflineMessageCount_I;
		}

		/// <summary>
		/// A Java int arrives as a plain C# int, so unlike the object callbacks there is no handle
		/// to wrap.
		/// </summary>
		static void n_OnOfflineMessageCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOfflineMessageCount (p0);
		}
#pragma warning restore 0169

		IntPtr id_onOfflineMessageCount_I;
		/// <summary>
		/// The int is boxed into a single JValue. For example, a count of 5 reaches the Java
		/// onOfflineMessageCount(int) as 5.
		/// </summary>
		public unsafe void OnOfflineMessageCount (int p0)
		{
			if (id_onOfflineMessageCount_I == IntPtr.Zero)
				id_onOfflineMessageCount_I = JNIEnv.GetMethodID (class_ref, "onOfflineMessageCount", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onOfflineMessageCount_I, __args);
		}

		static Delegate cb_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_;
#pragma warning disable 0169
		static Delegate GetOnReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_Handler ()
		{
			if (cb_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_ == null)
				cb_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_);
			return cb_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_;
		}

		/// <summary>
		/// Same pattern as OnReceivedMessage, but it forwards to OnReceiveDeskMessage.
		/// </summary>
		static void n_OnReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Garteria.Ecsdk.ECMessage p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECMessage> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveDeskMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for "onReceiveDeskMessage" with signature (ECMessage)V.
		/// </summary>
		IntPtr id_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_;
		public unsafe void OnReceiveDeskMessage (Com.Garteria.Ecsdk.ECMessage p0)
		{
			if (id_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_ == IntPtr.Zero)
				id_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_ = JNIEnv.GetMethodID (class_ref, "onReceiveDeskMessage", "(Lcom/garteria/ecsdk/ECMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_, __args);
		}

		/// <summary>
		/// Delegate cache for the callback whose one argument is a java.util.List.
		/// </summary>
		static Delegate cb_onReceiveOfflineMessage_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnReceiveOfflineMessage_Ljava_util_List_Handler ()
		{
			if (cb_onReceiveOfflineMessage_Ljava_util_List_ == null)
				cb_onReceiveOfflineMessage_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnReceiveOfflineMessage_Ljava_util_List_);
			return cb_onReceiveOfflineMessage_Ljava_util_List_;
		}

		static void n_OnReceiveOfflineMessage_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList.FromJniHandle presents the Java list as an IList of ECMessage, again
			// without taking ownership of the caller's reference.
			System.Collections.Generic.IList<Com.Garteria.Ecsdk.ECMessage> p0 = JavaList<Com.Garteria.Ecsdk.ECMessage>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveOfflineMessage (p0);
		}
#pragma warning restore 0169

		IntPtr id_onReceiveOfflineMessage_Ljava_util_List_;
		public unsafe void OnReceiveOfflineMessage (System.Collections.Generic.IList<Com.Garteria.Ecsdk.ECMessage> p0)
		{
			if (id_onReceiveOfflineMessage_Ljava_util_List_ == IntPtr.Zero)
				id_onReceiveOfflineMessage_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onReceiveOfflineMessage", "(Ljava/util/List;)V");
			// Converting the managed list creates a new local reference. It is deleted right after
			// the call so repeated calls do not exhaust the local reference table.
			IntPtr native_p0 = JavaList<Com.Garteria.Ecsdk.ECMessage>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceiveOfflineMessage_Ljava_util_List_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// This callback has no arguments beyond the environment and the target, so its delegate
		/// type is Action with two pointers.
		/// </summary>
		static Delegate cb_onReceiveOfflineMessageCompletion;
#pragma warning disable 0169
		static Delegate GetOnReceiveOfflineMessageCompletionHandler ()
		{
			if (cb_onReceiveOfflineMessageCompletion == null)
				cb_onReceiveOfflineMessageCompletion = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnReceiveOfflineMessageCompletion);
			return cb_onReceiveOfflineMessageCompletion;
		}

		/// <summary>
		/// Forwards a call that has no arguments and passes no data.
		/// </summary>
		static void n_OnReceiveOfflineMessageCompletion (IntPtr jnienv, IntPtr native__this)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReceiveOfflineMessageCompletion ();
		}
#pragma warning restore 0169

		IntPtr id_onReceiveOfflineMessageCompletion;
		/// <summary>
		/// Nothing to marshal, so the call goes directly through with only the target handle and
		/// method ID.
		/// </summary>
		public void OnReceiveOfflineMessageCompletion ()
		{
			if (id_onReceiveOfflineMessageCompletion == IntPtr.Zero)
				id_onReceiveOfflineMessageCompletion = JNIEnv.GetMethodID (class_ref, "onReceiveOfflineMessageCompletion", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onReceiveOfflineMessageCompletion);
		}

		static Delegate cb_onServicePersonVersion_I;
#pragma warning disable 0169
		static Delegate GetOnServicePersonVersion_IHandler ()
		{
			if (cb_onServicePersonVersion_I == null)
				cb_onServicePersonVersion_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnServicePersonVersion_I);
			return cb_onServicePersonVersion_I;
		}

		/// <summary>
		/// Forwards the Java int unchanged to OnServicePersonVersion.
		/// </summary>
		static void n_OnServicePersonVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnServicePersonVersion (p0);
		}
#pragma warning restore 0169

		IntPtr id_onServicePersonVersion_I;
		/// <summary>
		/// Single int argument, the same marshaling as OnOfflineMessageCount.
		/// </summary>
		public unsafe void OnServicePersonVersion (int p0)
		{
			if (id_onServicePersonVersion_I == IntPtr.Zero)
				id_onServicePersonVersion_I = JNIEnv.GetMethodID (class_ref, "onServicePersonVersion", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onServicePersonVersion_I, __args);
		}

		/// <summary>
		/// Delegate cache for the one callback that takes two arguments, a string and an int, so
		/// its Action takes four pointer or int parameters.
		/// </summary>
		static Delegate cb_onSoftVersion_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnSoftVersion_Ljava_lang_String_IHandler ()
		{
			if (cb_onSoftVersion_Ljava_lang_String_I == null)
				cb_onSoftVersion_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnSoftVersion_Ljava_lang_String_I);
			return cb_onSoftVersion_Ljava_lang_String_I;
		}

		/// <summary>
		/// The Java string is copied into a .NET string. The int p1 needs no conversion.
		/// </summary>
		static void n_OnSoftVersion_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			IOnChatReceiveListener __this = global::Java.Lang.Object.GetObject<IOnChatReceiveListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSoftVersion (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onSoftVersion_Ljava_lang_String_I;
		/// <summary>
		/// Two JValue slots, in the order of the Java signature: string first, then int.
		/// </summary>
		public unsafe void OnSoftVersion (string p0, int p1)
		{
			if (id_onSoftVersion_Ljava_lang_String_I == IntPtr.Zero)
				id_onSoftVersion_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "onSoftVersion", "(Ljava/lang/String;I)V");
			// NewString makes a local Java string reference. It is released after the call, the
			// same way the list handle is released in OnReceiveOfflineMessage.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSoftVersion_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
	
	/// <summary>
	/// Carries the group notice passed to OnReceiveGroupNoticeMessage. The value is set once in the
	/// constructor and exposed read-only as P0.
	/// </summary>
	public class ReceiveGroupNoticeMessageEventArgs : global::System.EventArgs {

		public ReceiveGroupNoticeMessageEventArgs (Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0)
		{
			this.p0 = p0;
		}

		Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0;

		public Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage P0 {
			get { return p0; }
		}
	}

	/// <summary>
	/// Handler signature in the usual sender-plus-EventArgs form for the group notice callback.
	/// </summary>
	public delegate void ChatReceiveOnReceiveGroupNoticeMessageHandler (object sender, ReceiveGroupNoticeMessageEventArgs e);

	/// <summary>
	/// Carries the ECMessage from OnReceivedMessage. The value is fixed at construction.
	/// </summary>
	public class ReceivedMessageEventArgs : global::System.EventArgs {

		public ReceivedMessageEventArgs (Com.Garteria.Ecsdk.ECMessage p0)
		{
			this.p0 = p0;
		}

		Com.Garteria.Ecsdk.ECMessage p0;

		public Com.Garteria.Ecsdk.ECMessage P0 {
			get { return p0; }
		}
	}

	public delegate void ChatReceiveOnReceivedMessageHandler (object sender, ReceivedMessageEventArgs e);


	/// <summary>
	/// Has no sender or EventArgs, because the callback must return an int to Java and EventHandler
	/// cannot return a value.
	/// </summary>
	public delegate int ChatReceiveOnGetOfflineMessageHandler ();

	/// <summary>
	/// Carries the int passed to OnOfflineMessageCount as read-only P0.
	/// </summary>
	public class OfflineMessageCountEventArgs : global::System.EventArgs {

		public OfflineMessageCountEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;

		public int P0 {
			get { return p0; }
		}
	}

	public delegate void ChatReceiveOnOfflineMessageCountHandler (object sender, OfflineMessageCountEventArgs e);

	/// <summary>
	/// Carries the ECMessage from OnReceiveDeskMessage.
	/// </summary>
	public class ReceiveDeskMessageEventArgs : global::System.EventArgs {

		public ReceiveDeskMessageEventArgs (Com.Garteria.Ecsdk.ECMessage p0)
		{
			this.p0 = p0;
		}

		Com.Garteria.Ecsdk.ECMessage p0;

		public Com.Garteria.Ecsdk.ECMessage P0 {
			get { return p0; }
		}
	}

	public delegate void ChatReceiveOnReceiveDeskMessageHandler (object sender, ReceiveDeskMessageEventArgs e);

	/// <summary>
	/// Holds the list passed to OnReceiveOfflineMessage as received, without copying it.
	/// </summary>
	public class ReceiveOfflineMessageEventArgs : global::System.EventArgs {

		public ReceiveOfflineMessageEventArgs (System.Collections.Generic.IList<Com.Garteria.Ecsdk.ECMessage> p0)
		{
			this.p0 = p0;
		}

		System.Collections.Generic.IList<Com.Garteria.Ecsdk.ECMessage> p0;

		public System.Collections.Generic.IList<Com.Garteria.Ecsdk.ECMessage> P0 {
			get { return p0; }
		}
	}

	public delegate void ChatReceiveOnReceiveOfflineMessageHandler (object sender, ReceiveOfflineMessageEventArgs e);

	/// <summary>
	/// Carries the int passed to OnServicePersonVersion.
	/// </summary>
	public class ServicePersonVersionEventArgs : global::System.EventArgs {

		public ServicePersonVersionEventArgs (int p0)
		{
			this.p0 = p0;
		}

		int p0;

		public int P0 {
			get { return p0; }
		}
	}

	public delegate void ChatReceiveOnServicePersonVersionHandler (object sender, ServicePersonVersionEventArgs e);

	/// <summary>
	/// Carries both OnSoftVersion arguments in their original order: P0 is the string and P1 is the
	/// int.
	/// </summary>
	public class SoftVersionEventArgs : global::System.EventArgs {

		public SoftVersionEventArgs (string p0, int p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		string p0;

		public string P0 {
			get { return p0; }
		}

		int p1;

		public int P1 {
			get { return p1; }
		}
	}

	public delegate void ChatReceiveOnSoftVersionHandler (object sender, SoftVersionEventArgs e);

	/// <summary>
	/// Registers the Java class name under which Java code sees this managed implementation.
	/// </summary>
	[global::Android.Runtime.Register("mono/com/garteria/ecsdk/OnChatReceiveListenerImplementor")]
	internal sealed class IOnChatReceiveListenerImplementor : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IOnChatReceiveListener {
	
		/// <summary>
		/// Passed as the sender argument to every handler, so subscribers see this object rather
		/// than the implementor.
		/// </summary>
		object sender;

		/// <summary>
		/// Construction has two steps. StartCreateInstance creates the Java object with the
		/// no-argument "()V" constructor, and base takes over its local reference through
		/// TransferLocalRef. FinishCreateInstance then completes the creation once the managed
		/// object holds the handle. The sender is stored last.
		/// </summary>
		public IOnChatReceiveListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garteria/ecsdk/OnChatReceiveListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public void OnReceiveGroupNoticeMessage (Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0)
		{
			// Copies the field into a local before the null check. Because the handler fields are
			// public and can be reassigned at any time, this keeps the checked value and the
			// called value the same.
			var __h = OnReceiveGroupNoticeMessageHandler;
			if (__h != null)
				__h (sender, new ReceiveGroupNoticeMessageEventArgs (p0));
		}

		/// <summary>
		/// A public field rather than an event, so assigning it replaces any earlier handler
		/// instead of adding to it. A null value means the callback is ignored.
		/// </summary>
		public EventHandler<ReceiveGroupNoticeMessageEventArgs> OnReceiveGroupNoticeMessageHandler;

		public void OnReceivedMessage (Com.Garteria.Ecsdk.ECMessage p0)
		{
			var __h = OnReceivedMessageHandler;
			if (__h != null)
				__h (sender, new ReceivedMessageEventArgs (p0));
		}

		public EventHandler<ReceivedMessageEventArgs> OnReceivedMessageHandler;

		/// <summary>
		/// With no handler assigned, this returns default(int), which is 0, to Java.
		/// </summary>
		public int OnGetOfflineMessage ()
		{
			var __h = OnGetOfflineMessageHandler;
			return __h != null ? __h () : default (int);
		}

		/// <summary>
		/// The only handler whose result matters; its return value is passed back unchanged.
		/// </summary>
		public ChatReceiveOnGetOfflineMessageHandler OnGetOfflineMessageHandler;

		public void OnOfflineMessageCount (int p0)
		{
			var __h = OnOfflineMessageCountHandler;
			if (__h != null)
				__h (sender, new OfflineMessageCountEventArgs (p0));
		}

		public EventHandler<OfflineMessageCountEventArgs> OnOfflineMessageCountHandler;

		public void OnReceiveDeskMessage (Com.Garteria.Ecsdk.ECMessage p0)
		{
			var __h = OnReceiveDeskMessageHandler;
			if (__h != null)
				__h (sender, new ReceiveDeskMessageEventArgs (p0));
		}

		public EventHandler<ReceiveDeskMessageEventArgs> OnReceiveDeskMessageHandler;

		public void OnReceiveOfflineMessage (System.Collections.Generic.IList<Com.Garteria.Ecsdk.ECMessage> p0)
		{
			var __h = OnReceiveOfflineMessageHandler;
			if (__h != null)
				__h (sender, new ReceiveOfflineMessageEventArgs (p0));
		}

		public EventHandler<ReceiveOfflineMessageEventArgs> OnReceiveOfflineMessageHandler;

		/// <summary>
		/// This callback has no data, so handlers receive a new, empty System.EventArgs.
		/// </summary>
		public void OnReceiveOfflineMessageCompletion ()
		{
			var __h = OnReceiveOfflineMessageCompletionHandler;
			if (__h != null)
				__h (sender, new global::System.EventArgs ());
		}

		public EventHandler OnReceiveOfflineMessageCompletionHandler;

		public void OnServicePersonVersion (int p0)
		{
			var __h = OnServicePersonVersionHandler;
			if (__h != null)
				__h (sender, new ServicePersonVersionEventArgs (p0));
		}

		public EventHandler<ServicePersonVersionEventArgs> OnServicePersonVersionHandler;

		/// <summary>
		/// Wraps both arguments in one SoftVersionEventArgs for the single handler.
		/// </summary>
		public void OnSoftVersion (string p0, int p1)
		{
			var __h = OnSoftVersionHandler;
			if (__h != null)
				__h (sender, new SoftVersionEventArgs (p0, p1));
		}

		public EventHandler<SoftVersionEventArgs> OnSoftVersionHandler;

		/// <summary>
		/// True only when all nine handler fields are null, so the implementor would pass on
		/// nothing. The argument must not be null, because it is dereferenced without a check.
		/// </summary>
		internal static bool __IsEmpty (IOnChatReceiveListenerImplementor value)
		{
			return value.OnReceiveGroupNoticeMessageHandler == null && value.OnReceivedMessageHandler == null && value.OnGetOfflineMessageHandler == null && value.OnOfflineMessageCountHandler == null && value.OnReceiveDeskMessageHandler == null && value.OnReceiveOfflineMessageHandler == null && value.OnReceiveOfflineMessageCompletionHandler == null && value.OnServicePersonVersionHandler == null && value.OnSoftVersionHandler == null;
		}
	}

}
