/*
 * Wraps a Java group-notice message class so managed code can create instances and read or write
 * its Admin, Confirm, Member and NickName values through JNI, and so managed subclasses can
 * override those accessors. Each property getter or setter looks up a Java method ID on first use,
 * caches it, and calls the Java accessor on the wrapped Handle. It switches to a nonvirtual call
 * when the instance is a managed subclass. The reverse path runs through static n_ callbacks: Java
 * invokes them, they find the managed peer of the Java object and forward to the virtual property,
 * so managed overrides take effect. Class, field and method IDs live in static fields shared by
 * all instances.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk.IM.Group
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/im/group/ECReplyJoinGroupMsg", DoNotGenerateAcw=true)]
	public class ECReplyJoinGroupMsg : global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage {
		/// <summary>
		/// JNI field ID for the static CREATOR field. It stays zero until the Creator getter first
		/// runs and is then reused for every later read.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static unsafe global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// The field read yields a JNI local reference. TransferLocalRef hands it to the
				// wrapper, which releases that local reference so repeated reads do not pile them
				// up.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled by FindClass on the first class_ref access and returned from then on, so every
		/// member here shares one class lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/garteria/ecsdk/im/group/ECReplyJoinGroupMsg", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the line between this wrapper and managed
		/// subclasses. Accessors compare GetType() with ThresholdType to choose a virtual or
		/// nonvirtual Java call, and use ThresholdClass as the class for the nonvirtual one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ECReplyJoinGroupMsg); }
		}

		/// <summary>
		/// Lets the runtime wrap a Java object that already exists. transfer says whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ECReplyJoinGroupMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID, cached after the first direct construction and used only when the object
		/// being built is exactly this type.
		/// </summary>
		static IntPtr id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/constructor[@name='ECReplyJoinGroupMsg' and count(parameter)=1 and parameter[1][@type='com.garteria.ecsdk.im.group.ECGroupNoticeMessage.ECGroupMessageType']]"
		[Register (".ctor", "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", "")]
		public unsafe ECReplyJoinGroupMsg (global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage.ECGroupMessageType p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created the object first and the runtime is
			// attaching this managed peer. Returning here keeps a second Java object from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				// p0 goes to the Java constructor as an object reference taken from the managed
				// enum wrapper.
				__args [0] = new JValue (p0);
				// A managed subclass needs a Java peer of its own Java type, so the instance is
				// created from GetType() and the signature rather than from this class's cached
				// constructor ID. That Java type must declare a constructor with the same
				// signature.
				if (GetType () != typeof (ECReplyJoinGroupMsg)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// StartCreateInstance only allocates the object and FinishCreateInstance runs
					// the constructor, so the two must be called in this order on the same Handle.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args);
					return;
				}

				if (id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ == IntPtr.Zero)
					id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args);
			} finally {
			}
		}

		static Delegate cb_getAdmin;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate Java calls for getAdmin when a managed subclass overrides Admin, and
		/// caches it for later calls. The Register attribute on the getter names this method, so
		/// nothing in managed code calls it directly. CreateDelegate wraps n_GetAdmin so exceptions
		/// thrown in managed code are passed back to Java instead of crossing JNI unhandled.
		/// </summary>
		static Delegate GetGetAdminHandler ()
		{
			if (cb_getAdmin == null)
				cb_getAdmin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdmin);
			return cb_getAdmin;
		}

		static IntPtr n_GetAdmin (IntPtr jnienv, IntPtr native__this)
		{
			// Java's this reference is borrowed from the JNI call, so DoNotTransfer leaves it
			// alone while the managed peer is found. Reading the virtual Admin property then runs
			// any managed override.
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is a new local reference that becomes Java's return value.
			return JNIEnv.NewString (__this.Admin);
		}
#pragma warning restore 0169

		static Delegate cb_setAdmin_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAdmin_Ljava_lang_String_Handler ()
		{
			if (cb_setAdmin_Ljava_lang_String_ == null)
				cb_setAdmin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAdmin_Ljava_lang_String_);
			return cb_setAdmin_Ljava_lang_String_;
		}

		static void n_SetAdmin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the caller, so it is converted without being
			// released.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Admin = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAdmin and setAdmin. Each is filled on first use of its accessor and
		/// shared by all instances.
		/// </summary>
		static IntPtr id_getAdmin;
		static IntPtr id_setAdmin_Ljava_lang_String_;
		public virtual unsafe string Admin {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='getAdmin' and count(parameter)=0]"
			[Register ("getAdmin", "()Ljava/lang/String;", "GetGetAdminHandler")]
			get {
				if (id_getAdmin == IntPtr.Zero)
					id_getAdmin = JNIEnv.GetMethodID (class_ref, "getAdmin", "()Ljava/lang/String;");
				try {

					// For an object of exactly this type, a normal virtual call lets Java dispatch
					// to any Java override. For a managed subclass, the nonvirtual call on
					// ThresholdClass reaches the Java implementation directly, so base.Admin
					// inside an override does not loop back through n_GetAdmin into the same
					// override. This path looks up its method ID on every call. GetString with
					// TransferLocalRef converts the returned string and deletes its local
					// reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAdmin), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdmin", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='setAdmin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAdmin", "(Ljava/lang/String;)V", "GetSetAdmin_Ljava_lang_String_Handler")]
			set {
				if (id_setAdmin_Ljava_lang_String_ == IntPtr.Zero)
					id_setAdmin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAdmin", "(Ljava/lang/String;)V");
				// The value is copied into a new Java string whose local reference has to be
				// deleted after the call. The finally block does this even when the Java setter
				// throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle,  id_setAdmin_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdmin", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getConfirm;
#pragma warning disable 0169
		/// <summary>
		/// Same delegate caching as for Admin, but the signature returns an int, not a reference.
		/// </summary>
		static Delegate GetGetConfirmHandler ()
		{
			if (cb_getConfirm == null)
				cb_getConfirm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConfirm);
			return cb_getConfirm;
		}

		static int n_GetConfirm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Primitives cross JNI by value, so the int is returned directly, with no reference
			// conversion or cleanup as in the string callbacks.
			return __this.Confirm;
		}
#pragma warning restore 0169

		static Delegate cb_setConfirm_I;
#pragma warning disable 0169
		static Delegate GetSetConfirm_IHandler ()
		{
			if (cb_setConfirm_I == null)
				cb_setConfirm_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetConfirm_I);
			return cb_setConfirm_I;
		}

		static void n_SetConfirm_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Confirm = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConfirm;
		static IntPtr id_setConfirm_I;
		public virtual unsafe int Confirm {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='getConfirm' and count(parameter)=0]"
			[Register ("getConfirm", "()I", "GetGetConfirmHandler")]
			get {
				if (id_getConfirm == IntPtr.Zero)
					id_getConfirm = JNIEnv.GetMethodID (class_ref, "getConfirm", "()I");
				try {

					// Same virtual or nonvirtual choice as Admin. The int comes back as a plain
					// value, so nothing needs releasing.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getConfirm);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConfirm", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='setConfirm' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setConfirm", "(I)V", "GetSetConfirm_IHandler")]
			set {
				if (id_setConfirm_I == IntPtr.Zero)
					id_setConfirm_I = JNIEnv.GetMethodID (class_ref, "setConfirm", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The int goes into the argument array as it is. No local reference is
					// created, so the finally block has nothing to release.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle,  id_setConfirm_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConfirm", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Member follows the same three-part pattern as Admin: a cached delegate for calls from
		/// Java into managed code, an n_ callback, and a property that caches method IDs for calls
		/// from managed code into Java.
		/// </summary>
		static Delegate cb_getMember;
#pragma warning disable 0169
		static Delegate GetGetMemberHandler ()
		{
			if (cb_getMember == null)
				cb_getMember = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMember);
			return cb_getMember;
		}

		static IntPtr n_GetMember (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual Member property, so a managed override decides what Java
			// receives.
			return JNIEnv.NewString (__this.Member);
		}
#pragma warning restore 0169

		static Delegate cb_setMember_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMember_Ljava_lang_String_Handler ()
		{
			if (cb_setMember_Ljava_lang_String_ == null)
				cb_setMember_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMember_Ljava_lang_String_);
			return cb_setMember_Ljava_lang_String_;
		}

		static void n_SetMember_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converted without release, because the caller owns the argument reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Member = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMember;
		static IntPtr id_setMember_Ljava_lang_String_;
		public virtual unsafe string Member {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='getMember' and count(parameter)=0]"
			[Register ("getMember", "()Ljava/lang/String;", "GetGetMemberHandler")]
			get {
				if (id_getMember == IntPtr.Zero)
					id_getMember = JNIEnv.GetMethodID (class_ref, "getMember", "()Ljava/lang/String;");
				try {

					// The nonvirtual branch keeps base.Member inside a managed override from
					// re-entering that override through n_GetMember.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMember), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMember", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='setMember' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMember", "(Ljava/lang/String;)V", "GetSetMember_Ljava_lang_String_Handler")]
			set {
				if (id_setMember_Ljava_lang_String_ == IntPtr.Zero)
					id_setMember_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMember", "(Ljava/lang/String;)V");
				// Allocates a Java copy of value, which must be freed after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle,  id_setMember_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMember", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs whether or not setMember throws, so the local reference is always
					// freed.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getNickName;
#pragma warning disable 0169
		/// <summary>
		/// NickName repeats the Admin and Member pattern with its own cached delegates and method
		/// IDs.
		/// </summary>
		static Delegate GetGetNickNameHandler ()
		{
			if (cb_getNickName == null)
				cb_getNickName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNickName);
			return cb_getNickName;
		}

		static IntPtr n_GetNickName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference created here is handed to Java as the return value.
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
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed override see values that Java
			// sets.
			__this.NickName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getNickName;
		static IntPtr id_setNickName_Ljava_lang_String_;
		public virtual unsafe string NickName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='getNickName' and count(parameter)=0]"
			[Register ("getNickName", "()Ljava/lang/String;", "GetGetNickNameHandler")]
			get {
				if (id_getNickName == IntPtr.Zero)
					id_getNickName = JNIEnv.GetMethodID (class_ref, "getNickName", "()Ljava/lang/String;");
				try {

					// Virtual dispatch for this exact type, nonvirtual for managed subclasses, as
					// in the other accessors.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNickName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNickName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk.im.group']/class[@name='ECReplyJoinGroupMsg']/method[@name='setNickName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNickName", "(Ljava/lang/String;)V", "GetSetNickName_Ljava_lang_String_Handler")]
			set {
				if (id_setNickName_Ljava_lang_String_ == IntPtr.Zero)
					id_setNickName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNickName", "(Ljava/lang/String;)V");
				// The Java string is created before the try block, so the finally block below
				// always has a reference to delete.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle,  id_setNickName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNickName", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
