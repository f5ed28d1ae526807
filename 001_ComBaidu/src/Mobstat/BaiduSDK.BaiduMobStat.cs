/*
 * Exposes the Java DataCore class to managed code by forwarding each member over JNI and letting
 * Java call back into managed overrides. Each managed call looks up and caches a Java method ID,
 * turns any string arguments into JNI local references, and then picks virtual or nonvirtual
 * dispatch by comparing the runtime type with ThresholdType. In the other direction, each Register
 * attribute names a static handler that builds a cached delegate around an n_ method, which wraps
 * the incoming JNI handles and calls the virtual managed member. All of these paths share the
 * class reference cached by class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Mobstat {
	/// <summary>
	/// Binds this managed type to the Java class named in the attribute. DoNotGenerateAcw tells the
	/// build not to emit a Java wrapper class for DataCore itself, because the Java class it names
	/// already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/baidu/mobstat/DataCore", DoNotGenerateAcw=true)]
	public class DataCore : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference for the Java DataCore class. It stays IntPtr.Zero until
		/// class_ref first resolves it, and every later lookup reuses the stored value.
		/// </summary>
		internal static 	IntPtr 	java_class_handle;

		/// <summary>
		/// Every method ID lookup and every nonvirtual call in this class goes through this
		/// property.
		/// </summary>
		internal static 	IntPtr 	class_ref {
			get {
				// FindClass takes the cache by ref, so the lookup by name happens only while
				// java_class_handle is still zero.
				return JNIEnv.FindClass ("com/baidu/mobstat/DataCore", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the Java class to use when a managed subclass needs DataCore's own Java
		/// implementation rather than an override.
		/// </summary>
		protected override 	IntPtr 	ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Each member compares GetType() against this value. An exact match means the object is a
		/// plain DataCore, while any other result means a managed subclass.
		/// </summary>
		protected override 	Type 	ThresholdType {
			get {
				return typeof (DataCore);
			}
		}

		/// <summary>
		/// No public constructor exists, so instances come only from Instance or from Java handing
		/// an existing object to managed code. The transfer value tells the base class whether the
		/// wrapper takes over the Java reference or leaves it with the caller.
		/// </summary>
		protected DataCore (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the static getInstance method ID. It stays zero until Instance is first read.
		/// </summary>
		static 	IntPtr 	id_getInstance;
		public unsafe static Com.Baidu.Mobstat.DataCore Instance {
			[Register ("getInstance", "()Lcom/baidu/mobstat/DataCore;", "GetGetInstanceHandler")]
			get {
				// The ID is fetched once and reused on every later read.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/baidu/mobstat/DataCore;");
				// TransferLocalRef hands the local reference returned by the static call to the
				// managed wrapper, so this getter does not delete it.
				return global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate for Java-to-managed calls of isPartEmpty, created on first demand.
		/// Nothing in C# reads this field or its handler directly. They are reached through the
		/// handler name in the Register attribute, which is why the unused-member warning is turned
		/// off around them.
		/// </summary>
		static 	Delegate 	cb_isPartEmpty;
#pragma warning disable 0169
		/// <summary>
		/// When native methods are registered for a Java subclass, the runtime finds this method by
		/// the name given in Register and calls it. It builds the wrapper delegate once and returns
		/// the cached instance on every later call.
		/// </summary>
		static Delegate GetIsPartEmptyHandler ()
		{
			if (cb_isPartEmpty == null)
				cb_isPartEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPartEmpty);
			return cb_isPartEmpty;
		}

		/// <summary>
		/// Entry point for a call from Java into a managed override. The JNI environment and
		/// this-reference belong to the calling Java frame, so DoNotTransfer leaves them owned by
		/// Java.
		/// </summary>
		static bool n_IsPartEmpty (IntPtr jnienv, IntPtr native__this)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the virtual property here runs the managed override if one exists. That
			// override can in turn reach the nonvirtual branch of the getter.
			return __this.IsPartEmpty;
		}
#pragma warning restore 0169

		static 	IntPtr 	id_isPartEmpty;
		/// <summary>
		/// Returns the Java isPartEmpty result, mapped from JNI boolean (signature ()Z, no
		/// arguments) to a C# bool.
		/// </summary>
		public virtual 	bool 	IsPartEmpty {
			[Register ("isPartEmpty", "()Z", "GetIsPartEmptyHandler")]
			get {
				if (id_isPartEmpty == IntPtr.Zero)
					id_isPartEmpty = JNIEnv.GetMethodID (class_ref, "isPartEmpty", "()Z");
				// For a plain DataCore, a normal virtual call is enough. For a managed subclass, a
				// virtual call would reach the subclass's Java wrapper and come back into the
				// managed override, so the other branch calls DataCore's Java method directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isPartEmpty);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPartEmpty", "()Z"));
			}
		}

		/// <summary>
		/// Caches the delegate for Java calls of flush(Context). It is built lazily by the handler
		/// below.
		/// </summary>
		static 	Delegate 	cb_flush_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetFlush_Landroid_content_Context_Handler ()
		{
			if (cb_flush_Landroid_content_Context_ == null)
				cb_flush_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Flush_Landroid_content_Context_);
			return cb_flush_Landroid_content_Context_;
		}

		/// <summary>
		/// The Context argument is wrapped with DoNotTransfer, so the reference stays owned by the
		/// Java caller and the resulting managed object is only borrowed for this call.
		/// </summary>
		static void n_Flush_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Flush (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for flush(Context), filled on the first call to Flush.
		/// </summary>
		static 	IntPtr 	id_flush_Landroid_content_Context_;
		[Register ("flush", "(Landroid/content/Context;)V", "GetFlush_Landroid_content_Context_Handler")]
		public unsafe virtual void Flush (global::Android.Content.Context p0)
		{
			// Lookup is against class_ref rather than the object's own class. The cached ID
			// therefore always refers to DataCore's declaration.
			if (id_flush_Landroid_content_Context_ == IntPtr.Zero)
				id_flush_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "flush", "(Landroid/content/Context;)V");
			// The Context goes through JValue as its existing handle. No new local reference is
			// created, so nothing needs deleting afterwards.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_flush_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "flush", "(Landroid/content/Context;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for Java calls of getMemInfo(Context). It follows the same pattern as
		/// Flush and is reached only through its Register handler name.
		/// </summary>
		static 	Delegate 	cb_getMemInfo_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetMemInfo_Landroid_content_Context_Handler ()
		{
			if (cb_getMemInfo_Landroid_content_Context_ == null)
				cb_getMemInfo_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetMemInfo_Landroid_content_Context_);
			return cb_getMemInfo_Landroid_content_Context_;
		}

		/// <summary>
		/// Borrows both JNI references from the Java caller and forwards to the virtual GetMemInfo,
		/// which may be a managed override.
		/// </summary>
		static void n_GetMemInfo_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetMemInfo (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_getMemInfo_Landroid_content_Context_;
		/// <summary>
		/// Signature (Landroid/content/Context;)V means one Context argument and a void return,
		/// matching this method's C# shape.
		/// </summary>
		[Register ("getMemInfo", "(Landroid/content/Context;)V", "GetGetMemInfo_Landroid_content_Context_Handler")]
		public unsafe virtual void GetMemInfo (global::Android.Content.Context p0)
		{
			if (id_getMemInfo_Landroid_content_Context_ == IntPtr.Zero)
				id_getMemInfo_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getMemInfo", "(Landroid/content/Context;)V");
			// Virtual call for an exact DataCore and nonvirtual call for subclasses, for the same
			// reason as in IsPartEmpty.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getMemInfo_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMemInfo", "(Landroid/content/Context;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for Java calls of installHeader(Context). It is filled on first use by
		/// the handler below.
		/// </summary>
		static 	Delegate 	cb_installHeader_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetInstallHeader_Landroid_content_Context_Handler ()
		{
			if (cb_installHeader_Landroid_content_Context_ == null)
				cb_installHeader_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InstallHeader_Landroid_content_Context_);
			return cb_installHeader_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts the Java Context handle into its managed wrapper without taking ownership, then
		/// calls the virtual InstallHeader.
		/// </summary>
		static void n_InstallHeader_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.InstallHeader (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for installHeader. Zero means it has not been looked up yet.
		/// </summary>
		static 	IntPtr 	id_installHeader_Landroid_content_Context_;
		[Register ("installHeader", "(Landroid/content/Context;)V", "GetInstallHeader_Landroid_content_Context_Handler")]
		public unsafe virtual void InstallHeader (global::Android.Content.Context p0)
		{
			if (id_installHeader_Landroid_content_Context_ == IntPtr.Zero)
				id_installHeader_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "installHeader", "(Landroid/content/Context;)V");
			// The Context argument needs no cleanup after either branch because only its existing
			// handle is passed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_installHeader_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "installHeader", "(Landroid/content/Context;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for Java calls of loadLastSession(Context).
		/// </summary>
		static 	Delegate 	cb_loadLastSession_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetLoadLastSession_Landroid_content_Context_Handler ()
		{
			if (cb_loadLastSession_Landroid_content_Context_ == null)
				cb_loadLastSession_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadLastSession_Landroid_content_Context_);
			return cb_loadLastSession_Landroid_content_Context_;
		}

		/// <summary>
		/// Borrows this-reference and Context from the Java frame and forwards to the virtual
		/// LoadLastSession.
		/// </summary>
		static void n_LoadLastSession_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadLastSession (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_loadLastSession_Landroid_content_Context_;
		/// <summary>
		/// The Java name, JNI signature and handler name in this attribute must match the strings
		/// used in the body and the handler method's name. Otherwise Java callbacks or the ID
		/// lookup will not line up.
		/// </summary>
		[Register ("loadLastSession", "(Landroid/content/Context;)V", "GetLoadLastSession_Landroid_content_Context_Handler")]
		public unsafe virtual void LoadLastSession (global::Android.Content.Context p0)
		{
			// The first call resolves the ID and later calls skip the JNI lookup.
			if (id_loadLastSession_Landroid_content_Context_ == IntPtr.Zero)
				id_loadLastSession_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "loadLastSession", "(Landroid/content/Context;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadLastSession_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadLastSession", "(Landroid/content/Context;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for Java calls of loadStatData(Context).
		/// </summary>
		static 	Delegate 	cb_loadStatData_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetLoadStatData_Landroid_content_Context_Handler ()
		{
			if (cb_loadStatData_Landroid_content_Context_ == null)
				cb_loadStatData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadStatData_Landroid_content_Context_);
			return cb_loadStatData_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed bridge for loadStatData. The references are borrowed, not owned.
		/// </summary>
		static void n_LoadStatData_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadStatData (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_loadStatData_Landroid_content_Context_;
		/// <summary>
		/// Forwards to Java loadStatData with one Context argument and no return value.
		/// </summary>
		[Register ("loadStatData", "(Landroid/content/Context;)V", "GetLoadStatData_Landroid_content_Context_Handler")]
		public unsafe virtual void LoadStatData (global::Android.Content.Context p0)
		{
			if (id_loadStatData_Landroid_content_Context_ == IntPtr.Zero)
				id_loadStatData_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "loadStatData", "(Landroid/content/Context;)V");
			// An exact DataCore goes through the cached ID, and a subclass goes through a fresh
			// lookup on ThresholdClass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadStatData_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadStatData", "(Landroid/content/Context;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for Java calls of loadWifiData(Context).
		/// </summary>
		static 	Delegate 	cb_loadWifiData_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetLoadWifiData_Landroid_content_Context_Handler ()
		{
			if (cb_loadWifiData_Landroid_content_Context_ == null)
				cb_loadWifiData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_LoadWifiData_Landroid_content_Context_);
			return cb_loadWifiData_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the borrowed Java references and calls the virtual LoadWifiData.
		/// </summary>
		static void n_LoadWifiData_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LoadWifiData (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_loadWifiData_Landroid_content_Context_;
		/// <summary>
		/// Forwards to Java loadWifiData(Context), same pattern as the other Context-only methods
		/// above.
		/// </summary>
		[Register ("loadWifiData", "(Landroid/content/Context;)V", "GetLoadWifiData_Landroid_content_Context_Handler")]
		public unsafe virtual void LoadWifiData (global::Android.Content.Context p0)
		{
			if (id_loadWifiData_Landroid_content_Context_ == IntPtr.Zero)
				id_loadWifiData_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "loadWifiData", "(Landroid/content/Context;)V");
			// Nonvirtual dispatch for subclasses stops a managed override's base call from looping
			// back into itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_loadWifiData_Landroid_content_Context_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadWifiData", "(Landroid/content/Context;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the five-argument putEvent overload. It is kept apart from the
		/// JSONObject overload because each Java signature needs its own callback.
		/// </summary>
		static 	Delegate 	cb_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ;
#pragma warning disable 0169
		static Delegate GetPutEvent_Ljava_lang_String_Ljava_lang_String_IJJHandler ()
		{
			if (cb_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ == null)
				cb_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, long, long>) n_PutEvent_Ljava_lang_String_Ljava_lang_String_IJJ);
			return cb_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ;
		}

		/// <summary>
		/// Java passes the strings as references it still owns. They are read into managed strings,
		/// and the primitives go straight through.
		/// </summary>
		static void n_PutEvent_Ljava_lang_String_Ljava_lang_String_IJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, long p3, long p4)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer copies the text without releasing the Java reference, which stays the
			// caller's responsibility.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PutEvent (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ;
		[Register ("putEvent", "(Ljava/lang/String;Ljava/lang/String;IJJ)V", "GetPutEvent_Ljava_lang_String_Ljava_lang_String_IJJHandler")]
		public unsafe virtual void PutEvent (string p0, string p1, int p2, long p3, long p4)
		{
			if (id_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ == IntPtr.Zero)
				id_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ = JNIEnv.GetMethodID (class_ref, "putEvent", "(Ljava/lang/String;Ljava/lang/String;IJJ)V");
			// Both managed strings become new JNI local references before the call. These
			// references belong to this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putEvent_Ljava_lang_String_Ljava_lang_String_IJJ, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putEvent", "(Ljava/lang/String;Ljava/lang/String;IJJ)V"), new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			// Local references are released only after the branch that used them, so the Java call
			// still sees valid handles. Releasing them keeps repeated calls from filling the JNI
			// local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for putEvent(JSONObject, boolean).
		/// </summary>
		static 	Delegate 	cb_putEvent_Lorg_json_JSONObject_Z;
#pragma warning disable 0169
		static Delegate GetPutEvent_Lorg_json_JSONObject_ZHandler ()
		{
			if (cb_putEvent_Lorg_json_JSONObject_Z == null)
				cb_putEvent_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_PutEvent_Lorg_json_JSONObject_Z);
			return cb_putEvent_Lorg_json_JSONObject_Z;
		}

		/// <summary>
		/// The boolean comes through as a C# bool, and the JSONObject handle is wrapped as a
		/// borrowed managed object.
		/// </summary>
		static void n_PutEvent_Lorg_json_JSONObject_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PutEvent (p0, p1);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_putEvent_Lorg_json_JSONObject_Z;
		/// <summary>
		/// Signature (Lorg/json/JSONObject;Z)V means a JSONObject and a boolean with a void return.
		/// </summary>
		[Register ("putEvent", "(Lorg/json/JSONObject;Z)V", "GetPutEvent_Lorg_json_JSONObject_ZHandler")]
		public unsafe virtual void PutEvent (global::Org.Json.JSONObject p0, bool p1)
		{
			if (id_putEvent_Lorg_json_JSONObject_Z == IntPtr.Zero)
				id_putEvent_Lorg_json_JSONObject_Z = JNIEnv.GetMethodID (class_ref, "putEvent", "(Lorg/json/JSONObject;Z)V");
			// The JSONObject is passed by its existing handle and the bool by value, so this
			// overload allocates no local references and has nothing to delete.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putEvent_Lorg_json_JSONObject_Z, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putEvent", "(Lorg/json/JSONObject;Z)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for the putException overload that takes a long and three strings.
		/// </summary>
		static 	Delegate 	cb_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr>) n_PutException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three borrowed string handles to managed strings and forwards them with the
		/// long unchanged.
		/// </summary>
		static void n_PutException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.PutException (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Signature (JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V decodes as long,
		/// String, String, String returning void.
		/// </summary>
		[Register ("putException", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetPutException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual void PutException (long p0, string p1, string p2, string p3)
		{
			if (id_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "putException", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three local references are made here, and all three are released after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putException_JLjava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putException", "(JLjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (native_p3));
			// Deletion order does not matter; each reference is independent.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Delegate cache for putException(JSONObject, boolean), the second Java overload with this
		/// name.
		/// </summary>
		static 	Delegate 	cb_putException_Lorg_json_JSONObject_Z;
#pragma warning disable 0169
		static Delegate GetPutException_Lorg_json_JSONObject_ZHandler ()
		{
			if (cb_putException_Lorg_json_JSONObject_Z == null)
				cb_putException_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_PutException_Lorg_json_JSONObject_Z);
			return cb_putException_Lorg_json_JSONObject_Z;
		}

		/// <summary>
		/// Borrows the JSONObject reference and forwards it with the boolean to the virtual
		/// overload.
		/// </summary>
		static void n_PutException_Lorg_json_JSONObject_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PutException (p0, p1);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_putException_Lorg_json_JSONObject_Z;
		/// <summary>
		/// Shares its Java name with the overload above. The distinct signature string is what
		/// selects this one in both the ID lookup and Register.
		/// </summary>
		[Register ("putException", "(Lorg/json/JSONObject;Z)V", "GetPutException_Lorg_json_JSONObject_ZHandler")]
		public unsafe virtual void PutException (global::Org.Json.JSONObject p0, bool p1)
		{
			if (id_putException_Lorg_json_JSONObject_Z == IntPtr.Zero)
				id_putException_Lorg_json_JSONObject_Z = JNIEnv.GetMethodID (class_ref, "putException", "(Lorg/json/JSONObject;Z)V");
			// No string conversion is needed, so no local references are created or freed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putException_Lorg_json_JSONObject_Z, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putException", "(Lorg/json/JSONObject;Z)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for putSession(String).
		/// </summary>
		static 	Delegate 	cb_putSession_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutSession_Ljava_lang_String_Handler ()
		{
			if (cb_putSession_Ljava_lang_String_ == null)
				cb_putSession_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PutSession_Ljava_lang_String_);
			return cb_putSession_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java string into a managed string before calling the virtual
		/// PutSession.
		/// </summary>
		static void n_PutSession_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PutSession (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_putSession_Ljava_lang_String_;
		/// <summary>
		/// Signature (Ljava/lang/String;)V means one String argument and a void return.
		/// </summary>
		[Register ("putSession", "(Ljava/lang/String;)V", "GetPutSession_Ljava_lang_String_Handler")]
		public unsafe virtual void PutSession (string p0)
		{
			if (id_putSession_Ljava_lang_String_ == IntPtr.Zero)
				id_putSession_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "putSession", "(Ljava/lang/String;)V");
			// This local reference is owned here and deleted once the call has returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putSession_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putSession", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for putSession(JSONObject, boolean).
		/// </summary>
		static 	Delegate 	cb_putSession_Lorg_json_JSONObject_Z;
#pragma warning disable 0169
		static Delegate GetPutSession_Lorg_json_JSONObject_ZHandler ()
		{
			if (cb_putSession_Lorg_json_JSONObject_Z == null)
				cb_putSession_Lorg_json_JSONObject_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_PutSession_Lorg_json_JSONObject_Z);
			return cb_putSession_Lorg_json_JSONObject_Z;
		}

		/// <summary>
		/// Wraps the borrowed JSONObject and calls the virtual two-argument PutSession.
		/// </summary>
		static void n_PutSession_Lorg_json_JSONObject_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PutSession (p0, p1);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_putSession_Lorg_json_JSONObject_Z;
		/// <summary>
		/// Forwards to the JSONObject-and-boolean overload of Java putSession.
		/// </summary>
		[Register ("putSession", "(Lorg/json/JSONObject;Z)V", "GetPutSession_Lorg_json_JSONObject_ZHandler")]
		public unsafe virtual void PutSession (global::Org.Json.JSONObject p0, bool p1)
		{
			if (id_putSession_Lorg_json_JSONObject_Z == IntPtr.Zero)
				id_putSession_Lorg_json_JSONObject_Z = JNIEnv.GetMethodID (class_ref, "putSession", "(Lorg/json/JSONObject;Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_putSession_Lorg_json_JSONObject_Z, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putSession", "(Lorg/json/JSONObject;Z)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate cache for sendLogData, the only Java-to-managed path here besides isPartEmpty
		/// that returns a value. Its Func delegate's final bool is the result handed back to Java.
		/// </summary>
		static 	Delegate 	cb_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the borrowed Context and two strings, runs the virtual SendLogData and returns its
		/// bool to the Java caller.
		/// </summary>
		static bool n_SendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SendLogData (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		static 	IntPtr 	id_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Signature (Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z means
		/// Context, String, String in and a boolean out.
		/// </summary>
		[Register ("sendLogData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "GetSendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual bool SendLogData (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendLogData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z");
			// Only the two strings need local references. The Context passes by its own handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The result is held in __ret so both local references can be released before
			// returning.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_sendLogData_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendLogData", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z"), new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			// Cleanup runs after whichever branch set __ret and before the value is returned.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for setAppChannel(Context, String, boolean).
		/// </summary>
		static 	Delegate 	cb_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetSetAppChannel_Landroid_content_Context_Ljava_lang_String_ZHandler ()
		{
			if (cb_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z == null)
				cb_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SetAppChannel_Landroid_content_Context_Ljava_lang_String_Z);
			return cb_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Borrows the Context and string from Java, keeps the boolean as is, and calls the
		/// three-argument SetAppChannel.
		/// </summary>
		static void n_SetAppChannel_Landroid_content_Context_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAppChannel (p0, p1, p2);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z;
		/// <summary>
		/// Signature (Landroid/content/Context;Ljava/lang/String;Z)V means Context, String and
		/// boolean with a void return.
		/// </summary>
		[Register ("setAppChannel", "(Landroid/content/Context;Ljava/lang/String;Z)V", "GetSetAppChannel_Landroid_content_Context_Ljava_lang_String_ZHandler")]
		public unsafe virtual void SetAppChannel (global::Android.Content.Context p0, string p1, bool p2)
		{
			if (id_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z == IntPtr.Zero)
				id_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "setAppChannel", "(Landroid/content/Context;Ljava/lang/String;Z)V");
			// One local reference for the string. The Context and bool need none.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppChannel_Landroid_content_Context_Ljava_lang_String_Z, new JValue (p0), new JValue (native_p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppChannel", "(Landroid/content/Context;Ljava/lang/String;Z)V"), new JValue (p0), new JValue (native_p1), new JValue (p2));
			// Released after the call so the handle stays valid while Java uses it.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for the one-argument setAppChannel(String) overload. It is kept apart
		/// from the three-argument form above.
		/// </summary>
		static 	Delegate 	cb_setAppChannel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppChannel_Ljava_lang_String_Handler ()
		{
			if (cb_setAppChannel_Ljava_lang_String_ == null)
				cb_setAppChannel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppChannel_Ljava_lang_String_);
			return cb_setAppChannel_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed string and calls the one-argument SetAppChannel.
		/// </summary>
		static void n_SetAppChannel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppChannel (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_setAppChannel_Ljava_lang_String_;
		/// <summary>
		/// Shares the Java name setAppChannel with the overload above. Only the signature string
		/// tells them apart.
		/// </summary>
		[Register ("setAppChannel", "(Ljava/lang/String;)V", "GetSetAppChannel_Ljava_lang_String_Handler")]
		public unsafe virtual void SetAppChannel (string p0)
		{
			if (id_setAppChannel_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppChannel_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppChannel", "(Ljava/lang/String;)V");
			// The new string reference is owned by this method until the DeleteLocalRef below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppChannel_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppChannel", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for setAppKey(String).
		/// </summary>
		static 	Delegate 	cb_setAppKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppKey_Ljava_lang_String_Handler ()
		{
			if (cb_setAppKey_Ljava_lang_String_ == null)
				cb_setAppKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppKey_Ljava_lang_String_);
			return cb_setAppKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java string and passes it to the virtual SetAppKey, so a managed
		/// override sees a plain C# string.
		/// </summary>
		static void n_SetAppKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Mobstat.DataCore __this = global::Java.Lang.Object.GetObject<Com.Baidu.Mobstat.DataCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppKey (p0);
		}
#pragma warning restore 0169

		static 	IntPtr 	id_setAppKey_Ljava_lang_String_;
		/// <summary>
		/// Forwards one string to Java setAppKey, following the same create, call, delete sequence
		/// as SetAppChannel(string).
		/// </summary>
		[Register ("setAppKey", "(Ljava/lang/String;)V", "GetSetAppKey_Ljava_lang_String_Handler")]
		public unsafe virtual void SetAppKey (string p0)
		{
			if (id_setAppKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppKey", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Exact DataCore uses the cached ID. Subclasses look up the method on ThresholdClass
			// and call it nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppKey_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppKey", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// Releases the string reference made for this call.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}

}
