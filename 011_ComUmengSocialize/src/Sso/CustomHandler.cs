/*
 * Exposes a Java handler class to C# through JNI, so that C# subclasses can call its Java
 * implementations and also supply their own overrides. Calls from C# look up a Java method or
 * field ID on first use and cache it. They then either dispatch virtually or, for subclasses, call
 * the Java implementation declared on this class nonvirtually. Calls from Java arrive through
 * static n_ callbacks, reached through the handler-getter names in the Register attributes; each
 * maps JNI handles to C# wrappers and forwards to the matching virtual or abstract member. The
 * protected field properties at the end read and write the Java object's instance fields directly
 * by field ID.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Sso {
	/// <summary>
	/// <para>Wrapper around: Lcom/umeng/socialize/sso/CustomHandler;</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/sso/CustomHandler", DoNotGenerateAcw=true)]
	public abstract class CustomHandler : global::Com.Umeng.Socialize.Sso.UMSsoHandler {
		/// <summary>
		/// Cache for this type's Java class reference. It is declared new so this class keeps its
		/// own handle instead of sharing the one the base type stores. It starts at zero and is
		/// filled by the first access to class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID and field ID in this type is resolved against this class. FindClass
		/// receives the cache by ref, so only the first access looks the class up by name; later
		/// accesses return the stored handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/sso/CustomHandler", ref java_class_handle);
			}
		}

		/// <summary>
		/// Works with ThresholdType. When the runtime type differs from ThresholdType, members call
		/// the Java implementation declared on this class nonvirtually instead of letting Java
		/// dispatch on the object's own class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member that calls a Java method compares GetType() against this value. An instance
		/// whose runtime type is a C# subclass fails the equality test and takes the nonvirtual
		/// branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CustomHandler); }
		}

		/// <summary>
		/// Binds this wrapper to an existing Java object instead of creating a new one. transfer
		/// tells the base class whether the wrapper takes ownership of the passed JNI reference or
		/// leaves it with the caller.
		/// </summary>
		protected CustomHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java (Context, String) constructor. It is looked up once and reused,
		/// but only by the branch that handles an instance whose type is exactly CustomHandler;
		/// subclasses are created by type instead.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/constructor[@name='CustomHandler' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe CustomHandler (global::Android.Content.Context p0, string p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle, so a nonzero Handle here means a Java
			// object is already bound to this wrapper. In that case no second Java object is
			// created and the constructor does nothing more.
			if (Handle != IntPtr.Zero)
				return;

			// The C# string must become a Java string before it can be placed in a JValue. The
			// resulting local reference is released in the finally block whichever branch below
			// runs, including the early return.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Argument array for the Java constructor, allocated on the stack for the length
				// of the call. Index order must match the signature: Context at 0, the string at
				// 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// A C# subclass is created from its own type, so the Java object is that
				// subclass's Java counterpart and Java calls to overridden methods reach the C#
				// overrides. StartCreateInstance allocates the object and SetHandle binds it
				// before FinishCreateInstance runs the Java constructor body, so callbacks made
				// during construction can already find this wrapper.
				if (GetType () != typeof (CustomHandler)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Ljava/lang/String;)V", __args);
					return;
				}

				// Reached only when the runtime type is exactly CustomHandler. The constructor ID
				// is resolved against class_ref on the first pass and cached for later
				// constructions.
				if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");
				// Same allocate, bind, then construct sequence as the subclass branch, but using
				// the cached class and constructor ID. TransferLocalRef hands the allocated local
				// reference to SetHandle, which takes ownership of it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args);
			} finally {
				// The Java string is released only for a non-null p1; when p1 is null no release
				// is made.
				if (p1 != null) {
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Method ID of the one-argument (Context) Java constructor. The exact-type branch fills it
		/// on first use.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/constructor[@name='CustomHandler' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CustomHandler (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the two-argument constructor: a Java object already bound to this
			// wrapper is kept, and no new one is made.
			if (Handle != IntPtr.Zero)
				return;

			// No Java string is created on this path, so, unlike the two-argument constructor,
			// there is nothing to release afterwards.
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Subclass instances are created from their own type with the one-argument
				// signature, so the Java object matches the C# subclass. The handle is set before
				// FinishCreateInstance runs the Java constructor.
				if (GetType () != typeof (CustomHandler)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// Lazy lookup of the one-argument constructor ID, used only on the exact-type
				// path.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegates that Java uses to call getAppId and setAppId on C#-backed instances. Each is
		/// built on first request and kept in a static field, so one delegate per method serves
		/// every instance.
		/// </summary>
		static Delegate cb_getAppId;
		static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the AppId getter. Returns a JNINativeWrapper delegate
		/// over n_GetAppId, building it only when the cache is still null.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Entry point for Java's getAppId on a C#-subclass instance. The Java this is mapped to
		/// its C# wrapper without taking ownership of the reference, AppId is read through C#
		/// virtual dispatch, and the result goes back to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppId);
		}

		/// <summary>
		/// Handler getter named by the AppId setter's Register attribute. It builds the delegate
		/// over the setter callback once and reuses it.
		/// </summary>
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's setAppId arrives here. The Java string is copied into a C# string without
		/// releasing the caller's reference, then assigned through the virtual AppId setter so that
		/// a subclass override runs.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppId = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getAppId and setAppId. Each is resolved against class_ref the first time
		/// its own accessor runs.
		/// </summary>
		static IntPtr id_getAppId;
		static IntPtr id_setAppId_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes go through the Java methods getAppId and setAppId, so overrides take
		/// effect. MAppId, by contrast, touches the Java field named mAppId directly, without
		/// either method.
		/// </summary>
		public virtual unsafe string AppId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getAppId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// Only the virtual branch uses this cached ID. The nonvirtual branch looks the
				// method up on ThresholdClass on every call.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				try {

					// An exact-type instance calls getAppId virtually; any other runtime type
					// calls CustomHandler's Java getAppId nonvirtually. A C# override of AppId
					// that calls base.AppId therefore reaches the Java implementation instead of
					// being routed back into its own override by Java dispatch, which would
					// recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='setAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				// The setter caches its own method ID independently of the getter; each accessor
				// resolves only the ID it needs.
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// The value becomes a Java string local reference and is passed as the only
				// argument. The finally block deletes that reference even if the Java call raises
				// an exception.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same exact-type versus subclass split as the getter, using CallVoidMethod
					// because setAppId returns nothing.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppId", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released here without a null check, whereas the two-argument constructor
					// checks the C# string for null first.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegates through which Java calls isToCircle and setToCircle on C#-backed
		/// instances; one delegate per method is shared by all instances.
		/// </summary>
		static Delegate cb_isToCircle;
		static Delegate cb_setToCircle_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for isToCircle. The Func takes the JNI environment and the Java this, and
		/// returns the boolean that goes back to Java.
		/// </summary>
		static Delegate GetIsToCircleHandler ()
		{
			if (cb_isToCircle == null)
				cb_isToCircle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsToCircle);
			return cb_isToCircle;
		}

		/// <summary>
		/// Maps the Java this to its C# wrapper and returns the virtual ToCircle value, so a
		/// subclass override of the getter answers Java's isToCircle call.
		/// </summary>
		static bool n_IsToCircle (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ToCircle;
		}

		/// <summary>
		/// Handler getter for setToCircle, building its delegate on the first request.
		/// </summary>
		static Delegate GetSetToCircle_ZHandler ()
		{
			if (cb_setToCircle_Z == null)
				cb_setToCircle_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetToCircle_Z);
			return cb_setToCircle_Z;
		}

		/// <summary>
		/// A boolean crosses JNI as a plain value, so no reference conversion or cleanup is needed;
		/// it goes straight to the virtual ToCircle setter.
		/// </summary>
		static void n_SetToCircle_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ToCircle = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the isToCircle and setToCircle methods, each filled lazily by its own
		/// accessor.
		/// </summary>
		static IntPtr id_isToCircle;
		static IntPtr id_setToCircle_Z;
		/// <summary>
		/// Goes through the Java methods isToCircle and setToCircle. IsToCircle, further down,
		/// reads and writes the Java field named isToCircle directly and bypasses any override of
		/// these methods.
		/// </summary>
		public virtual unsafe bool ToCircle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='isToCircle' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isToCircle", "()Z", "GetIsToCircleHandler")]
			get {
				if (id_isToCircle == IntPtr.Zero)
					id_isToCircle = JNIEnv.GetMethodID (class_ref, "isToCircle", "()Z");
				try {

					// Virtual call for the exact type. For subclasses, a nonvirtual call into
					// CustomHandler's Java isToCircle, which avoids recursing into a C# override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isToCircle);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isToCircle", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='setToCircle' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("setToCircle", "(Z)V", "GetSetToCircle_ZHandler")]
			set {
				if (id_setToCircle_Z == IntPtr.Zero)
					id_setToCircle_Z = JNIEnv.GetMethodID (class_ref, "setToCircle", "(Z)V");
				try {
					// A bool fits directly in a JValue, so, unlike the string setter, there is no
					// local reference to release afterwards.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setToCircle_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setToCircle", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate through which Java reaches Authorize on C#-backed instances, built once and
		/// shared.
		/// </summary>
		static Delegate cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named by Authorize's Register attribute, lazily wrapping n_Authorize_…
		/// with JNINativeWrapper.
		/// </summary>
		static Delegate GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler ()
		{
			if (cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == null)
				cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_);
			return cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
		}

		/// <summary>
		/// Java's authorize call on a C#-subclass instance lands here. The activity handle and the
		/// listener handle are each wrapped as C# objects without taking ownership, then Authorize
		/// is called through C# virtual dispatch.
		/// </summary>
		static void n_Authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Authorize (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java authorize, used by the exact-type branch.
		/// </summary>
		static IntPtr id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='authorize' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMAuthListener']]"
		[global::Android.Runtime.Register ("authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V", "GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler")]
		public override unsafe void Authorize (global::Android.App.Activity p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p1)
		{
			// Authorize overrides the base wrapper's member, but its ID is looked up against this
			// class's class_ref, so both branches target CustomHandler's Java authorize.
			if (id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == IntPtr.Zero)
				id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNIEnv.GetMethodID (class_ref, "authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V");
			try {
				// Two object arguments in signature order: the activity first, then the auth
				// listener.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// An exact-type instance dispatches virtually; subclasses reach CustomHandler's
				// own Java authorize without re-entering their C# override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated authorizeCallBack calls, created on first request.
		/// </summary>
		static Delegate cb_authorizeCallBack_IILandroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetAuthorizeCallBack_IILandroid_content_Intent_Handler ()
		{
			if (cb_authorizeCallBack_IILandroid_content_Intent_ == null)
				cb_authorizeCallBack_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_AuthorizeCallBack_IILandroid_content_Intent_);
			return cb_authorizeCallBack_IILandroid_content_Intent_;
		}

		/// <summary>
		/// The two ints arrive as plain values; only the Intent handle needs wrapping before
		/// AuthorizeCallBack is called virtually.
		/// </summary>
		static void n_AuthorizeCallBack_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.AuthorizeCallBack (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java authorizeCallBack.
		/// </summary>
		static IntPtr id_authorizeCallBack_IILandroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='authorizeCallBack' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("authorizeCallBack", "(IILandroid/content/Intent;)V", "GetAuthorizeCallBack_IILandroid_content_Intent_Handler")]
		public override unsafe void AuthorizeCallBack (int p0, int p1, global::Android.Content.Intent p2)
		{
			if (id_authorizeCallBack_IILandroid_content_Intent_ == IntPtr.Zero)
				id_authorizeCallBack_IILandroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "authorizeCallBack", "(IILandroid/content/Intent;)V");
			try {
				// Three arguments in the order of (IILandroid/content/Intent;)V: two ints followed
				// by the Intent.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_authorizeCallBack_IILandroid_content_Intent_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "authorizeCallBack", "(IILandroid/content/Intent;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for buildMediaObject. BuildMediaObject is abstract in C#, so this callback is
		/// how Java's call reaches a subclass's implementation.
		/// </summary>
		static Delegate cb_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetBuildMediaObject_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BuildMediaObject_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Wraps the incoming media object, calls the subclass's BuildMediaObject, and converts the
		/// returned C# object into a local JNI reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_BuildMediaObject_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BuildMediaObject (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='buildMediaObject' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[global::Android.Runtime.Register ("buildMediaObject", "(Lcom/umeng/socialize/media/UMediaObject;)Lcom/umeng/socialize/media/UMediaObject;", "GetBuildMediaObject_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected abstract global::Com.Umeng.Socialize.Media.IUMediaObject BuildMediaObject (global::Com.Umeng.Socialize.Media.IUMediaObject p0);

		/// <summary>
		/// Delegate for Java-initiated buildTransaction calls.
		/// </summary>
		static Delegate cb_buildTransaction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetBuildTransaction_Ljava_lang_String_Handler ()
		{
			if (cb_buildTransaction_Ljava_lang_String_ == null)
				cb_buildTransaction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_BuildTransaction_Ljava_lang_String_);
			return cb_buildTransaction_Ljava_lang_String_;
		}

		/// <summary>
		/// String in, string out. The Java argument is copied into C# without being released, and
		/// the C# result becomes a new Java string local reference returned to Java.
		/// </summary>
		static IntPtr n_BuildTransaction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.BuildTransaction (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java buildTransaction.
		/// </summary>
		static IntPtr id_buildTransaction_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='buildTransaction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("buildTransaction", "(Ljava/lang/String;)Ljava/lang/String;", "GetBuildTransaction_Ljava_lang_String_Handler")]
		protected virtual unsafe string BuildTransaction (string p0)
		{
			if (id_buildTransaction_Ljava_lang_String_ == IntPtr.Zero)
				id_buildTransaction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "buildTransaction", "(Ljava/lang/String;)Ljava/lang/String;");
			// The argument's local reference is created before the try, so the finally block
			// always has it to delete. The Java result is converted with TransferLocalRef, which
			// releases the returned reference once it has been copied.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::System.String __ret;
				// Same dispatch split as elsewhere; both branches copy the returned Java string
				// into a C# string.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_buildTransaction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "buildTransaction", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				// Returning from inside the try still runs the finally, so native_p0 is released
				// only after __ret has been copied out.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java-initiated compressBitmap calls.
		/// </summary>
		static Delegate cb_compressBitmap_arrayB;
#pragma warning disable 0169
		static Delegate GetCompressBitmap_arrayBHandler ()
		{
			if (cb_compressBitmap_arrayB == null)
				cb_compressBitmap_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CompressBitmap_arrayB);
			return cb_compressBitmap_arrayB;
		}

		/// <summary>
		/// The Java byte array is copied into a C# array and CompressBitmap runs on it. Its result
		/// becomes a new Java array, and only after that is the C# p0 copied back into the Java
		/// array, so any change the override made to its input is visible to the Java caller.
		/// </summary>
		static IntPtr n_CompressBitmap_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.CompressBitmap (p0));
			// Skipped when Java passed null, since there is then no C# array to copy from.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java compressBitmap.
		/// </summary>
		static IntPtr id_compressBitmap_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='compressBitmap' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("compressBitmap", "([B)[B", "GetCompressBitmap_arrayBHandler")]
		protected virtual unsafe byte[] CompressBitmap (byte[] p0)
		{
			if (id_compressBitmap_arrayB == IntPtr.Zero)
				id_compressBitmap_arrayB = JNIEnv.GetMethodID (class_ref, "compressBitmap", "([B)[B");
			// Copies p0 into a new Java byte array. That Java array, not p0 itself, is what the
			// Java method sees and may modify.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				byte[] __ret;
				// The returned Java array is copied into a fresh C# byte[], and its local
				// reference is released through TransferLocalRef.
				if (GetType () == ThresholdType)
					__ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_compressBitmap_arrayB, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					__ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "compressBitmap", "([B)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __ret;
			} finally {
				// After the call, changes Java made to the argument array are copied back into p0.
				// For example, if Java sets element 0 of a 3-byte input to 0, p0[0] is 0 here.
				// Only then is the Java array's local reference deleted; both steps are skipped
				// when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for Java-initiated createMessage calls.
		/// </summary>
		static Delegate cb_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_;
#pragma warning disable 0169
		static Delegate GetCreateMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_Handler ()
		{
			if (cb_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_ == null)
				cb_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_);
			return cb_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_;
		}

		/// <summary>
		/// Wraps the media-type handle, calls CreateMessage virtually, and returns the resulting
		/// Java object to Java as a new local reference.
		/// </summary>
		static IntPtr n_CreateMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.UMediaObjectMediaType p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.UMediaObjectMediaType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMessage (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java createMessage.
		/// </summary>
		static IntPtr id_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='createMessage' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject.MediaType']]"
		[global::Android.Runtime.Register ("createMessage", "(Lcom/umeng/socialize/media/UMediaObject$MediaType;)Ljava/lang/Object;", "GetCreateMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_Handler")]
		protected virtual unsafe global::Java.Lang.Object CreateMessage (global::Com.Umeng.Socialize.Media.UMediaObjectMediaType p0)
		{
			if (id_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_ == IntPtr.Zero)
				id_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_ = JNIEnv.GetMethodID (class_ref, "createMessage", "(Lcom/umeng/socialize/media/UMediaObject$MediaType;)Ljava/lang/Object;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Java.Lang.Object __ret;
				// The returned java.lang.Object is wrapped as a plain Java.Lang.Object, which
				// takes ownership of the local reference.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_createMessage_Lcom_umeng_socialize_media_UMediaObject_MediaType_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMessage", "(Lcom/umeng/socialize/media/UMediaObject$MediaType;)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated createNewPlatform calls.
		/// </summary>
		static Delegate cb_createNewPlatform;
#pragma warning disable 0169
		static Delegate GetCreateNewPlatformHandler ()
		{
			if (cb_createNewPlatform == null)
				cb_createNewPlatform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNewPlatform);
			return cb_createNewPlatform;
		}

		/// <summary>
		/// The only argument is the Java this. The CustomPlatform returned by the C# override is
		/// handed back to Java as a local reference.
		/// </summary>
		static IntPtr n_CreateNewPlatform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNewPlatform ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java createNewPlatform.
		/// </summary>
		static IntPtr id_createNewPlatform;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='createNewPlatform' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;", "GetCreateNewPlatformHandler")]
		protected override unsafe global::Com.Umeng.Socialize.Bean.CustomPlatform CreateNewPlatform ()
		{
			// CreateNewPlatform overrides the base wrapper's member, yet its ID is resolved on
			// this class, so both branches target CustomHandler's Java method.
			if (id_createNewPlatform == IntPtr.Zero)
				id_createNewPlatform = JNIEnv.GetMethodID (class_ref, "createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;");
			try {

				// The result is wrapped as CustomPlatform, which takes ownership of the returned
				// local reference; the nonvirtual branch runs CustomHandler's Java
				// createNewPlatform for subclasses.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (JNIEnv.CallObjectMethod (Handle, id_createNewPlatform), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated createThumb calls.
		/// </summary>
		static Delegate cb_createThumb_Landroid_graphics_Bitmap_F;
#pragma warning disable 0169
		static Delegate GetCreateThumb_Landroid_graphics_Bitmap_FHandler ()
		{
			if (cb_createThumb_Landroid_graphics_Bitmap_F == null)
				cb_createThumb_Landroid_graphics_Bitmap_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, float, IntPtr>) n_CreateThumb_Landroid_graphics_Bitmap_F);
			return cb_createThumb_Landroid_graphics_Bitmap_F;
		}

		/// <summary>
		/// The float passes through unchanged, the Bitmap handle is wrapped, and the thumbnail
		/// returned by CreateThumb goes back to Java as a local reference.
		/// </summary>
		static IntPtr n_CreateThumb_Landroid_graphics_Bitmap_F (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, float p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateThumb (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java createThumb.
		/// </summary>
		static IntPtr id_createThumb_Landroid_graphics_Bitmap_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='createThumb' and count(parameter)=2 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("createThumb", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;", "GetCreateThumb_Landroid_graphics_Bitmap_FHandler")]
		protected virtual unsafe global::Android.Graphics.Bitmap CreateThumb (global::Android.Graphics.Bitmap p0, float p1)
		{
			if (id_createThumb_Landroid_graphics_Bitmap_F == IntPtr.Zero)
				id_createThumb_Landroid_graphics_Bitmap_F = JNIEnv.GetMethodID (class_ref, "createThumb", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;");
			try {
				// Arguments in signature order: the Bitmap first, the float second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				global::Android.Graphics.Bitmap __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_createThumb_Landroid_graphics_Bitmap_F, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createThumb", "(Landroid/graphics/Bitmap;F)Landroid/graphics/Bitmap;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for doShare. DoShare is abstract in C#, so a subclass must implement it and
		/// this callback forwards Java's call to that implementation.
		/// </summary>
		static Delegate cb_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_;
#pragma warning disable 0169
		static Delegate GetDoShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_Handler ()
		{
			if (cb_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_ == null)
				cb_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_DoShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_);
			return cb_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_;
		}

		/// <summary>
		/// The message object and its media type are both wrapped without ownership, and DoShare's
		/// bool result returns directly as a JNI boolean.
		/// </summary>
		static bool n_DoShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.UMediaObjectMediaType p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.UMediaObjectMediaType> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DoShare (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='doShare' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.umeng.socialize.media.UMediaObject.MediaType']]"
		[global::Android.Runtime.Register ("doShare", "(Ljava/lang/Object;Lcom/umeng/socialize/media/UMediaObject$MediaType;)Z", "GetDoShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_Handler")]
		protected abstract bool DoShare (global::Java.Lang.Object p0, global::Com.Umeng.Socialize.Media.UMediaObjectMediaType p1);

		/// <summary>
		/// Delegate for Java-initiated fireAllListenersOnComplete calls.
		/// </summary>
		static Delegate cb_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_;
#pragma warning disable 0169
		static Delegate GetFireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_Handler ()
		{
			if (cb_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ == null)
				cb_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_FireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_);
			return cb_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_;
		}

		/// <summary>
		/// The ShareMedia and SocializeEntity handles are wrapped, and the int passes through
		/// unchanged to the virtual FireAllListenersOnComplete.
		/// </summary>
		static void n_FireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.SocializeEntity p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.FireAllListenersOnComplete (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java fireAllListenersOnComplete.
		/// </summary>
		static IntPtr id_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='fireAllListenersOnComplete' and count(parameter)=3 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[2][@type='int'] and parameter[3][@type='com.umeng.socialize.bean.SocializeEntity']]"
		[global::Android.Runtime.Register ("fireAllListenersOnComplete", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;ILcom/umeng/socialize/bean/SocializeEntity;)V", "GetFireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_Handler")]
		protected virtual unsafe void FireAllListenersOnComplete (global::Com.Umeng.Socialize.Bean.ShareMedia p0, int p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2)
		{
			if (id_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ == IntPtr.Zero)
				id_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ = JNIEnv.GetMethodID (class_ref, "fireAllListenersOnComplete", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;ILcom/umeng/socialize/bean/SocializeEntity;)V");
			try {
				// Three arguments in signature order: ShareMedia, int, SocializeEntity.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_fireAllListenersOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fireAllListenersOnComplete", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;ILcom/umeng/socialize/bean/SocializeEntity;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated fireAllListenersOnStart calls.
		/// </summary>
		static Delegate cb_fireAllListenersOnStart;
#pragma warning disable 0169
		static Delegate GetFireAllListenersOnStartHandler ()
		{
			if (cb_fireAllListenersOnStart == null)
				cb_fireAllListenersOnStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FireAllListenersOnStart);
			return cb_fireAllListenersOnStart;
		}

		/// <summary>
		/// There are no arguments to convert; the callback resolves the C# wrapper and calls
		/// FireAllListenersOnStart virtually.
		/// </summary>
		static void n_FireAllListenersOnStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FireAllListenersOnStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java fireAllListenersOnStart.
		/// </summary>
		static IntPtr id_fireAllListenersOnStart;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='fireAllListenersOnStart' and count(parameter)=0]"
		[global::Android.Runtime.Register ("fireAllListenersOnStart", "()V", "GetFireAllListenersOnStartHandler")]
		protected virtual unsafe void FireAllListenersOnStart ()
		{
			if (id_fireAllListenersOnStart == IntPtr.Zero)
				id_fireAllListenersOnStart = JNIEnv.GetMethodID (class_ref, "fireAllListenersOnStart", "()V");
			try {

				// An argumentless call, so no JValue array is allocated; dispatch follows the same
				// exact-type rule.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_fireAllListenersOnStart);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "fireAllListenersOnStart", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated getMediaType calls.
		/// </summary>
		static Delegate cb_getMediaType_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetGetMediaType_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_getMediaType_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_getMediaType_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMediaType_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_getMediaType_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Wraps the media object, calls GetMediaType virtually, and returns the resulting
		/// media-type object to Java as a local reference.
		/// </summary>
		static IntPtr n_GetMediaType_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMediaType (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java getMediaType.
		/// </summary>
		static IntPtr id_getMediaType_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getMediaType' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[global::Android.Runtime.Register ("getMediaType", "(Lcom/umeng/socialize/media/UMediaObject;)Lcom/umeng/socialize/media/UMediaObject$MediaType;", "GetGetMediaType_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected virtual unsafe global::Com.Umeng.Socialize.Media.UMediaObjectMediaType GetMediaType (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_getMediaType_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_getMediaType_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "getMediaType", "(Lcom/umeng/socialize/media/UMediaObject;)Lcom/umeng/socialize/media/UMediaObject$MediaType;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Umeng.Socialize.Media.UMediaObjectMediaType __ret;
				// The Java result is wrapped as UMediaObjectMediaType, which takes ownership of
				// the returned local reference.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.UMediaObjectMediaType> (JNIEnv.CallObjectMethod  (Handle, id_getMediaType_Lcom_umeng_socialize_media_UMediaObject_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.UMediaObjectMediaType> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaType", "(Lcom/umeng/socialize/media/UMediaObject;)Lcom/umeng/socialize/media/UMediaObject$MediaType;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getShareImage, whose C# counterpart is abstract and must come from a
		/// subclass.
		/// </summary>
		static Delegate cb_getShareImage_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetGetShareImage_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_getShareImage_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_getShareImage_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetShareImage_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_getShareImage_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Forwards Java's getShareImage to the subclass's GetShareImage; the returned object goes
		/// back to Java as a local reference.
		/// </summary>
		static IntPtr n_GetShareImage_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetShareImage (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareImage' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[global::Android.Runtime.Register ("getShareImage", "(Lcom/umeng/socialize/media/UMediaObject;)Ljava/lang/Object;", "GetGetShareImage_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected abstract global::Java.Lang.Object GetShareImage (global::Com.Umeng.Socialize.Media.IUMediaObject p0);

		/// <summary>
		/// Delegate for Java-initiated getShareMsg calls.
		/// </summary>
		static Delegate cb_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_;
#pragma warning disable 0169
		static Delegate GetGetShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_Handler ()
		{
			if (cb_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_ == null)
				cb_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_);
			return cb_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_;
		}

		/// <summary>
		/// A void method: the entity handle is wrapped and GetShareMsg is called, with nothing
		/// returned to Java.
		/// </summary>
		static void n_GetShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.SocializeEntity p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetShareMsg (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java getShareMsg.
		/// </summary>
		static IntPtr id_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareMsg' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SocializeEntity']]"
		[global::Android.Runtime.Register ("getShareMsg", "(Lcom/umeng/socialize/bean/SocializeEntity;)V", "GetGetShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_Handler")]
		protected virtual unsafe void GetShareMsg (global::Com.Umeng.Socialize.Bean.SocializeEntity p0)
		{
			if (id_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_ == IntPtr.Zero)
				id_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_ = JNIEnv.GetMethodID (class_ref, "getShareMsg", "(Lcom/umeng/socialize/bean/SocializeEntity;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getShareMsg_Lcom_umeng_socialize_bean_SocializeEntity_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShareMsg", "(Lcom/umeng/socialize/bean/SocializeEntity;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getShareMusic, whose C# counterpart is abstract.
		/// </summary>
		static Delegate cb_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_Handler ()
		{
			if (cb_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ == null)
				cb_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_);
			return cb_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_;
		}

		/// <summary>
		/// The media object is wrapped and the Java string copied into C#; the subclass's
		/// GetShareMusic supplies the object returned to Java.
		/// </summary>
		static IntPtr n_GetShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetShareMusic (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareMusic' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.media.UMediaObject'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getShareMusic", "(Lcom/umeng/socialize/media/UMediaObject;Ljava/lang/String;)Ljava/lang/Object;", "GetGetShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_Handler")]
		protected abstract global::Java.Lang.Object GetShareMusic (global::Com.Umeng.Socialize.Media.IUMediaObject p0, string p1);

		/// <summary>
		/// Delegate for getShareText, whose C# counterpart is abstract.
		/// </summary>
		static Delegate cb_getShareText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetShareText_Ljava_lang_String_Handler ()
		{
			if (cb_getShareText_Ljava_lang_String_ == null)
				cb_getShareText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetShareText_Ljava_lang_String_);
			return cb_getShareText_Ljava_lang_String_;
		}

		/// <summary>
		/// Takes only a string argument. The subclass's GetShareText produces the result, which
		/// returns to Java as a local reference.
		/// </summary>
		static IntPtr n_GetShareText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetShareText (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getShareText", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGetShareText_Ljava_lang_String_Handler")]
		protected abstract global::Java.Lang.Object GetShareText (string p0);

		/// <summary>
		/// Delegate for getShareTextAndImage, whose C# counterpart is abstract.
		/// </summary>
		static Delegate cb_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetGetShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Argument order follows the Java signature: the string first, then the media object,
		/// matching GetShareTextAndImage's parameters.
		/// </summary>
		static IntPtr n_GetShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetShareTextAndImage (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareTextAndImage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.umeng.socialize.media.UMediaObject']]"
		[global::Android.Runtime.Register ("getShareTextAndImage", "(Ljava/lang/String;Lcom/umeng/socialize/media/UMediaObject;)Ljava/lang/Object;", "GetGetShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected abstract global::Java.Lang.Object GetShareTextAndImage (string p0, global::Com.Umeng.Socialize.Media.IUMediaObject p1);

		/// <summary>
		/// Delegate for getShareVideo, whose C# counterpart is abstract.
		/// </summary>
		static Delegate cb_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_Handler ()
		{
			if (cb_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ == null)
				cb_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_);
			return cb_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_;
		}

		/// <summary>
		/// Same shape as the music callback: the media object is wrapped, the string copied, and
		/// the subclass's GetShareVideo result returned as a local reference.
		/// </summary>
		static IntPtr n_GetShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetShareVideo (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareVideo' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.media.UMediaObject'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("getShareVideo", "(Lcom/umeng/socialize/media/UMediaObject;Ljava/lang/String;)Ljava/lang/Object;", "GetGetShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_Handler")]
		protected abstract global::Java.Lang.Object GetShareVideo (global::Com.Umeng.Socialize.Media.IUMediaObject p0, string p1);

		/// <summary>
		/// Delegate for Java-initiated getThumbByteArray calls.
		/// </summary>
		static Delegate cb_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetGetThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// The C# byte[] from GetThumbByteArray is copied into a new Java array returned to Java.
		/// Unlike compressBitmap, there is no input array to copy back.
		/// </summary>
		static IntPtr n_GetThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.GetThumbByteArray (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java getThumbByteArray.
		/// </summary>
		static IntPtr id_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getThumbByteArray' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[global::Android.Runtime.Register ("getThumbByteArray", "(Lcom/umeng/socialize/media/UMediaObject;)[B", "GetGetThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected virtual unsafe byte[] GetThumbByteArray (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "getThumbByteArray", "(Lcom/umeng/socialize/media/UMediaObject;)[B");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				byte[] __ret;
				// The returned Java array is copied into a C# byte[], and its local reference is
				// released.
				if (GetType () == ThresholdType)
					__ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getThumbByteArray_Lcom_umeng_socialize_media_UMediaObject_, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					__ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getThumbByteArray", "(Lcom/umeng/socialize/media/UMediaObject;)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated handleOnClick calls.
		/// </summary>
		static Delegate cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
		static Delegate GetHandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler ()
		{
			if (cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
				cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
			return cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
		}

		/// <summary>
		/// The three object handles (platform, entity, post listener) are wrapped without ownership
		/// and passed to HandleOnClick in the same order.
		/// </summary>
		static void n_HandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CustomPlatform p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.SocializeEntity p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnClick (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java handleOnClick.
		/// </summary>
		static IntPtr id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='handleOnClick' and count(parameter)=3 and parameter[1][@type='com.umeng.socialize.bean.CustomPlatform'] and parameter[2][@type='com.umeng.socialize.bean.SocializeEntity'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[global::Android.Runtime.Register ("handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetHandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler")]
		protected override unsafe void HandleOnClick (global::Com.Umeng.Socialize.Bean.CustomPlatform p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
		{
			// HandleOnClick overrides the base wrapper's member; the ID is taken from this class's
			// Java handleOnClick.
			if (id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
				id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID (class_ref, "handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated haveCallback calls.
		/// </summary>
		static Delegate cb_haveCallback_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetHaveCallback_Landroid_content_Context_Handler ()
		{
			if (cb_haveCallback_Landroid_content_Context_ == null)
				cb_haveCallback_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_HaveCallback_Landroid_content_Context_);
			return cb_haveCallback_Landroid_content_Context_;
		}

		/// <summary>
		/// The Context handle is wrapped, and the bool from HaveCallback is returned directly to
		/// Java.
		/// </summary>
		static bool n_HaveCallback_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HaveCallback (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java haveCallback.
		/// </summary>
		static IntPtr id_haveCallback_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='haveCallback' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("haveCallback", "(Landroid/content/Context;)Z", "GetHaveCallback_Landroid_content_Context_Handler")]
		protected virtual unsafe bool HaveCallback (global::Android.Content.Context p0)
		{
			if (id_haveCallback_Landroid_content_Context_ == IntPtr.Zero)
				id_haveCallback_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "haveCallback", "(Landroid/content/Context;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_haveCallback_Landroid_content_Context_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "haveCallback", "(Landroid/content/Context;)Z"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for initPlatformConfig, whose C# counterpart is abstract.
		/// </summary>
		static Delegate cb_initPlatformConfig;
#pragma warning disable 0169
		static Delegate GetInitPlatformConfigHandler ()
		{
			if (cb_initPlatformConfig == null)
				cb_initPlatformConfig = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitPlatformConfig);
			return cb_initPlatformConfig;
		}

		/// <summary>
		/// Forwards Java's initPlatformConfig to the subclass's InitPlatformConfig; there are no
		/// arguments or results to convert.
		/// </summary>
		static void n_InitPlatformConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitPlatformConfig ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='initPlatformConfig' and count(parameter)=0]"
		[global::Android.Runtime.Register ("initPlatformConfig", "()V", "GetInitPlatformConfigHandler")]
		protected abstract void InitPlatformConfig ();

		/// <summary>
		/// Delegate for Java-initiated listenerCallback calls.
		/// </summary>
		static Delegate cb_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
		static Delegate GetListenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler ()
		{
			if (cb_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
				cb_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ListenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
			return cb_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
		}

		/// <summary>
		/// Same argument shape as handleOnClick: the platform, entity and post listener are
		/// wrapped, then passed to ListenerCallback.
		/// </summary>
		static void n_ListenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CustomPlatform p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.SocializeEntity p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.ListenerCallback (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java listenerCallback.
		/// </summary>
		static IntPtr id_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='listenerCallback' and count(parameter)=3 and parameter[1][@type='com.umeng.socialize.bean.CustomPlatform'] and parameter[2][@type='com.umeng.socialize.bean.SocializeEntity'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[global::Android.Runtime.Register ("listenerCallback", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetListenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler")]
		protected virtual unsafe void ListenerCallback (global::Com.Umeng.Socialize.Bean.CustomPlatform p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
		{
			if (id_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
				id_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID (class_ref, "listenerCallback", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_listenerCallback_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "listenerCallback", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated prepare calls.
		/// </summary>
		static Delegate cb_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetPrepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// The Java string is copied into C# and the media object wrapped before Prepare is called
		/// virtually.
		/// </summary>
		static void n_Prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Prepare (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java prepare.
		/// </summary>
		static IntPtr id_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='prepare' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.umeng.socialize.media.UMediaObject']]"
		[global::Android.Runtime.Register ("prepare", "(Ljava/lang/String;Lcom/umeng/socialize/media/UMediaObject;)V", "GetPrepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected virtual unsafe void Prepare (string p0, global::Com.Umeng.Socialize.Media.IUMediaObject p1)
		{
			if (id_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "prepare", "(Ljava/lang/String;Lcom/umeng/socialize/media/UMediaObject;)V");
			// The string argument's local reference is created before the try and released in the
			// finally block, whether or not the Java call raises an exception.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_prepare_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepare", "(Ljava/lang/String;Lcom/umeng/socialize/media/UMediaObject;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for Java-initiated sendReport calls.
		/// </summary>
		static Delegate cb_sendReport_Z;
#pragma warning disable 0169
		static Delegate GetSendReport_ZHandler ()
		{
			if (cb_sendReport_Z == null)
				cb_sendReport_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SendReport_Z);
			return cb_sendReport_Z;
		}

		/// <summary>
		/// The boolean passes straight through to the virtual SendReport.
		/// </summary>
		static void n_SendReport_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendReport (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java sendReport.
		/// </summary>
		static IntPtr id_sendReport_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='sendReport' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("sendReport", "(Z)V", "GetSendReport_ZHandler")]
		protected override unsafe void SendReport (bool p0)
		{
			// SendReport overrides the base wrapper's member; its ID is resolved on this class.
			if (id_sendReport_Z == IntPtr.Zero)
				id_sendReport_Z = JNIEnv.GetMethodID (class_ref, "sendReport", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendReport_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendReport", "(Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java-initiated setPlatformOpId calls.
		/// </summary>
		static Delegate cb_setPlatformOpId_I;
#pragma warning disable 0169
		static Delegate GetSetPlatformOpId_IHandler ()
		{
			if (cb_setPlatformOpId_I == null)
				cb_setPlatformOpId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPlatformOpId_I);
			return cb_setPlatformOpId_I;
		}

		/// <summary>
		/// The int argument is passed straight to the virtual SetPlatformOpId.
		/// </summary>
		static void n_SetPlatformOpId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPlatformOpId (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID of Java setPlatformOpId.
		/// </summary>
		static IntPtr id_setPlatformOpId_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='setPlatformOpId' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setPlatformOpId", "(I)V", "GetSetPlatformOpId_IHandler")]
		protected virtual unsafe void SetPlatformOpId (int p0)
		{
			// MPlatformOpId, further down, writes a Java field named mPlatformOpId directly,
			// without going through this method.
			if (id_setPlatformOpId_I == IntPtr.Zero)
				id_setPlatformOpId_I = JNIEnv.GetMethodID (class_ref, "setPlatformOpId", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setPlatformOpId_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPlatformOpId", "(I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setSelectedPlatform, whose C# counterpart is abstract.
		/// </summary>
		static Delegate cb_setSelectedPlatform;
#pragma warning disable 0169
		static Delegate GetSetSelectedPlatformHandler ()
		{
			if (cb_setSelectedPlatform == null)
				cb_setSelectedPlatform = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetSelectedPlatform);
			return cb_setSelectedPlatform;
		}

		/// <summary>
		/// Forwards Java's setSelectedPlatform to the subclass's SetSelectedPlatform; there is no
		/// argument or result to convert.
		/// </summary>
		static void n_SetSelectedPlatform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.CustomHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.CustomHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSelectedPlatform ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='setSelectedPlatform' and count(parameter)=0]"
		[global::Android.Runtime.Register ("setSelectedPlatform", "()V", "GetSetSelectedPlatformHandler")]
		protected abstract void SetSelectedPlatform ();

		/// <summary>
		/// Field ID for the Java instance field TAG. Whichever accessor runs first looks it up, and
		/// both then share it.
		/// </summary>
		static IntPtr TAG_jfieldId;
		/// <summary>
		/// From here on, properties read and write Java instance fields directly through field IDs.
		/// No Java method is called, so neither virtual dispatch nor the ThresholdClass logic
		/// applies.
		/// </summary>
		[global::Android.Runtime.Register ("TAG")]
		protected string Tag {
			get {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// GetObjectField returns a local reference, which GetString copies into a C#
				// string and, with TransferLocalRef, releases.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, TAG_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TAG_jfieldId == IntPtr.Zero)
					TAG_jfieldId = JNIEnv.GetFieldID (class_ref, "TAG", "Ljava/lang/String;");

				// Once set, the Java field holds the string itself, so the local reference made
				// here is deleted in the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, TAG_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the boolean field isToCircle, used by IsToCircle. The ToCircle property
		/// reaches the same name only through the isToCircle() and setToCircle methods.
		/// </summary>
		static IntPtr isToCircle_jfieldId;
		[global::Android.Runtime.Register ("isToCircle")]
		protected bool IsToCircle {
			get {
				if (isToCircle_jfieldId == IntPtr.Zero)
					isToCircle_jfieldId = JNIEnv.GetFieldID (class_ref, "isToCircle", "Z");
				// Reading a primitive field needs no reference cleanup.
				return JNIEnv.GetBooleanField (Handle, isToCircle_jfieldId);
			}
			set {
				if (isToCircle_jfieldId == IntPtr.Zero)
					isToCircle_jfieldId = JNIEnv.GetFieldID (class_ref, "isToCircle", "Z");
				JNIEnv.SetField (Handle, isToCircle_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for mAppId, used by MAppId, which bypasses the getAppId and setAppId methods
		/// that AppId calls.
		/// </summary>
		static IntPtr mAppId_jfieldId;
		[global::Android.Runtime.Register ("mAppId")]
		protected string MAppId {
			get {
				if (mAppId_jfieldId == IntPtr.Zero)
					mAppId_jfieldId = JNIEnv.GetFieldID (class_ref, "mAppId", "Ljava/lang/String;");
				// Same copy-then-release pattern as Tag: the local reference returned for the
				// field is released once its text has been copied.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mAppId_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mAppId_jfieldId == IntPtr.Zero)
					mAppId_jfieldId = JNIEnv.GetFieldID (class_ref, "mAppId", "Ljava/lang/String;");

				// A new Java string is made for each write and deleted after SetField.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mAppId_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the int field mDescriptionLimit. Int fields are read and written as plain
		/// values, with no references to create or release.
		/// </summary>
		static IntPtr mDescriptionLimit_jfieldId;
		[global::Android.Runtime.Register ("mDescriptionLimit")]
		protected int MDescriptionLimit {
			get {
				if (mDescriptionLimit_jfieldId == IntPtr.Zero)
					mDescriptionLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "mDescriptionLimit", "I");
				return JNIEnv.GetIntField (Handle, mDescriptionLimit_jfieldId);
			}
			set {
				if (mDescriptionLimit_jfieldId == IntPtr.Zero)
					mDescriptionLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "mDescriptionLimit", "I");
				JNIEnv.SetField (Handle, mDescriptionLimit_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the int field mGrayIcon, cached on first access.
		/// </summary>
		static IntPtr mGrayIcon_jfieldId;
		[global::Android.Runtime.Register ("mGrayIcon")]
		protected int MGrayIcon {
			get {
				if (mGrayIcon_jfieldId == IntPtr.Zero)
					mGrayIcon_jfieldId = JNIEnv.GetFieldID (class_ref, "mGrayIcon", "I");
				return JNIEnv.GetIntField (Handle, mGrayIcon_jfieldId);
			}
			set {
				if (mGrayIcon_jfieldId == IntPtr.Zero)
					mGrayIcon_jfieldId = JNIEnv.GetFieldID (class_ref, "mGrayIcon", "I");
				JNIEnv.SetField (Handle, mGrayIcon_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the int field mIcon, cached on first access.
		/// </summary>
		static IntPtr mIcon_jfieldId;
		[global::Android.Runtime.Register ("mIcon")]
		protected int MIcon {
			get {
				if (mIcon_jfieldId == IntPtr.Zero)
					mIcon_jfieldId = JNIEnv.GetFieldID (class_ref, "mIcon", "I");
				return JNIEnv.GetIntField (Handle, mIcon_jfieldId);
			}
			set {
				if (mIcon_jfieldId == IntPtr.Zero)
					mIcon_jfieldId = JNIEnv.GetFieldID (class_ref, "mIcon", "I");
				JNIEnv.SetField (Handle, mIcon_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the string field mKeyWord; its accessors follow the Tag pattern.
		/// </summary>
		static IntPtr mKeyWord_jfieldId;
		[global::Android.Runtime.Register ("mKeyWord")]
		protected string MKeyWord {
			get {
				if (mKeyWord_jfieldId == IntPtr.Zero)
					mKeyWord_jfieldId = JNIEnv.GetFieldID (class_ref, "mKeyWord", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mKeyWord_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mKeyWord_jfieldId == IntPtr.Zero)
					mKeyWord_jfieldId = JNIEnv.GetFieldID (class_ref, "mKeyWord", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mKeyWord_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for an object-typed field. The getter wraps the returned local reference as a
		/// UMediaObjectMediaType, taking ownership of it.
		/// </summary>
		static IntPtr mMediaType_jfieldId;
		[global::Android.Runtime.Register ("mMediaType")]
		protected global::Com.Umeng.Socialize.Media.UMediaObjectMediaType MMediaType {
			get {
				if (mMediaType_jfieldId == IntPtr.Zero)
					mMediaType_jfieldId = JNIEnv.GetFieldID (class_ref, "mMediaType", "Lcom/umeng/socialize/media/UMediaObject$MediaType;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mMediaType_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.UMediaObjectMediaType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mMediaType_jfieldId == IntPtr.Zero)
					mMediaType_jfieldId = JNIEnv.GetFieldID (class_ref, "mMediaType", "Lcom/umeng/socialize/media/UMediaObject$MediaType;");
				// ToLocalJniHandle makes a local reference from the C# wrapper for SetField, and
				// it is deleted afterwards while the Java field keeps the object.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mMediaType_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for mPlatformOpId. Writing this property changes the field without calling
		/// setPlatformOpId, so any logic in that Java method or in a C# SetPlatformOpId override is
		/// skipped.
		/// </summary>
		static IntPtr mPlatformOpId_jfieldId;
		[global::Android.Runtime.Register ("mPlatformOpId")]
		protected int MPlatformOpId {
			get {
				if (mPlatformOpId_jfieldId == IntPtr.Zero)
					mPlatformOpId_jfieldId = JNIEnv.GetFieldID (class_ref, "mPlatformOpId", "I");
				return JNIEnv.GetIntField (Handle, mPlatformOpId_jfieldId);
			}
			set {
				if (mPlatformOpId_jfieldId == IntPtr.Zero)
					mPlatformOpId_jfieldId = JNIEnv.GetFieldID (class_ref, "mPlatformOpId", "I");
				JNIEnv.SetField (Handle, mPlatformOpId_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the ProgressDialog-typed field mProgressDialog.
		/// </summary>
		static IntPtr mProgressDialog_jfieldId;
		[global::Android.Runtime.Register ("mProgressDialog")]
		protected global::Android.App.ProgressDialog MProgressDialog {
			get {
				if (mProgressDialog_jfieldId == IntPtr.Zero)
					mProgressDialog_jfieldId = JNIEnv.GetFieldID (class_ref, "mProgressDialog", "Landroid/app/ProgressDialog;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mProgressDialog_jfieldId);
				// Wrapped as a ProgressDialog, taking ownership of the local reference from
				// GetObjectField.
				return global::Java.Lang.Object.GetObject<global::Android.App.ProgressDialog> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mProgressDialog_jfieldId == IntPtr.Zero)
					mProgressDialog_jfieldId = JNIEnv.GetFieldID (class_ref, "mProgressDialog", "Landroid/app/ProgressDialog;");
				// The dialog's local reference is released after SetField; the field keeps the
				// dialog itself.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mProgressDialog_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the string field mShareContent; its accessors follow the Tag pattern.
		/// </summary>
		static IntPtr mShareContent_jfieldId;
		[global::Android.Runtime.Register ("mShareContent")]
		protected string MShareContent {
			get {
				if (mShareContent_jfieldId == IntPtr.Zero)
					mShareContent_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareContent", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mShareContent_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mShareContent_jfieldId == IntPtr.Zero)
					mShareContent_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareContent", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mShareContent_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The field is declared with the Java class UMediaObject but exposed through the
		/// IUMediaObject wrapper type.
		/// </summary>
		static IntPtr mShareMedia_jfieldId;
		[global::Android.Runtime.Register ("mShareMedia")]
		protected global::Com.Umeng.Socialize.Media.IUMediaObject MShareMedia {
			get {
				if (mShareMedia_jfieldId == IntPtr.Zero)
					mShareMedia_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareMedia", "Lcom/umeng/socialize/media/UMediaObject;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mShareMedia_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mShareMedia_jfieldId == IntPtr.Zero)
					mShareMedia_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareMedia", "Lcom/umeng/socialize/media/UMediaObject;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mShareMedia_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the string field mShowWord.
		/// </summary>
		static IntPtr mShowWord_jfieldId;
		[global::Android.Runtime.Register ("mShowWord")]
		protected string MShowWord {
			get {
				if (mShowWord_jfieldId == IntPtr.Zero)
					mShowWord_jfieldId = JNIEnv.GetFieldID (class_ref, "mShowWord", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mShowWord_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mShowWord_jfieldId == IntPtr.Zero)
					mShowWord_jfieldId = JNIEnv.GetFieldID (class_ref, "mShowWord", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mShowWord_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the listener field. Setting the property stores the Java side of the given
		/// listener object in the field.
		/// </summary>
		static IntPtr mSnsPostListener_jfieldId;
		[global::Android.Runtime.Register ("mSnsPostListener")]
		protected global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener MSnsPostListener {
			get {
				if (mSnsPostListener_jfieldId == IntPtr.Zero)
					mSnsPostListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mSnsPostListener", "Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSnsPostListener_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mSnsPostListener_jfieldId == IntPtr.Zero)
					mSnsPostListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mSnsPostListener", "Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mSnsPostListener_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the int field mThumbLimit.
		/// </summary>
		static IntPtr mThumbLimit_jfieldId;
		[global::Android.Runtime.Register ("mThumbLimit")]
		protected int MThumbLimit {
			get {
				if (mThumbLimit_jfieldId == IntPtr.Zero)
					mThumbLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "mThumbLimit", "I");
				return JNIEnv.GetIntField (Handle, mThumbLimit_jfieldId);
			}
			set {
				if (mThumbLimit_jfieldId == IntPtr.Zero)
					mThumbLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "mThumbLimit", "I");
				JNIEnv.SetField (Handle, mThumbLimit_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the int field mThumbSize.
		/// </summary>
		static IntPtr mThumbSize_jfieldId;
		[global::Android.Runtime.Register ("mThumbSize")]
		protected int MThumbSize {
			get {
				if (mThumbSize_jfieldId == IntPtr.Zero)
					mThumbSize_jfieldId = JNIEnv.GetFieldID (class_ref, "mThumbSize", "I");
				return JNIEnv.GetIntField (Handle, mThumbSize_jfieldId);
			}
			set {
				if (mThumbSize_jfieldId == IntPtr.Zero)
					mThumbSize_jfieldId = JNIEnv.GetFieldID (class_ref, "mThumbSize", "I");
				JNIEnv.SetField (Handle, mThumbSize_jfieldId, value);
			}
		}

		/// <summary>
		/// Field ID for the string field mTitle; its accessors copy and release like Tag.
		/// </summary>
		static IntPtr mTitle_jfieldId;
		[global::Android.Runtime.Register ("mTitle")]
		protected string MTitle {
			get {
				if (mTitle_jfieldId == IntPtr.Zero)
					mTitle_jfieldId = JNIEnv.GetFieldID (class_ref, "mTitle", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mTitle_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mTitle_jfieldId == IntPtr.Zero)
					mTitle_jfieldId = JNIEnv.GetFieldID (class_ref, "mTitle", "Ljava/lang/String;");

				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mTitle_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the int field mTitleLimit, the last of the directly accessed fields.
		/// </summary>
		static IntPtr mTitleLimit_jfieldId;
		[global::Android.Runtime.Register ("mTitleLimit")]
		protected int MTitleLimit {
			get {
				if (mTitleLimit_jfieldId == IntPtr.Zero)
					mTitleLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "mTitleLimit", "I");
				return JNIEnv.GetIntField (Handle, mTitleLimit_jfieldId);
			}
			set {
				if (mTitleLimit_jfieldId == IntPtr.Zero)
					mTitleLimit_jfieldId = JNIEnv.GetFieldID (class_ref, "mTitleLimit", "I");
				JNIEnv.SetField (Handle, mTitleLimit_jfieldId, value);
			}
		}

	}
}
