/*
 * Binds a Java group-notice message class as a managed subclass of ECGroupNoticeMessage with three
 * string properties, Declared, NickName and Proposer. Each property reads or writes through the
 * matching Java accessor over JNI. Static fields cache the class handle, the CREATOR field id and
 * each method id after first lookup, and every instance shares them. Paired handler and callback
 * methods let Java calls on a managed subclass reach managed overrides. Accessors call
 * nonvirtually when the instance is a subclass, so base calls do not recurse.
 */
using System;
using System.Data;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.OS;
namespace Com.Garteria.Ecsdk.IM.Group
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']"
	[global::Android.Runtime.Register ("com/yuntongxun/ecsdk/im/group/ECProposerMsg", DoNotGenerateAcw=true)]
	public partial class ECProposerMsg : global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/field[@name='CREATOR']"
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			// The CREATOR object is fetched from Java on each read; only its field id is kept. It
			// hides the base class's Creator, so the value is this class's own parcel creator.
			get {
				// The field id is resolved on the first read and stored for later reads.
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// The wrapper takes ownership of the returned local reference and releases it
				// itself.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Field id of CREATOR; zero means it has not been looked up yet.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		/// <summary>
		/// The first call stores the found class in java_class_handle through the ref argument;
		/// later calls return that stored value. The cached ids below all belong to this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/yuntongxun/ecsdk/im/group/ECProposerMsg", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used with ThresholdType to detect a managed subclass, which must call this class's Java
		/// methods nonvirtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ECProposerMsg); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; no Java constructor runs, and transfer decides
		/// who releases javaReference.
		/// </summary>
		protected ECProposerMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method id, looked up only on the exact-type path and then reused.
		/// </summary>
		static IntPtr id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/constructor[@name='ECProposerMsg' and count(parameter)=1 and parameter[1][@type='com.yuntongxun.ecsdk.im.group.ECGroupNoticeMessage.ECGroupMessageType']]"
		[Register (".ctor", "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", "")]
		public unsafe ECProposerMsg (global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage.ECGroupMessageType p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set before construction means a Java peer exists, so the
			// constructor returns without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Stack buffer for the one argument; the message type passes as its Java object
				// reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A managed subclass is built from its own runtime type and the constructor
				// signature, not from class_ref, so Java-side overrides can reach managed code.
				if (GetType () != typeof (ECProposerMsg)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs after the handle is attached, so managed callbacks
					// made during construction resolve to this instance.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args);
					return;
				}

				// Exact type: the cached constructor id on class_ref is used, looked up on first
				// construction only.
				if (id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ == IntPtr.Zero)
					id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Allocation, attachment and the constructor call happen in that order, as on the
				// subclass path.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the Declared getter callback delegate after its first creation.
		/// </summary>
		static Delegate cb_getDeclared;
#pragma warning disable 0169
		/// <summary>
		/// The runtime looks this handler up by the name in the getter's Register attribute when
		/// binding a managed subclass's native methods.
		/// </summary>
		static Delegate GetGetDeclaredHandler ()
		{
			if (cb_getDeclared == null)
				cb_getDeclared = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeclared);
			return cb_getDeclared;
		}

		/// <summary>
		/// Entry from Java: the caller keeps ownership of native__this, and the returned string is
		/// a new reference for Java.
		/// </summary>
		static IntPtr n_GetDeclared (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Declared);
		}
#pragma warning restore 0169

		static Delegate cb_setDeclared_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDeclared_Ljava_lang_String_Handler ()
		{
			if (cb_setDeclared_Ljava_lang_String_ == null)
				cb_setDeclared_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeclared_Ljava_lang_String_);
			return cb_setDeclared_Ljava_lang_String_;
		}

		/// <summary>
		/// The caller keeps ownership of native_p0; the converted value goes through the managed
		/// Declared setter, so overrides apply.
		/// </summary>
		static void n_SetDeclared_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Declared = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ids for getDeclared and setDeclared, each filled on first use of that accessor.
		/// </summary>
		static IntPtr id_getDeclared;
		static IntPtr id_setDeclared_Ljava_lang_String_;
		public virtual unsafe string Declared {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/method[@name='getDeclared' and count(parameter)=0]"
			[Register ("getDeclared", "()Ljava/lang/String;", "GetGetDeclaredHandler")]
			get {
				if (id_getDeclared == IntPtr.Zero)
					id_getDeclared = JNIEnv.GetMethodID (class_ref, "getDeclared", "()Ljava/lang/String;");
				try {

					// Exact type: a virtual call. Subclass: a nonvirtual call with an id looked up
					// on each call, so a base.Declared call inside an override reaches Java's
					// getDeclared instead of recursing.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeclared), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeclared", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/method[@name='setDeclared' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeclared", "(Ljava/lang/String;)V", "GetSetDeclared_Ljava_lang_String_Handler")]
			set {
				if (id_setDeclared_Ljava_lang_String_ == IntPtr.Zero)
					id_setDeclared_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeclared", "(Ljava/lang/String;)V");
				// The argument string is a local reference owned here until the finally block
				// frees it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDeclared_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeclared", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the argument string even when setDeclared throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached NickName getter callback delegate.
		/// </summary>
		static Delegate cb_getNickName;
#pragma warning disable 0169
		static Delegate GetGetNickNameHandler ()
		{
			if (cb_getNickName == null)
				cb_getNickName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNickName);
			return cb_getNickName;
		}

		static IntPtr n_GetNickName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed NickName, which may be overridden, to Java as a new string.
			return JNIEnv.NewString (__this.NickName);
		}
#pragma warning restore 0169

		static Delegate cb_setNickName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetNickName_Ljava_lang_String_Handler ()
		{
			if (cb_setNickName_Ljava_lang_String_ == null)
				cb_setNickName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNickName_Ljava_lang_String_);
			return cb_setNickName_Ljava_lang_String_;
		}

		static void n_SetNickName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Routes the Java-supplied nickname through the managed setter after converting it
			// without releasing the caller's reference.
			__this.NickName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getNickName;
		static IntPtr id_setNickName_Ljava_lang_String_;
		public virtual unsafe string NickName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/method[@name='getNickName' and count(parameter)=0]"
			[Register ("getNickName", "()Ljava/lang/String;", "GetGetNickNameHandler")]
			get {
				if (id_getNickName == IntPtr.Zero)
					id_getNickName = JNIEnv.GetMethodID (class_ref, "getNickName", "()Ljava/lang/String;");
				try {

					// Subclasses take the nonvirtual branch, so an override calling base.NickName
					// reaches Java's getNickName directly.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNickName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNickName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/method[@name='setNickName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNickName", "(Ljava/lang/String;)V", "GetSetNickName_Ljava_lang_String_Handler")]
			set {
				if (id_setNickName_Ljava_lang_String_ == IntPtr.Zero)
					id_setNickName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNickName", "(Ljava/lang/String;)V");
				// Creates the Java argument string, released below whatever the outcome of the
				// call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNickName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNickName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deletes the local reference on every exit path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached Proposer getter callback delegate, created on the first request from the runtime.
		/// </summary>
		static Delegate cb_getProposer;
#pragma warning disable 0169
		static Delegate GetGetProposerHandler ()
		{
			if (cb_getProposer == null)
				cb_getProposer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProposer);
			return cb_getProposer;
		}

		static IntPtr n_GetProposer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed Proposer, so a subclass override supplies the string Java gets
			// back.
			return JNIEnv.NewString (__this.Proposer);
		}
#pragma warning restore 0169

		static Delegate cb_setProposer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProposer_Ljava_lang_String_Handler ()
		{
			if (cb_setProposer_Ljava_lang_String_ == null)
				cb_setProposer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProposer_Ljava_lang_String_);
			return cb_setProposer_Ljava_lang_String_;
		}

		static void n_SetProposer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECProposerMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns the converted string through Proposer, so a managed setter override sees
			// values written from Java.
			__this.Proposer = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ids for getProposer and setProposer; zero until the matching accessor first runs.
		/// </summary>
		static IntPtr id_getProposer;
		static IntPtr id_setProposer_Ljava_lang_String_;
		public virtual unsafe string Proposer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/method[@name='getProposer' and count(parameter)=0]"
			[Register ("getProposer", "()Ljava/lang/String;", "GetGetProposerHandler")]
			get {
				if (id_getProposer == IntPtr.Zero)
					id_getProposer = JNIEnv.GetMethodID (class_ref, "getProposer", "()Ljava/lang/String;");
				try {

					// For a subclass, a nonvirtual call fixed to this class keeps base.Proposer
					// from dispatching into the override that made the call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProposer), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProposer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECProposerMsg']/method[@name='setProposer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setProposer", "(Ljava/lang/String;)V", "GetSetProposer_Ljava_lang_String_Handler")]
			set {
				if (id_setProposer_Ljava_lang_String_ == IntPtr.Zero)
					id_setProposer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProposer", "(Ljava/lang/String;)V");
				// Local string reference for the new proposer value, owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setProposer_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProposer", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released in finally, so the reference is freed even if setProposer throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Stores the class reference that class_ref fills on first use; every cached id in this
		/// class depends on it.
		/// </summary>
		internal static IntPtr java_class_handle;
	}
}
