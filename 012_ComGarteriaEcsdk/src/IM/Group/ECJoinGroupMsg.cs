/*
 * Wraps a Java group-notice message class as a managed subclass of ECGroupNoticeMessage and
 * exposes three string properties, Declared, Member and NickName. Each property calls the matching
 * Java getter or setter through JNI. The class handle and the field and method ids are looked up
 * on first use and cached in static fields that every instance shares. Each accessor also has a
 * handler and a static callback, so Java code calling the accessor on a managed subclass reaches
 * the managed override. Instances come either from wrapping an existing Java reference or from the
 * public constructor, which creates a new Java object.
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
	[global::Android.Runtime.Register ("com/yuntongxun/ecsdk/im/group/ECJoinGroupMsg", DoNotGenerateAcw=true)]
	public partial class ECJoinGroupMsg : global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage {


		/// <summary>
		/// Reads the Java class's static CREATOR field on every access; only the field id is
		/// cached. The `new` modifier hides the base class's Creator, so ECJoinGroupMsg.Creator
		/// returns this class's own parcel creator.
		/// </summary>
		[global::Android.Runtime.Register ("CREATOR")]
		public static new global::Android.OS.IParcelableCreator Creator {
			get {
				// A zero id means the field has not been looked up yet; later calls reuse the
				// stored id.
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapper, which releases it, so no reference is left for the caller to free.
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Cached JNI id of the CREATOR field, zero until Creator is first read.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the class reference on the first
		/// call and return the stored one afterwards; every field and method id in this class is
		/// resolved against it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/yuntongxun/ecsdk/im/group/ECJoinGroupMsg", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the accessors below whether the instance is
		/// exactly this type or a managed subclass, which decides between virtual and nonvirtual
		/// Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ECJoinGroupMsg); }
		}

		/// <summary>
		/// Attaches an existing Java reference instead of creating a Java object; transfer says
		/// whether the wrapper takes over that reference.
		/// </summary>
		protected ECJoinGroupMsg (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI id of the Java constructor that takes the message type, zero until first
		/// needed.
		/// </summary>
		static IntPtr id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/constructor[@name='ECJoinGroupMsg' and count(parameter)=1 and parameter[1][@type='com.yuntongxun.ecsdk.im.group.ECGroupNoticeMessage.ECGroupMessageType']]"
		[Register (".ctor", "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", "")]
		public unsafe ECJoinGroupMsg (global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage.ECGroupMessageType p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero handle here means a Java peer is
			// already attached and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One stack slot holds the single constructor argument, passed to Java as p0's
				// object reference.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, the instance is created from GetType(), so its Java
				// counterpart class can route Java-side overrides back to managed code; the early
				// return skips the exact-type path.
				if (GetType () != typeof (ECJoinGroupMsg)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor only after SetHandle has
					// attached the new object, so any callback into managed code during
					// construction finds this wrapper.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V", __args);
					return;
				}

				// Exact type: the constructor id is looked up once on class_ref and reused by
				// later constructions.
				if (id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ == IntPtr.Zero)
					id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/yuntongxun/ecsdk/im/group/ECGroupNoticeMessage$ECGroupMessageType;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_yuntongxun_ecsdk_im_group_ECGroupNoticeMessage_ECGroupMessageType_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed Declared getter callback, created once so the
		/// same delegate is reused and stays reachable.
		/// </summary>
		static Delegate cb_getDeclared;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Declared getter; the runtime calls it when it
		/// binds native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetDeclaredHandler ()
		{
			if (cb_getDeclared == null)
				cb_getDeclared = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeclared);
			return cb_getDeclared;
		}

		/// <summary>
		/// Called from Java: the wrapper for native__this is looked up without taking ownership,
		/// because the reference belongs to the Java caller. The managed Declared, which may be
		/// overridden, is read and returned as a new Java string.
		/// </summary>
		static IntPtr n_GetDeclared (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// The incoming Java string is converted without freeing it, because the caller owns it.
		/// The value is then assigned through the managed property, so a subclass override of the
		/// setter runs.
		/// </summary>
		static void n_SetDeclared_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Declared = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getter and setter method ids for Declared, each zero until that accessor is first
		/// used.
		/// </summary>
		static IntPtr id_getDeclared;
		static IntPtr id_setDeclared_Ljava_lang_String_;
		public virtual unsafe string Declared {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/method[@name='getDeclared' and count(parameter)=0]"
			[Register ("getDeclared", "()Ljava/lang/String;", "GetGetDeclaredHandler")]
			get {
				if (id_getDeclared == IntPtr.Zero)
					id_getDeclared = JNIEnv.GetMethodID (class_ref, "getDeclared", "()Ljava/lang/String;");
				try {

					// Exact type: a normal virtual call. Managed subclass: a nonvirtual call to
					// this class's Java getDeclared. A subclass that overrides Declared and calls
					// base.Declared would otherwise dispatch back into its own override and
					// recurse. That method id is looked up on every such call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeclared), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDeclared", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/method[@name='setDeclared' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeclared", "(Ljava/lang/String;)V", "GetSetDeclared_Ljava_lang_String_Handler")]
			set {
				// The setter id is looked up once and reused, like the getter's.
				if (id_setDeclared_Ljava_lang_String_ == IntPtr.Zero)
					id_setDeclared_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDeclared", "(Ljava/lang/String;)V");
				// Creates a Java string as a local reference that only this setter owns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDeclared_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeclared", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs even if the Java call throws, so the local string reference never
					// leaks.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed Member getter callback.
		/// </summary>
		static Delegate cb_getMember;
#pragma warning disable 0169
		static Delegate GetGetMemberHandler ()
		{
			if (cb_getMember == null)
				cb_getMember = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMember);
			return cb_getMember;
		}

		/// <summary>
		/// Member's Java-side entry point: it reads the managed property, so a subclass override
		/// supplies the value Java receives.
		/// </summary>
		static IntPtr n_GetMember (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		/// <summary>
		/// Converts the caller-owned Java string and assigns it to Member without releasing the
		/// caller's reference.
		/// </summary>
		static void n_SetMember_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Member = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMember;
		static IntPtr id_setMember_Ljava_lang_String_;
		public virtual unsafe string Member {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/method[@name='getMember' and count(parameter)=0]"
			[Register ("getMember", "()Ljava/lang/String;", "GetGetMemberHandler")]
			get {
				if (id_getMember == IntPtr.Zero)
					id_getMember = JNIEnv.GetMethodID (class_ref, "getMember", "()Ljava/lang/String;");
				try {

					// Member uses the same virtual or nonvirtual choice as Declared, so base calls
					// from an override reach Java's getMember directly.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMember), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMember", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/method[@name='setMember' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMember", "(Ljava/lang/String;)V", "GetSetMember_Ljava_lang_String_Handler")]
			set {
				if (id_setMember_Ljava_lang_String_ == IntPtr.Zero)
					id_setMember_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMember", "(Ljava/lang/String;)V");
				// The Java string made from value is owned here and released in the finally block
				// below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMember_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMember", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the local reference on both normal and exceptional exit.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the NickName getter callback; it is filled on first request and
		/// reused.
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
			global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the managed NickName, so a managed override
			// decides what Java sees.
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
			global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.Group.ECJoinGroupMsg> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns the converted Java string through the property, so setter overrides in
			// managed subclasses run.
			__this.NickName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getNickName;
		static IntPtr id_setNickName_Ljava_lang_String_;
		public virtual unsafe string NickName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/method[@name='getNickName' and count(parameter)=0]"
			[Register ("getNickName", "()Ljava/lang/String;", "GetGetNickNameHandler")]
			get {
				if (id_getNickName == IntPtr.Zero)
					id_getNickName = JNIEnv.GetMethodID (class_ref, "getNickName", "()Ljava/lang/String;");
				try {

					// Nonvirtual dispatch for subclasses keeps a base.NickName call inside an
					// override from looping back into that override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNickName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNickName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.yuntongxun.ecsdk.im.group']/class[@name='ECJoinGroupMsg']/method[@name='setNickName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNickName", "(Ljava/lang/String;)V", "GetSetNickName_Ljava_lang_String_Handler")]
			set {
				if (id_setNickName_Ljava_lang_String_ == IntPtr.Zero)
					id_setNickName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNickName", "(Ljava/lang/String;)V");
				// Local string reference for the argument, owned by this setter until the finally
				// block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);

					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNickName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNickName", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the argument string whether or not setNickName threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Class reference filled by class_ref on first use; it is zero until then, and all
		/// accessors of this class share it.
		/// </summary>
		internal static IntPtr java_class_handle;
	}
}
