/*
 * Exposes a Java class to C# as a Xamarin.Android binding. It offers two constructors, several
 * properties and three methods, and each one forwards to the Java method of the same JNI name and
 * signature. Calls from C# first resolve the Java class and method ID once and cache them in
 * static fields. The call then runs virtually when the object is exactly this class, or
 * nonvirtually against `class_ref` when it is a C# subclass. The reverse path starts from Java:
 * each `Get...Handler` lazily builds a delegate over an `n_` method, and that method finds the
 * managed peer, converts the JNI arguments and invokes the managed member, so subclass overrides
 * are reached. Strings and maps are turned into local JNI references, which are released in
 * `finally` blocks once the call returns.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']"
	[global::Android.Runtime.Register ("com/umeng/socialize/bean/MultiStatus", DoNotGenerateAcw=true)]
	public class MultiStatus : global::Java.Lang.Object {
		/// <summary>
		/// Cached global handle for the Java class, filled by `JNIEnv.FindClass` through the `ref`
		/// argument; it stays `IntPtr.Zero` until `class_ref` is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every cached method ID below is looked up against this class, so the first member call
		/// on any instance goes through here before any `GetMethodID`.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/bean/MultiStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Members compare `GetType()` with `ThresholdType` to choose how to dispatch, and they use
		/// this class handle for nonvirtual calls and per-call method lookups when the object is a
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Holds exactly `MultiStatus`, so the equality test in members is true for a plain
		/// instance and false for any C# subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MultiStatus); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; `transfer` tells the base class whether the
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected MultiStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java `(I)V` constructor, looked up on the first direct construction and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/constructor[@name='MultiStatus' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe MultiStatus (int p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A wrapper whose Java instance is already attached needs no second Java object, so
			// the body stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The single `int` argument lives in stack memory for this call only; it holds a
				// primitive value, so there is nothing to release.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a C# subclass, the Java instance is created from the subclass's own type by
				// signature string, so its Java counterpart is allocated rather than the plain
				// base class.
				if (GetType () != typeof (MultiStatus)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// `Handle` was set just above, and `FinishCreateInstance` needs it to run the
					// Java constructor on the object that was allocated.
					JNIEnv.FinishCreateInstance (Handle,
							"(I)V", __args);
					return;
				}

				// The ID is fetched only while the cache is still zero; later constructions of
				// this exact type skip the lookup.
				if (id_ctor_I == IntPtr.Zero)
					id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
				// `StartCreateInstance` allocates the object and `SetHandle` takes over the
				// returned local reference; only afterwards does `FinishCreateInstance` run
				// `<init>` with the arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
			} finally {
			}
		}

		/// <summary>
		/// Method ID of the `(ILjava/lang/String;)V` constructor, cached in the same way as
		/// `id_ctor_I`.
		/// </summary>
		static IntPtr id_ctor_ILjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/constructor[@name='MultiStatus' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe MultiStatus (int p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning here, before `native_p1` is created, means an early exit leaves no Java
			// string to clean up.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is created before `try`, so the `finally` below can release it on
			// every path, including the subclass branch that returns early.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () != typeof (MultiStatus)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(ILjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle,
							"(ILjava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_ILjava_lang_String_ == IntPtr.Zero)
					id_ctor_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(ILjava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_ILjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_ILjava_lang_String_, __args);
			} finally {
				// The local reference to the string is freed once the constructor has consumed it;
				// local references come from a limited per-call table.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of `getAllChildren`, built at most once and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_getAllChildren;
#pragma warning disable 0169
		/// <summary>
		/// The `Register` attribute on `AllChildren` names this method, so the runtime can obtain
		/// the callback when a C# subclass overrides the property.
		/// </summary>
		static Delegate GetGetAllChildrenHandler ()
		{
			if (cb_getAllChildren == null)
				cb_getAllChildren = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAllChildren);
			return cb_getAllChildren;
		}

		/// <summary>
		/// Reached from Java; it finds the managed peer without taking over `native__this`, reads
		/// `AllChildren` (possibly an override) and hands Java a new local map reference.
		/// </summary>
		static IntPtr n_GetAllChildren (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.AllChildren);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual path of `AllChildren`; the subclass path looks its ID
		/// up on every read instead.
		/// </summary>
		static IntPtr id_getAllChildren;
		/// <summary>
		/// Read-only map from string keys to Java `Integer` values, rebuilt as a managed wrapper on
		/// each read.
		/// </summary>
		public virtual global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> AllChildren {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='getAllChildren' and count(parameter)=0]"
			[Register ("getAllChildren", "()Ljava/util/Map;", "GetGetAllChildrenHandler")]
			get {
				if (id_getAllChildren == IntPtr.Zero)
					id_getAllChildren = JNIEnv.GetMethodID (class_ref, "getAllChildren", "()Ljava/util/Map;");
				try {

					// An exact `MultiStatus` uses a normal virtual call. A subclass calls this
					// class's Java implementation nonvirtually, so the call cannot dispatch back
					// into a managed override through `n_GetAllChildren` and recurse.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getAllChildren), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllChildren", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for `getPlatformCode`, filled lazily by the handler below.
		/// </summary>
		static Delegate cb_getPlatformCode;
#pragma warning disable 0169
		static Delegate GetGetPlatformCodeHandler ()
		{
			if (cb_getPlatformCode == null)
				cb_getPlatformCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlatformCode);
			return cb_getPlatformCode;
		}

		/// <summary>
		/// Converts the managed `PlatformCode` map, with `ShareMedia` keys, into a local JNI map
		/// handle that is returned to Java.
		/// </summary>
		static IntPtr n_GetPlatformCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer>.ToLocalJniHandle (__this.PlatformCode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for `setPlatformCode`, used when Java calls the setter on a managed
		/// subclass.
		/// </summary>
		static Delegate cb_setPlatformCode_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetPlatformCode_Ljava_util_Map_Handler ()
		{
			if (cb_setPlatformCode_Ljava_util_Map_ == null)
				cb_setPlatformCode_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPlatformCode_Ljava_util_Map_);
			return cb_setPlatformCode_Ljava_util_Map_;
		}

		static void n_SetPlatformCode_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map is wrapped with `DoNotTransfer` because the incoming reference still belongs
			// to the Java caller.
			global::System.Collections.Generic.IDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PlatformCode = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getPlatformCode;
		static IntPtr id_setPlatformCode_Ljava_util_Map_;
		/// <summary>
		/// Map from `ShareMedia` to `Integer`, read and written through the Java getter and setter;
		/// each read returns a fresh wrapper.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer> PlatformCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='getPlatformCode' and count(parameter)=0]"
			[Register ("getPlatformCode", "()Ljava/util/Map;", "GetGetPlatformCodeHandler")]
			get {
				if (id_getPlatformCode == IntPtr.Zero)
					id_getPlatformCode = JNIEnv.GetMethodID (class_ref, "getPlatformCode", "()Ljava/util/Map;");
				try {

					// Same dispatch choice as `AllChildren`; the returned local reference is taken
					// over by the wrapper through `TransferLocalRef`.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPlatformCode), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlatformCode", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='setPlatformCode' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;com.umeng.socialize.bean.SHARE_MEDIA, java.lang.Integer&gt;']]"
			[Register ("setPlatformCode", "(Ljava/util/Map;)V", "GetSetPlatformCode_Ljava_util_Map_Handler")]
			set {
				// The setter keeps its own cached ID, separate from the getter's
				// `id_getPlatformCode`.
				if (id_setPlatformCode_Ljava_util_Map_ == IntPtr.Zero)
					id_setPlatformCode_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setPlatformCode", "(Ljava/util/Map;)V");
				// The managed dictionary becomes a local JNI map reference before `try`, so the
				// `finally` always frees it after the Java setter returns.
				IntPtr native_value = global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.Integer>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPlatformCode_Ljava_util_Map_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPlatformCode", "(Ljava/util/Map;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getRespMsg;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback that the `Register` on the `RespMsg` getter names.
		/// </summary>
		static Delegate GetGetRespMsgHandler ()
		{
			if (cb_getRespMsg == null)
				cb_getRespMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRespMsg);
			return cb_getRespMsg;
		}

		static IntPtr n_GetRespMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new Java string is created from the managed value and returned to Java as a local
			// reference.
			return JNIEnv.NewString (__this.RespMsg);
		}
#pragma warning restore 0169

		static Delegate cb_setRespMsg_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetRespMsg_Ljava_lang_String_Handler ()
		{
			if (cb_setRespMsg_Ljava_lang_String_ == null)
				cb_setRespMsg_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRespMsg_Ljava_lang_String_);
			return cb_setRespMsg_Ljava_lang_String_;
		}

		static void n_SetRespMsg_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string without freeing `native_p0`, which
			// stays owned by the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RespMsg = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getRespMsg;
		static IntPtr id_setRespMsg_Ljava_lang_String_;
		/// <summary>
		/// String property backed by `getRespMsg` and `setRespMsg`; each get copies the Java string
		/// into a new managed string.
		/// </summary>
		public virtual unsafe string RespMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='getRespMsg' and count(parameter)=0]"
			[Register ("getRespMsg", "()Ljava/lang/String;", "GetGetRespMsgHandler")]
			get {
				if (id_getRespMsg == IntPtr.Zero)
					id_getRespMsg = JNIEnv.GetMethodID (class_ref, "getRespMsg", "()Ljava/lang/String;");
				try {

					// `GetString` with `TransferLocalRef` both converts the returned reference and
					// releases it, so no local reference is left behind.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getRespMsg), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRespMsg", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='setRespMsg' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setRespMsg", "(Ljava/lang/String;)V", "GetSetRespMsg_Ljava_lang_String_Handler")]
			set {
				if (id_setRespMsg_Ljava_lang_String_ == IntPtr.Zero)
					id_setRespMsg_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setRespMsg", "(Ljava/lang/String;)V");
				// A local Java string is made from `value` and deleted in `finally` after the
				// setter call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setRespMsg_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRespMsg", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getStCode;
#pragma warning disable 0169
		/// <summary>
		/// Callback for the `StCode` getter; `int` crosses JNI directly, so the `n_` method needs
		/// no conversion.
		/// </summary>
		static Delegate GetGetStCodeHandler ()
		{
			if (cb_getStCode == null)
				cb_getStCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetStCode);
			return cb_getStCode;
		}

		static int n_GetStCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StCode;
		}
#pragma warning restore 0169

		static Delegate cb_setStCode_I;
#pragma warning disable 0169
		static Delegate GetSetStCode_IHandler ()
		{
			if (cb_setStCode_I == null)
				cb_setStCode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetStCode_I);
			return cb_setStCode_I;
		}

		/// <summary>
		/// The Java `int` argument is assigned directly to the managed property, which may be a
		/// subclass override.
		/// </summary>
		static void n_SetStCode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StCode = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getStCode;
		static IntPtr id_setStCode_I;
		/// <summary>
		/// Integer property mapped to `getStCode` and `setStCode`, with the same dispatch rule as
		/// the others.
		/// </summary>
		public virtual unsafe int StCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='getStCode' and count(parameter)=0]"
			[Register ("getStCode", "()I", "GetGetStCodeHandler")]
			get {
				if (id_getStCode == IntPtr.Zero)
					id_getStCode = JNIEnv.GetMethodID (class_ref, "getStCode", "()I");
				try {

					// Primitive results come back as plain `int`, so this getter has no reference
					// to free.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getStCode);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStCode", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='setStCode' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setStCode", "(I)V", "GetSetStCode_IHandler")]
			set {
				if (id_setStCode_I == IntPtr.Zero)
					id_setStCode_I = JNIEnv.GetMethodID (class_ref, "setStCode", "(I)V");
				try {
					// `value` is packed straight into the argument slot; with no JNI reference
					// created, the `finally` has nothing to release.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStCode_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStCode", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getChildCode_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetChildCode_Ljava_lang_String_Handler ()
		{
			if (cb_getChildCode_Ljava_lang_String_ == null)
				cb_getChildCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetChildCode_Ljava_lang_String_);
			return cb_getChildCode_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument, calls the managed `GetChildCode` (possibly
		/// overridden) and returns its `int` to Java.
		/// </summary>
		static int n_GetChildCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetChildCode (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getChildCode_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='getChildCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getChildCode", "(Ljava/lang/String;)I", "GetGetChildCode_Ljava_lang_String_Handler")]
		public virtual unsafe int GetChildCode (string p0)
		{
			if (id_getChildCode_Ljava_lang_String_ == IntPtr.Zero)
				id_getChildCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getChildCode", "(Ljava/lang/String;)I");
			// The argument string is created before `try` so the `finally` frees it whether the
			// Java call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_getChildCode_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChildCode", "(Ljava/lang/String;)I"), __args);
				// The result is already stored when `return` runs; the `finally` deletes
				// `native_p0` afterwards without affecting `__ret`.
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
#pragma warning disable 0169
		static Delegate GetGetPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
		{
			if (cb_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
				cb_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
			return cb_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		}

		static int n_GetPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The `ShareMedia` argument is resolved to its managed wrapper without taking over the
			// reference Java passed in.
			global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetPlatformStatus (p0);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='getPlatformStatus' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA']]"
		[Register ("getPlatformStatus", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)I", "GetGetPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler")]
		public virtual unsafe int GetPlatformStatus (global::Com.Umeng.Socialize.Bean.ShareMedia p0)
		{
			if (id_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
				id_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "getPlatformStatus", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)I");
			try {
				JValue* __args = stackalloc JValue [1];
				// `p0` is itself a Java object wrapper, so `JValue` carries its existing handle;
				// no new local reference is made, which is why the `finally` is empty.
				__args [0] = new JValue (p0);
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod  (Handle, id_getPlatformStatus_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPlatformStatus", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)I"), __args);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for `setInfoCode`, so a managed override can receive calls that start in
		/// Java.
		/// </summary>
		static Delegate cb_setInfoCode_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetInfoCode_Ljava_util_Map_Handler ()
		{
			if (cb_setInfoCode_Ljava_util_Map_ == null)
				cb_setInfoCode_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetInfoCode_Ljava_util_Map_);
			return cb_setInfoCode_Ljava_util_Map_;
		}

		static void n_SetInfoCode_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.MultiStatus __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming map, with string keys and `Integer` values, is wrapped without
			// ownership before it is passed to the managed `SetInfoCode`.
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetInfoCode (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setInfoCode_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='MultiStatus']/method[@name='setInfoCode' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Integer&gt;']]"
		[Register ("setInfoCode", "(Ljava/util/Map;)V", "GetSetInfoCode_Ljava_util_Map_Handler")]
		public virtual unsafe void SetInfoCode (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> p0)
		{
			if (id_setInfoCode_Ljava_util_Map_ == IntPtr.Zero)
				id_setInfoCode_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setInfoCode", "(Ljava/util/Map;)V");
			// The conversion happens before `try`, so the local map reference is always deleted
			// after the call, including when the Java method throws.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setInfoCode_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInfoCode", "(Ljava/util/Map;)V"), __args);
			} finally {
				// Releases the temporary map reference; the Java side has finished with it once
				// `setInfoCode` returns.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
