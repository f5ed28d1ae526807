/*
 * Wraps a Java group-notice message that holds four values (the Admin, Member and NickName strings
 * and the Confirm integer) so managed code can create, read and change it through JNI. Each
 * property accessor looks up a JNI method ID on first use, caches it in a static field and then
 * calls the Java getter or setter on the wrapped Handle. The accessor makes a virtual call when
 * the object is exactly this type and a non-virtual call when it is a managed subclass. The static
 * Get…Handler methods and their n_ callbacks carry calls the other way, so Java calls to the same
 * getters and setters reach managed overrides. Every lookup goes through class_ref, which resolves
 * the Java class once and reuses the handle.
 */
using Android.Runtime;
using Android.OS;
using System;
using Object = Java.Lang.Object;
namespace Com.Garteria.Ecsdk.IM.Group
{
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to the existing Java class, so no new Java wrapper
	/// class is produced for it; the Java name must match the class loaded at runtime.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/im/group/ECReplyInviteGroupMsg", DoNotGenerateAcw=true)]
	public class ECReplyInviteGroupMsg : global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage {
		/// <summary>
		/// Starts as IntPtr.Zero and is filled on the first Creator read, so the field lookup runs
		/// only once per process.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		[global::Android.Runtime.Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				// The static field is read again on every access, so a new managed wrapper is
				// returned each time, even though the field ID is cached.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper, which releases it, so
				// repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref argument on the first class_ref read, so
		/// later reads skip the class lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/garteria/ecsdk/im/group/ECReplyInviteGroupMsg", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by every accessor below as the class for non-virtual calls when the object is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Accessors compare GetType() with this value: when they are equal the object is exactly
		/// this wrapper and a plain virtual call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ECReplyInviteGroupMsg); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected ECReplyInviteGroupMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the one-argument Java constructor, found on the first direct construction.
		/// </summary>
		static IntPtr id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_;
		[global::Android.Runtime.Register (".ctor", "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", "")]
		public unsafe ECReplyInviteGroupMsg (global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage.ECGroupMessageType p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the object is being built for an existing Java
			// instance; creating a second Java object would then orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, the instance is created from the runtime type so its own
				// Java-side class is built, not the base Java class.
				if (GetType () != typeof (ECReplyInviteGroupMsg)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args);
					return;
				}

				if (id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ == IntPtr.Zero)
					id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V");
				// Creation is split into Start and Finish: SetHandle links the managed object to
				// the new Java object before its constructor runs, so callbacks made during
				// construction find this wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args);
			} finally {
			}
		}

		static Delegate cb_getAdmin;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getAdmin Register attribute; it builds the delegate the first time and
		/// returns the same one afterwards, so Java-to-managed registration needs only one
		/// delegate.
		/// </summary>
		static Delegate GetGetAdminHandler ()
		{
			if (cb_getAdmin == null)
				cb_getAdmin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdmin);
			return cb_getAdmin;
		}

		/// <summary>
		/// Runs when Java calls getAdmin on an object backed by a managed subclass. DoNotTransfer
		/// leaves the incoming this reference with Java, and the managed string goes back as a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetAdmin (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		/// <summary>
		/// The argument reference stays owned by the Java caller (DoNotTransfer), so only its text
		/// is copied into a managed string before the property setter runs.
		/// </summary>
		static void n_SetAdmin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Admin = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getAdmin;
		static IntPtr id_setAdmin_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes the Java admin value; the getter turns the returned Java string into a
		/// managed string.
		/// </summary>
		public virtual unsafe string Admin {
			[global::Android.Runtime.Register ("getAdmin", "()Ljava/lang/String;", "GetGetAdminHandler")]
			get {
				if (id_getAdmin == IntPtr.Zero)
					id_getAdmin = JNIEnv.GetMethodID (class_ref, "getAdmin", "()Ljava/lang/String;");
				try {
					// A subclass that overrides Admin and calls base would, through a virtual Java
					// call, be sent back to its own override and recurse without end, so
					// subclasses get a non-virtual call on ThresholdClass instead.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAdmin), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdmin", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAdmin", "(Ljava/lang/String;)V", "GetSetAdmin_Ljava_lang_String_Handler")]
			set {
				if (id_setAdmin_Ljava_lang_String_ == IntPtr.Zero)
					id_setAdmin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAdmin", "(Ljava/lang/String;)V");
				// The managed value becomes a Java string local reference, which must live until
				// the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAdmin_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdmin", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs even when the Java call throws, so the string made above never leaks a
					// local reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getConfirm;
#pragma warning disable 0169
		static Delegate GetGetConfirmHandler ()
		{
			if (cb_getConfirm == null)
				cb_getConfirm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetConfirm);
			return cb_getConfirm;
		}

		/// <summary>
		/// Java int maps directly to C# int, so the value goes back with no conversion and no
		/// reference to release.
		/// </summary>
		static int n_GetConfirm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Confirm = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getConfirm;
		static IntPtr id_setConfirm_I;
		/// <summary>
		/// Reads and writes the Java confirm integer; it follows the same virtual versus
		/// non-virtual rule as Admin, but no Java object is created.
		/// </summary>
		public virtual unsafe int Confirm {
			[global::Android.Runtime.Register ("getConfirm", "()I", "GetGetConfirmHandler")]
			get {
				if (id_getConfirm == IntPtr.Zero)
					id_getConfirm = JNIEnv.GetMethodID (class_ref, "getConfirm", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getConfirm);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getConfirm", "()I"));
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setConfirm", "(I)V", "GetSetConfirm_IHandler")]
			set {
				if (id_setConfirm_I == IntPtr.Zero)
					id_setConfirm_I = JNIEnv.GetMethodID (class_ref, "setConfirm", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The int is passed by value in the argument block, so unlike the string
					// setters there is no local reference to delete in the finally block.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setConfirm_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConfirm", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getMember;
#pragma warning disable 0169
		static Delegate GetGetMemberHandler ()
		{
			if (cb_getMember == null)
				cb_getMember = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMember);
			return cb_getMember;
		}

		/// <summary>
		/// Mirrors n_GetAdmin for member: the managed Member value goes back to Java as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetMember (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Member = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMember;
		static IntPtr id_setMember_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes the Java member string; the getter and setter steps match Admin, each
		/// with its own cached method IDs.
		/// </summary>
		public virtual unsafe string Member {
			[global::Android.Runtime.Register ("getMember", "()Ljava/lang/String;", "GetGetMemberHandler")]
			get {
				if (id_getMember == IntPtr.Zero)
					id_getMember = JNIEnv.GetMethodID (class_ref, "getMember", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMember), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMember", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setMember", "(Ljava/lang/String;)V", "GetSetMember_Ljava_lang_String_Handler")]
			set {
				if (id_setMember_Ljava_lang_String_ == IntPtr.Zero)
					id_setMember_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMember", "(Ljava/lang/String;)V");
				// As in the Admin setter, this local reference is deleted in the finally block
				// below once the call has returned.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMember_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMember", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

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
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads NickName through the managed property, so an override in a subclass supplies
			// the value Java gets back.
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
			global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECReplyInviteGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NickName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getNickName;
		static IntPtr id_setNickName_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes the Java nick-name string with the same lookup, dispatch and cleanup
		/// steps as Admin and Member.
		/// </summary>
		public virtual unsafe string NickName {
			[global::Android.Runtime.Register ("getNickName", "()Ljava/lang/String;", "GetGetNickNameHandler")]
			get {
				if (id_getNickName == IntPtr.Zero)
					id_getNickName = JNIEnv.GetMethodID (class_ref, "getNickName", "()Ljava/lang/String;");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNickName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNickName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setNickName", "(Ljava/lang/String;)V", "GetSetNickName_Ljava_lang_String_Handler")]
			set {
				if (id_setNickName_Ljava_lang_String_ == IntPtr.Zero)
					id_setNickName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNickName", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNickName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNickName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the Java string made for the setter on both the normal path and the
					// exception path.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
