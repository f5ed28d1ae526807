/*
 * Wraps a Java listener-registry class for managed code through JNI. Each managed method caches a
 * Java method ID, packs its arguments into a stack JValue buffer and calls the Java method on the
 * wrapped handle. Paired static handler getters and n_ callbacks let Java call overrides in
 * managed subclasses: they turn raw JNI pointers back into managed wrappers, then call the virtual
 * member. Calls on an instance whose managed type is exactly CallbackConfig dispatch virtually.
 * Calls on a subclass instance run the Java implementation non-virtually, so an override that
 * calls base does not loop back into itself. The nested invoker wraps Java objects that implement
 * the listener interface, and the implementor creates a Java peer for managed implementations.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']"
	[global::Android.Runtime.Register ("com/umeng/socialize/bean/CallbackConfig", DoNotGenerateAcw=true)]
	public partial class CallbackConfig : global::Java.Lang.Object {
		/// <summary>
		/// These two constants are exposed under their Java field names. Their values, 1 (0x1) and
		/// 16 (0x10), occupy distinct bits. Nothing in this class reads them.
		/// </summary>
		[Register ("CALLBACK_LISTENER_FLAG_SDK")]
		public const int CallbackListenerFlagSdk = 1;

		[Register ("CALLBACK_LISTENER_FLAG_SINGEL")]
		public const int CallbackListenerFlagSingel = 16;

		/// <summary>
		/// Holds the JNI field ID of the Java boolean field "a". Whichever accessor runs first
		/// fills it, and every instance shares it afterward, because a field ID belongs to the
		/// class, not to an object.
		/// </summary>
		static IntPtr a_jfieldId;

		/// <summary>
		/// Reads and writes the Java field straight through JNI on this instance's handle. No copy
		/// is kept on the managed side, so each get returns the current Java value, even after Java
		/// code has changed it.
		/// </summary>
		[Register ("a")]
		protected bool A {
			get {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Z");
				return JNIEnv.GetBooleanField (Handle, a_jfieldId);
			}
			set {
				if (a_jfieldId == IntPtr.Zero)
					a_jfieldId = JNIEnv.GetFieldID (class_ref, "a", "Z");
				try {
					JNIEnv.SetField (Handle, a_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref argument on first use, so later reads of
		/// class_ref reuse the cached class reference instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/bean/CallbackConfig", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are compared by every method below to choose between
		/// virtual and non-virtual dispatch. A subclass override changes which Java class the
		/// non-virtual calls target.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CallbackConfig); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer argument
		/// tells the base class whether the wrapper takes over the given reference or must make its
		/// own.
		/// </summary>
		protected CallbackConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/constructor[@name='CallbackConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CallbackConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set by the time this body runs. In that case a Java object
			// exists, and creating another would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the Java peer type that
				// matches the subclass. Java calls then reach the managed overrides. The early
				// return skips the base-class construction path below.
				if (GetType () != typeof (CallbackConfig)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only an instance whose type is exactly CallbackConfig reaches this point. It
				// builds the Java class itself through its no-argument constructor, "<init>" with
				// signature "()V", whose ID is cached after the first construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance completes construction on the handle set just above, so
				// SetHandle must come first.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Caches the delegate so the same one is handed out every time the runtime asks for it.
		/// Keeping a reference in a static field also keeps the delegate alive while Java can still
		/// call it.
		/// </summary>
		static Delegate cb_cleanListeners;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CleanListeners names this getter as the third argument. The
		/// runtime calls it when binding the Java method to managed code for a subclass's Java
		/// peer.
		/// </summary>
		static Delegate GetCleanListenersHandler ()
		{
			if (cb_cleanListeners == null)
				cb_cleanListeners = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_CleanListeners);
			return cb_cleanListeners;
		}

		/// <summary>
		/// Entry point from Java. It looks up the managed wrapper for native__this without taking
		/// ownership of the reference, then calls the virtual CleanListeners, so a subclass
		/// override runs.
		/// </summary>
		static bool n_CleanListeners (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CleanListeners ();
		}
#pragma warning restore 0169

		static IntPtr id_cleanListeners;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='cleanListeners' and count(parameter)=0]"
		[Register ("cleanListeners", "()Z", "GetCleanListenersHandler")]
		public virtual bool CleanListeners ()
		{
			// The method ID is cached once for the exact-type path. The non-virtual branch below
			// looks up an ID on ThresholdClass on every call instead, because that class can
			// differ between subclasses.
			if (id_cleanListeners == IntPtr.Zero)
				id_cleanListeners = JNIEnv.GetMethodID (class_ref, "cleanListeners", "()Z");
			try {

				// An equal type means no managed override can exist, so a normal virtual Java call
				// is correct. Otherwise the call is pinned to ThresholdClass's implementation. A
				// subclass override that calls base then reaches Java code instead of re-entering
				// the override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_cleanListeners);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cleanListeners", "()Z"));
			} finally {
			}
		}

		static Delegate cb_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
		static Delegate GetContains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler ()
		{
			if (cb_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
				cb_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
			return cb_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		}

		/// <summary>
		/// Java calls this for contains. Both pointers are mapped to managed wrappers without
		/// owning them, and the int result goes back to Java unchanged.
		/// </summary>
		static int n_Contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Contains (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='contains' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener']]"
		[Register ("contains", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)I", "GetContains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler")]
		public virtual unsafe int Contains (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0)
		{
			if (id_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
				id_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID (class_ref, "contains", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)I");
			try {
				// A one-slot argument buffer on the stack. It is freed when the method returns,
				// which is why the finally block has nothing to release.
				JValue* __args = stackalloc JValue [1];
				// The JValue carries the listener's Java handle, so p0 must be an object backed by
				// a Java peer.
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_contains_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "contains", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)I"), __args);
			} finally {
			}
		}

		static Delegate cb_getListener_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetListener_Ljava_lang_Class_Handler ()
		{
			if (cb_getListener_Ljava_lang_Class_ == null)
				cb_getListener_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetListener_Ljava_lang_Class_);
			return cb_getListener_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java calls this for getListener. The managed array returned by the override is turned
		/// into a new Java array, and that array's local reference is handed back to Java as the
		/// result.
		/// </summary>
		static IntPtr n_GetListener_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.GetListener (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getListener_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='getListener' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("getListener", "(Ljava/lang/Class;)[Ljava/lang/Object;", "GetGetListener_Ljava_lang_Class_Handler")]
		public virtual unsafe global::Java.Lang.Object[] GetListener (global::Java.Lang.Class p0)
		{
			if (id_getListener_Ljava_lang_Class_ == IntPtr.Zero)
				id_getListener_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getListener", "(Ljava/lang/Class;)[Ljava/lang/Object;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				// TransferLocalRef lets GetArray take over the returned local reference and
				// release it after copying. The elements become a managed Java.Lang.Object[], so
				// callers must cast each entry to a concrete type themselves.
				if (GetType () == ThresholdType)
					return (global::Java.Lang.Object[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getListener_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
				else
					return (global::Java.Lang.Object[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getListener", "(Ljava/lang/Class;)[Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
			} finally {
			}
		}

		static Delegate cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
		static Delegate GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler ()
		{
			if (cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
				cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
			return cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		}

		/// <summary>
		/// Java calls this for the one-argument registerListener. The listener pointer is mapped to
		/// its managed wrapper before the virtual call, so an override receives a usable object.
		/// </summary>
		static bool n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterListener (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener']]"
		[Register ("registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z", "GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler")]
		public virtual unsafe bool RegisterListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0)
		{
			if (id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
				id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID (class_ref, "registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z"), __args);
			} finally {
			}
		}

		static Delegate cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
#pragma warning disable 0169
		static Delegate GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_IHandler ()
		{
			if (cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I == null)
				cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I);
			return cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
		}

		/// <summary>
		/// Java calls this for the two-argument overload. The int arrives as a plain value and is
		/// passed to the override unchanged.
		/// </summary>
		static bool n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterListener (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='registerListener' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener'] and parameter[2][@type='int']]"
		[Register ("registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z", "GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_IHandler")]
		public virtual unsafe bool RegisterListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0, int p1)
		{
			// This overload has its own signature, "(…;I)Z", so it needs a separate cached ID.
			// Sharing the one-argument field would call the wrong Java method.
			if (id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I == IntPtr.Zero)
				id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I = JNIEnv.GetMethodID (class_ref, "registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z");
			try {
				// The two slots must follow the Java signature order: listener first, then the
				// int.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z"), __args);
			} finally {
			}
		}

		static Delegate cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
		static Delegate GetRegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler ()
		{
			if (cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
				cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_RegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
			return cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		}

		/// <summary>
		/// Same shape as the registerListener callbacks, but it targets registerWeakRefListener.
		/// The argument conversion is identical.
		/// </summary>
		static bool n_RegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterWeakRefListener (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='registerWeakRefListener' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener']]"
		[Register ("registerWeakRefListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z", "GetRegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler")]
		public virtual unsafe bool RegisterWeakRefListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0)
		{
			if (id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
				id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID (class_ref, "registerWeakRefListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerWeakRefListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z"), __args);
			} finally {
			}
		}

		static Delegate cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
#pragma warning disable 0169
		static Delegate GetRegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_IHandler ()
		{
			if (cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I == null)
				cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_RegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I);
			return cb_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
		}

		/// <summary>
		/// Two-argument weak-reference callback. The listener is mapped to its managed wrapper, and
		/// the int passes through as is.
		/// </summary>
		static bool n_RegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.RegisterWeakRefListener (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='registerWeakRefListener' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener'] and parameter[2][@type='int']]"
		[Register ("registerWeakRefListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z", "GetRegisterWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_IHandler")]
		public virtual unsafe bool RegisterWeakRefListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0, int p1)
		{
			if (id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I == IntPtr.Zero)
				id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I = JNIEnv.GetMethodID (class_ref, "registerWeakRefListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z");
			try {
				// Two-slot buffer in signature order. With one slot, the Java method would read an
				// argument that was never set.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_registerWeakRefListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerWeakRefListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z"), __args);
			} finally {
			}
		}

		static Delegate cb_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler ()
		{
			if (cb_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
				cb_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
			return cb_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		}

		/// <summary>
		/// Java calls this with a Java array. The array is copied into a new managed array, and the
		/// override receives that copy.
		/// </summary>
		static void n_UnregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener[] p0 = (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener));
			__this.UnregisterLisreners (p0);
			// After the override returns, any element changes it made are written back into the
			// caller's Java array, because the override only saw a copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='unregisterLisreners' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener...']]"
		[Register ("unregisterLisreners", "([Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)V", "GetUnregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler")]
		public virtual unsafe void UnregisterLisreners (params global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener[] p0)
		{
			// The ID is cached under the Java name as spelled in the Register attribute,
			// "unregisterLisreners". Changing the spelling would make the lookup fail.
			if (id_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
				id_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID (class_ref, "unregisterLisreners", "([Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)V");
			// The params array is copied into a new Java array before the call. The local
			// reference it yields must be released afterward.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);

				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_unregisterLisreners_arrayLcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterLisreners", "([Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)V"), __args);
			} finally {
				// Runs even when the Java call throws. Element changes Java made to the array are
				// copied back into p0, and then the local reference is deleted. Both steps happen
				// only when p0 is non-null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		static Delegate cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler ()
		{
			if (cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
				cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_UnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
			return cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		}

		/// <summary>
		/// Java calls this for unregisterListener. It maps both pointers to managed wrappers and
		/// returns the override's boolean result.
		/// </summary>
		static bool n_UnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.CallbackConfig __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.UnregisterListener (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='CallbackConfig']/method[@name='unregisterListener' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener']]"
		[Register ("unregisterListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z", "GetUnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler")]
		public virtual unsafe bool UnregisterListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0)
		{
			// Cached on first use, like the other IDs. The non-virtual path does a fresh lookup on
			// ThresholdClass instead.
			if (id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
				id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID (class_ref, "unregisterListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Wraps a Java object that is known only by the listener interface. Validate runs before
		/// the base constructor, so a handle of the wrong type never gets a wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/bean/CallbackConfig$ICallbackListener", DoNotGenerateAcw=true)]
		internal class ICallbackListenerInvoker : global::Java.Lang.Object, ICallbackListener {

			/// <summary>
			/// Holds a global reference to the runtime class of the wrapped object. This instance
			/// field hides the outer class's static class_ref inside the invoker.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Static lookup the runtime can call to get a managed ICallbackListener for a raw
			/// handle. It goes through Java.Lang.Object.GetObject with the caller's ownership mode.
			/// </summary>
			public static ICallbackListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ICallbackListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Throws InvalidCastException naming the object's actual Java class when the
				// handle does not implement the Java listener interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.bean.CallbackConfig.ICallbackListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before disposing the base. Setting the field to
			/// zero means a second Dispose skips the delete instead of freeing the reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICallbackListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only for the current JNI
				// frame. It is promoted to a global reference so it lasts as long as the invoker,
				// then the local reference is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Resolved when the invoker type is first initialized. It is read only by Validate, to
			/// check handles against the interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/bean/CallbackConfig$ICallbackListener");

			/// <summary>
			/// Returns the wrapped object's concrete class rather than the interface. Any
			/// non-virtual call made through this invoker therefore targets that class's
			/// implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ICallbackListenerInvoker); }
			}

		}

		/// <summary>
		/// A managed class registered under its own Java type name. Creating one also creates a
		/// matching Java peer, so the object can be passed anywhere Java expects the listener
		/// interface.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/bean/CallbackConfig_ICallbackListenerImplementor")]
		internal sealed class ICallbackListenerImplementor : global::Java.Lang.Object, ICallbackListener {
			/// <summary>
			/// Starts construction of the Java peer by type name with the no-argument constructor.
			/// The local reference is handed to the base so it becomes this object's handle.
			/// </summary>
			public ICallbackListenerImplementor ()
				: base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/bean/CallbackConfig_ICallbackListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				// Completes construction on the handle the base constructor just stored. It must
				// run after base initialization, when Handle is set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			}
			internal static bool __IsEmpty (ICallbackListenerImplementor value)
			{
				return true;
			}
		}

	}
}
