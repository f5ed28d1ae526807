/*
 * Wraps a Java entity object for managed code through JNI. Each property and method forwards to
 * the Java instance behind Handle, or to the class from class_ref for static members. The
 * M-prefixed properties read and write raw Java fields; the other members call Java methods,
 * choosing virtual or nonvirtual dispatch by comparing GetType() with ThresholdType. Each n_
 * method is the reverse path: Java calls it through the delegate its Get...Handler builds, so a
 * managed subclass override can answer. Field IDs, method IDs and callback delegates are cached in
 * static fields on first use and shared by all instances.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']"
	[global::Android.Runtime.Register ("com/umeng/socialize/bean/SocializeEntity", DoNotGenerateAcw=true)]
	public class SocializeEntity : global::Java.Lang.Object {


		/// <summary>
		/// Cached JNI ID of the static mAppName field. It stays IntPtr.Zero until the first get or
		/// set of MAppName looks it up, and both accessors reuse it after that.
		/// </summary>
		static IntPtr mAppName_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mAppName']"
		[Register ("mAppName")]
		public static string MAppName {
			// Reads the static field from the class itself rather than from an instance, so it
			// works before any SocializeEntity exists. It still needs class_ref to resolve the
			// class.
			get {
				if (mAppName_jfieldId == IntPtr.Zero)
					mAppName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mAppName", "Ljava/lang/String;");
				// GetStaticObjectField returns a local reference. TransferLocalRef hands that
				// reference to GetString, which releases it after building the managed string, so
				// no DeleteLocalRef is needed here.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, mAppName_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Creates a Java string from value, stores it in the static field, and deletes the
			// local reference in finally. The reference is released even if SetStaticField throws,
			// and the Java field keeps its own reference to the string.
			set {
				if (mAppName_jfieldId == IntPtr.Zero)
					mAppName_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mAppName", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetStaticField (class_ref, mAppName_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// A field ID belongs to the class, not to one object, so this single static ID serves
		/// MCustomID on every SocializeEntity instance.
		/// </summary>
		static IntPtr mCustomID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mCustomID']"
		[Register ("mCustomID")]
		public string MCustomID {
			// Unlike MAppName, this reads through Handle, so it needs a Java peer to be attached.
			// JNI field access reads the raw field and skips any accessor method the Java class
			// may define.
			get {
				if (mCustomID_jfieldId == IntPtr.Zero)
					mCustomID_jfieldId = JNIEnv.GetFieldID (class_ref, "mCustomID", "Ljava/lang/String;");
				// Same ownership rule as the static getter: GetString takes the local reference
				// returned by GetObjectField and deletes it once the characters are copied.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mCustomID_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mCustomID_jfieldId == IntPtr.Zero)
					mCustomID_jfieldId = JNIEnv.GetFieldID (class_ref, "mCustomID", "Ljava/lang/String;");
				// The local string reference exists only to pass the value across JNI. Once
				// SetField stores it, the Java object holds its own reference, so deleting the
				// local one in finally does not clear the field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mCustomID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Looked up lazily by whichever MDescriptor accessor runs first. The descriptor
		/// Ljava/lang/String; must match the Java field's declared type exactly, or the lookup
		/// cannot find the field.
		/// </summary>
		static IntPtr mDescriptor_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mDescriptor']"
		[Register ("mDescriptor")]
		public string MDescriptor {
			// Uses the same three steps as MCustomID: a lazy ID lookup, a raw field read through
			// Handle, and transfer of the returned local reference to GetString.
			get {
				if (mDescriptor_jfieldId == IntPtr.Zero)
					mDescriptor_jfieldId = JNIEnv.GetFieldID (class_ref, "mDescriptor", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mDescriptor_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mDescriptor_jfieldId == IntPtr.Zero)
					mDescriptor_jfieldId = JNIEnv.GetFieldID (class_ref, "mDescriptor", "Ljava/lang/String;");
				// The Java string is created before the try, so the finally runs only when there
				// is a reference to delete.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mDescriptor_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Instance field ID for mEntityKey, filled on the first get or set and shared by both
		/// accessors.
		/// </summary>
		static IntPtr mEntityKey_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mEntityKey']"
		[Register ("mEntityKey")]
		public string MEntityKey {
			get {
				if (mEntityKey_jfieldId == IntPtr.Zero)
					mEntityKey_jfieldId = JNIEnv.GetFieldID (class_ref, "mEntityKey", "Ljava/lang/String;");
				// Reads the mEntityKey field of this object's Java peer directly, with no Java
				// method call involved.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mEntityKey_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mEntityKey_jfieldId == IntPtr.Zero)
					mEntityKey_jfieldId = JNIEnv.GetFieldID (class_ref, "mEntityKey", "Ljava/lang/String;");
				// Same create, store, delete sequence as the other string setters. Only the local
				// reference is released; the stored value stays in the Java field.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mEntityKey_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean field ID. The lookup uses the JNI primitive type code Z instead of a class
		/// descriptor.
		/// </summary>
		static IntPtr mInitialized_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mInitialized']"
		[Register ("mInitialized")]
		public bool MInitialized {
			// GetBooleanField returns a primitive value, so unlike the string and object fields
			// there is no local reference to transfer or free.
			get {
				if (mInitialized_jfieldId == IntPtr.Zero)
					mInitialized_jfieldId = JNIEnv.GetFieldID (class_ref, "mInitialized", "Z");
				return JNIEnv.GetBooleanField (Handle, mInitialized_jfieldId);
			}
			// The bool goes straight into SetField. No Java object is created, so the finally has
			// nothing to release.
			set {
				if (mInitialized_jfieldId == IntPtr.Zero)
					mInitialized_jfieldId = JNIEnv.GetFieldID (class_ref, "mInitialized", "Z");
				try {
					JNIEnv.SetField (Handle, mInitialized_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Instance field ID for mSessionID, cached the same way as the other string fields.
		/// </summary>
		static IntPtr mSessionID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mSessionID']"
		[Register ("mSessionID")]
		public string MSessionID {
			get {
				if (mSessionID_jfieldId == IntPtr.Zero)
					mSessionID_jfieldId = JNIEnv.GetFieldID (class_ref, "mSessionID", "Ljava/lang/String;");
				// Reads the mSessionID field through this object's Handle; GetString takes the
				// local reference and frees it.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSessionID_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mSessionID_jfieldId == IntPtr.Zero)
					mSessionID_jfieldId = JNIEnv.GetFieldID (class_ref, "mSessionID", "Ljava/lang/String;");
				// The new Java string is deleted in finally whether or not SetField succeeds. Java
				// retains the value through the field itself.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mSessionID_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The field's Java type is another bound class. The descriptor therefore names that class,
		/// and values cross JNI as object references instead of strings.
		/// </summary>
		static IntPtr mSnsAccount_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/field[@name='mSnsAccount']"
		[Register ("mSnsAccount")]
		public Com.Umeng.Socialize.Bean.SnsAccount MSnsAccount {
			get {
				if (mSnsAccount_jfieldId == IntPtr.Zero)
					mSnsAccount_jfieldId = JNIEnv.GetFieldID (class_ref, "mSnsAccount", "Lcom/umeng/socialize/bean/SnsAccount;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSnsAccount_jfieldId);
				// GetObject produces the managed wrapper for the Java object in the field, taking
				// ownership of the local reference GetObjectField returned.
				return Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.SnsAccount> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mSnsAccount_jfieldId == IntPtr.Zero)
					mSnsAccount_jfieldId = JNIEnv.GetFieldID (class_ref, "mSnsAccount", "Lcom/umeng/socialize/bean/SnsAccount;");
				// ToLocalJniHandle creates a new local reference to value's Java object. SetField
				// stores it, and finally deletes the local copy of the reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mSnsAccount_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Global reference to the Java class, filled by the first class_ref access. Every field
		/// ID, method ID and static call in this type depends on it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passes java_class_handle by reference so the class found by the first call can be kept
		/// there and returned by later ones.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/bean/SocializeEntity", ref java_class_handle);
			}
		}

		/// <summary>
		/// Marks the Java class where this binding sits in the hierarchy. When this object is a
		/// managed subclass, the method wrappers call the Java implementation nonvirtually on
		/// ThresholdClass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returning typeof(SocializeEntity) sends exact SocializeEntity instances down the plain
		/// virtual-call path. Any managed subclass, whose GetType() differs, takes the nonvirtual
		/// path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SocializeEntity); }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed. The
		/// transfer argument tells the base class whether it takes over javaReference or must leave
		/// it with the caller.
		/// </summary>
		protected SocializeEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Constructor method ID for the (String, RequestType) signature. It is filled only when
		/// the exact-type path below runs for the first time.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/constructor[@name='SocializeEntity' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.umeng.socialize.bean.RequestType']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/umeng/socialize/bean/RequestType;)V", "")]
		public unsafe SocializeEntity (string p0, Com.Umeng.Socialize.Bean.RequestType p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already attached to this instance. The constructor then returns instead of
			// creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string for p0 must exist before the argument array is filled. The finally
			// at the end releases it on every exit path.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two JValues on the stack, in the order of the Java constructor signature: the
				// String, then the RequestType. The array lives only until this constructor
				// returns, and both create calls finish using it before then.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// For a managed subclass, the new Java object must be an instance of the
				// subclass's own Java type. StartCreateInstance therefore receives GetType() and
				// the signature string rather than the cached SocializeEntity constructor ID.
				if (GetType () != typeof (SocializeEntity)) {
					// The object is allocated and attached with SetHandle before
					// FinishCreateInstance runs the Java constructor on it. The managed peer is
					// thus already linked if that constructor calls back into overridden members.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Lcom/umeng/socialize/bean/RequestType;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Lcom/umeng/socialize/bean/RequestType;)V", __args);
					// Returning here skips the exact-type path below, which would otherwise create
					// a second Java object for the same wrapper.
					return;
				}

				// For exact SocializeEntity instances, the cached constructor ID is used against
				// class_ref. Allocation and construction are split the same way as on the subclass
				// path.
				if (id_ctor_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Lcom/umeng/socialize/bean/RequestType;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_, __args);
			} finally {
				// Runs after the subclass return, after the exact-type path, and after any
				// exception, so the argument string's local reference does not outlive the
				// constructor.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Holds the delegate Java invokes for getAdapterSDK on a managed subclass. Keeping it in a
		/// static field stops the garbage collector from reclaiming it while native code may still
		/// call it.
		/// </summary>
		static Delegate cb_getAdapterSDK;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in AdapterSDK's Register attribute, so the runtime reaches it by
		/// that name rather than by a direct call. It builds the wrapping delegate once and returns
		/// the same delegate afterwards.
		/// </summary>
		static Delegate GetGetAdapterSDKHandler ()
		{
			if (cb_getAdapterSDK == null)
				cb_getAdapterSDK = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdapterSDK);
			return cb_getAdapterSDK;
		}

		/// <summary>
		/// Java entry point. native__this is wrapped with DoNotTransfer because the JNI caller owns
		/// that reference. The value is read through the virtual AdapterSDK, so a managed override
		/// supplies the answer.
		/// </summary>
		static IntPtr n_GetAdapterSDK (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a local reference that becomes the Java method's return value. It
			// is handed back to Java rather than deleted here.
			return JNIEnv.NewString (__this.AdapterSDK);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the exact-type path only. The subclass path below calls GetMethodID on
		/// ThresholdClass on every call instead of caching.
		/// </summary>
		static IntPtr id_getAdapterSDK;
		public virtual unsafe string AdapterSDK {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getAdapterSDK' and count(parameter)=0]"
			[Register ("getAdapterSDK", "()Ljava/lang/String;", "GetGetAdapterSDKHandler")]
			get {
				if (id_getAdapterSDK == IntPtr.Zero)
					id_getAdapterSDK = JNIEnv.GetMethodID (class_ref, "getAdapterSDK", "()Ljava/lang/String;");
				try {

					// Virtual dispatch is used only for exact SocializeEntity instances. For a
					// subclass, a virtual Java call would reach the subclass's Java override,
					// which calls back into the managed override, which would land here again if
					// it called base. The call is therefore made nonvirtually on ThresholdClass.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdapterSDK), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdapterSDK", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate cache for getAdapterSDKVersion. It is created by its handler on first
		/// request and kept for the life of the process.
		/// </summary>
		static Delegate cb_getAdapterSDKVersion;
#pragma warning disable 0169
		static Delegate GetGetAdapterSDKVersionHandler ()
		{
			if (cb_getAdapterSDKVersion == null)
				cb_getAdapterSDKVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAdapterSDKVersion);
			return cb_getAdapterSDKVersion;
		}

		static IntPtr n_GetAdapterSDKVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed AdapterSDKVersion value to Java as a new string reference,
			// letting a subclass override replace the Java result.
			return JNIEnv.NewString (__this.AdapterSDKVersion);
		}
#pragma warning restore 0169

		static IntPtr id_getAdapterSDKVersion;
		/// <summary>
		/// Read-only here because only getAdapterSDKVersion is bound. Setting adapter details goes
		/// through SetAdapterSDKInfo further down.
		/// </summary>
		public virtual unsafe string AdapterSDKVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getAdapterSDKVersion' and count(parameter)=0]"
			[Register ("getAdapterSDKVersion", "()Ljava/lang/String;", "GetGetAdapterSDKVersionHandler")]
			get {
				if (id_getAdapterSDKVersion == IntPtr.Zero)
					id_getAdapterSDKVersion = JNIEnv.GetMethodID (class_ref, "getAdapterSDKVersion", "()Ljava/lang/String;");
				try {

					// Same dispatch choice as AdapterSDK. The returned local string reference is
					// consumed by GetString with TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAdapterSDKVersion), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAdapterSDKVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the Java getCommentCount callback. The int result crosses JNI unchanged, so
		/// n_GetCommentCount does no marshaling of the value.
		/// </summary>
		static Delegate cb_getCommentCount;
#pragma warning disable 0169
		static Delegate GetGetCommentCountHandler ()
		{
			if (cb_getCommentCount == null)
				cb_getCommentCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCommentCount);
			return cb_getCommentCount;
		}

		/// <summary>
		/// Java int and C# int are both 32-bit signed, so the property value is returned to Java
		/// directly.
		/// </summary>
		static int n_GetCommentCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CommentCount;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for setCommentCount calls that originate in Java. It is built as an Action
		/// because the Java method returns void.
		/// </summary>
		static Delegate cb_setCommentCount_I;
#pragma warning disable 0169
		static Delegate GetSetCommentCount_IHandler ()
		{
			if (cb_setCommentCount_I == null)
				cb_setCommentCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCommentCount_I);
			return cb_setCommentCount_I;
		}

		static void n_SetCommentCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property, so a subclass override of the setter sees
			// values written from Java as well.
			__this.CommentCount = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and setter are separate Java methods, getCommentCount and setCommentCount, so
		/// each has its own cached ID.
		/// </summary>
		static IntPtr id_getCommentCount;
		static IntPtr id_setCommentCount_I;
		public virtual unsafe int CommentCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getCommentCount' and count(parameter)=0]"
			[Register ("getCommentCount", "()I", "GetGetCommentCountHandler")]
			get {
				if (id_getCommentCount == IntPtr.Zero)
					id_getCommentCount = JNIEnv.GetMethodID (class_ref, "getCommentCount", "()I");
				try {

					// CallIntMethod returns the primitive directly, so there is no reference to
					// hand over or release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getCommentCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCommentCount", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setCommentCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setCommentCount", "(I)V", "GetSetCommentCount_IHandler")]
			set {
				if (id_setCommentCount_I == IntPtr.Zero)
					id_setCommentCount_I = JNIEnv.GetMethodID (class_ref, "setCommentCount", "(I)V");
				try {
					// A one-element argument array holding the int. No Java object is created, so
					// nothing needs freeing after the call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCommentCount_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCommentCount", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only the getter of getEntityConfig is bound, so EntityConfig has no setter callback.
		/// Writing a config goes through SetConfig.
		/// </summary>
		static Delegate cb_getEntityConfig;
#pragma warning disable 0169
		static Delegate GetGetEntityConfigHandler ()
		{
			if (cb_getEntityConfig == null)
				cb_getEntityConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntityConfig);
			return cb_getEntityConfig;
		}

		static IntPtr n_GetEntityConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a local reference to the config's Java object
			// as the return value.
			return JNIEnv.ToLocalJniHandle (__this.EntityConfig);
		}
#pragma warning restore 0169

		static IntPtr id_getEntityConfig;
		public virtual unsafe global::Com.Umeng.Socialize.Bean.SocializeConfig EntityConfig {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getEntityConfig' and count(parameter)=0]"
			[Register ("getEntityConfig", "()Lcom/umeng/socialize/bean/SocializeConfig;", "GetGetEntityConfigHandler")]
			get {
				if (id_getEntityConfig == IntPtr.Zero)
					id_getEntityConfig = JNIEnv.GetMethodID (class_ref, "getEntityConfig", "()Lcom/umeng/socialize/bean/SocializeConfig;");
				try {

					// GetObject wraps the returned reference as a SocializeConfig and takes
					// ownership of the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.SocializeConfig> (JNIEnv.CallObjectMethod  (Handle, id_getEntityConfig), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.SocializeConfig> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntityConfig", "()Lcom/umeng/socialize/bean/SocializeConfig;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the isFireCallback callback from Java. It is cached once so the same
		/// instance is registered and kept reachable.
		/// </summary>
		static Delegate cb_isFireCallback;
#pragma warning disable 0169
		static Delegate GetIsFireCallbackHandler ()
		{
			if (cb_isFireCallback == null)
				cb_isFireCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFireCallback);
			return cb_isFireCallback;
		}

		/// <summary>
		/// Java boolean maps to C# bool, so the property value is returned without conversion.
		/// </summary>
		static bool n_IsFireCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FireCallback;
		}
#pragma warning restore 0169

		static Delegate cb_setFireCallback_Z;
#pragma warning disable 0169
		static Delegate GetSetFireCallback_ZHandler ()
		{
			if (cb_setFireCallback_Z == null)
				cb_setFireCallback_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetFireCallback_Z);
			return cb_setFireCallback_Z;
		}

		/// <summary>
		/// Receives the boolean from Java and writes it through the virtual FireCallback setter.
		/// </summary>
		static void n_SetFireCallback_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FireCallback = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isFireCallback;
		static IntPtr id_setFireCallback_Z;
		public virtual unsafe bool FireCallback {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='isFireCallback' and count(parameter)=0]"
			[Register ("isFireCallback", "()Z", "GetIsFireCallbackHandler")]
			get {
				if (id_isFireCallback == IntPtr.Zero)
					id_isFireCallback = JNIEnv.GetMethodID (class_ref, "isFireCallback", "()Z");
				try {

					// The Java getter follows the is-prefix convention for boolean properties, so
					// the ID lookup uses isFireCallback while the setter uses setFireCallback.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFireCallback);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFireCallback", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setFireCallback' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setFireCallback", "(Z)V", "GetSetFireCallback_ZHandler")]
			set {
				if (id_setFireCallback_Z == IntPtr.Zero)
					id_setFireCallback_Z = JNIEnv.GetMethodID (class_ref, "setFireCallback", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// The bool travels in a JValue. For a subclass, setFireCallback is again
					// called nonvirtually on ThresholdClass to avoid re-entering the managed
					// override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setFireCallback_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFireCallback", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java's getLikeCount callback, created on first request by
		/// GetGetLikeCountHandler.
		/// </summary>
		static Delegate cb_getLikeCount;
#pragma warning disable 0169
		static Delegate GetGetLikeCountHandler ()
		{
			if (cb_getLikeCount == null)
				cb_getLikeCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLikeCount);
			return cb_getLikeCount;
		}

		static int n_GetLikeCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LikeCount;
		}
#pragma warning restore 0169

		static Delegate cb_setLikeCount_I;
#pragma warning disable 0169
		static Delegate GetSetLikeCount_IHandler ()
		{
			if (cb_setLikeCount_I == null)
				cb_setLikeCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLikeCount_I);
			return cb_setLikeCount_I;
		}

		/// <summary>
		/// Java passes the new like count as a plain int, which is forwarded to the virtual
		/// LikeCount setter.
		/// </summary>
		static void n_SetLikeCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LikeCount = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLikeCount;
		static IntPtr id_setLikeCount_I;
		public virtual unsafe int LikeCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getLikeCount' and count(parameter)=0]"
			[Register ("getLikeCount", "()I", "GetGetLikeCountHandler")]
			get {
				if (id_getLikeCount == IntPtr.Zero)
					id_getLikeCount = JNIEnv.GetMethodID (class_ref, "getLikeCount", "()I");
				try {

					// Returns the int from getLikeCount directly; the subclass branch looks up the
					// method ID on ThresholdClass each time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLikeCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLikeCount", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setLikeCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLikeCount", "(I)V", "GetSetLikeCount_IHandler")]
			set {
				if (id_setLikeCount_I == IntPtr.Zero)
					id_setLikeCount_I = JNIEnv.GetMethodID (class_ref, "setLikeCount", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// Packs value into a single JValue for setLikeCount. A primitive argument
					// leaves nothing to clean up in finally.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLikeCount_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLikeCount", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getLikeStatus. LikeStatus is read-only in this binding, so there is no
		/// matching setter delegate.
		/// </summary>
		static Delegate cb_getLikeStatus;
#pragma warning disable 0169
		static Delegate GetGetLikeStatusHandler ()
		{
			if (cb_getLikeStatus == null)
				cb_getLikeStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLikeStatus);
			return cb_getLikeStatus;
		}

		static IntPtr n_GetLikeStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the managed LikeStatus object's Java peer, which Java
			// receives as the method result.
			return JNIEnv.ToLocalJniHandle (__this.LikeStatus);
		}
#pragma warning restore 0169

		static IntPtr id_getLikeStatus;
		public virtual unsafe global::Com.Umeng.Socialize.Bean.LIKESTATUS LikeStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getLikeStatus' and count(parameter)=0]"
			[Register ("getLikeStatus", "()Lcom/umeng/socialize/bean/LIKESTATUS;", "GetGetLikeStatusHandler")]
			get {
				if (id_getLikeStatus == IntPtr.Zero)
					id_getLikeStatus = JNIEnv.GetMethodID (class_ref, "getLikeStatus", "()Lcom/umeng/socialize/bean/LIKESTATUS;");
				try {

					// Wraps the returned Java reference as a LIKESTATUS instance, taking over the
					// local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.LIKESTATUS> (JNIEnv.CallObjectMethod  (Handle, id_getLikeStatus), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.LIKESTATUS> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLikeStatus", "()Lcom/umeng/socialize/bean/LIKESTATUS;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the no-argument getMedia. The overloads taking SHARE_MEDIA and Class have
		/// their own delegates further down, because JNI tells overloads apart by signature.
		/// </summary>
		static Delegate cb_getMedia;
#pragma warning disable 0169
		static Delegate GetGetMediaHandler ()
		{
			if (cb_getMedia == null)
				cb_getMedia = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMedia);
			return cb_getMedia;
		}

		static IntPtr n_GetMedia (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Media);
		}
#pragma warning restore 0169

		static Delegate cb_setMedia_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetSetMedia_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_setMedia_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_setMedia_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMedia_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_setMedia_Lcom_umeng_socialize_media_UMediaObject_;
		}

		static void n_SetMedia_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument is wrapped as IUMediaObject with DoNotTransfer, since Java
			// still owns native_p0 for the length of the call.
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Media = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMedia;
		static IntPtr id_setMedia_Lcom_umeng_socialize_media_UMediaObject_;
		/// <summary>
		/// The Java type is an interface, so the property is typed IUMediaObject, and any wrapper
		/// returned implements that interface.
		/// </summary>
		public virtual unsafe global::Com.Umeng.Socialize.Media.IUMediaObject Media {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getMedia' and count(parameter)=0]"
			[Register ("getMedia", "()Lcom/umeng/socialize/media/UMediaObject;", "GetGetMediaHandler")]
			get {
				if (id_getMedia == IntPtr.Zero)
					id_getMedia = JNIEnv.GetMethodID (class_ref, "getMedia", "()Lcom/umeng/socialize/media/UMediaObject;");
				try {

					// GetObject with TransferLocalRef wraps the returned reference as
					// IUMediaObject and assumes responsibility for releasing it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Media.IUMediaObject> (JNIEnv.CallObjectMethod  (Handle, id_getMedia), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Media.IUMediaObject> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMedia", "()Lcom/umeng/socialize/media/UMediaObject;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setMedia' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
			[Register ("setMedia", "(Lcom/umeng/socialize/media/UMediaObject;)V", "GetSetMedia_Lcom_umeng_socialize_media_UMediaObject_Handler")]
			set {
				if (id_setMedia_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
					id_setMedia_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "setMedia", "(Lcom/umeng/socialize/media/UMediaObject;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the existing Java handle of the managed object without
					// creating a new local reference. That is why this setter, unlike the string
					// setters, has nothing to delete.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMedia_Lcom_umeng_socialize_media_UMediaObject_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMedia", "(Lcom/umeng/socialize/media/UMediaObject;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for isNew called from Java, built and cached by GetIsNewHandler.
		/// </summary>
		static Delegate cb_isNew;
#pragma warning disable 0169
		static Delegate GetIsNewHandler ()
		{
			if (cb_isNew == null)
				cb_isNew = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNew);
			return cb_isNew;
		}

		static bool n_IsNew (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.New;
		}
#pragma warning restore 0169

		static Delegate cb_setNew_Z;
#pragma warning disable 0169
		static Delegate GetSetNew_ZHandler ()
		{
			if (cb_setNew_Z == null)
				cb_setNew_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNew_Z);
			return cb_setNew_Z;
		}

		static void n_SetNew_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Writes Java's boolean through the virtual New setter, so a subclass override sees
			// it.
			__this.New = p0;
		}
#pragma warning restore 0169

		static IntPtr id_isNew;
		static IntPtr id_setNew_Z;
		public virtual unsafe bool New {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='isNew' and count(parameter)=0]"
			[Register ("isNew", "()Z", "GetIsNewHandler")]
			get {
				if (id_isNew == IntPtr.Zero)
					id_isNew = JNIEnv.GetMethodID (class_ref, "isNew", "()Z");
				try {

					// The is-prefixed Java getter is dispatched virtually for exact instances and
					// nonvirtually on ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isNew);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNew", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setNew' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setNew", "(Z)V", "GetSetNew_ZHandler")]
			set {
				if (id_setNew_Z == IntPtr.Zero)
					id_setNew_Z = JNIEnv.GetMethodID (class_ref, "setNew", "(Z)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// A single JValue holds the boolean argument for setNew.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNew_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNew", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getNickName on a managed subclass instance.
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
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed NickName into a new Java string returned to the caller.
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
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString with DoNotTransfer copies the characters but leaves native_p0 alone, since
			// the JNI caller owns that reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.NickName = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getNickName;
		static IntPtr id_setNickName_Ljava_lang_String_;
		public virtual unsafe string NickName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getNickName' and count(parameter)=0]"
			[Register ("getNickName", "()Ljava/lang/String;", "GetGetNickNameHandler")]
			get {
				if (id_getNickName == IntPtr.Zero)
					id_getNickName = JNIEnv.GetMethodID (class_ref, "getNickName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNickName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNickName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setNickName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setNickName", "(Ljava/lang/String;)V", "GetSetNickName_Ljava_lang_String_Handler")]
			set {
				if (id_setNickName_Ljava_lang_String_ == IntPtr.Zero)
					id_setNickName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setNickName", "(Ljava/lang/String;)V");
				// The Java string is created before the try so it can be passed in the argument
				// array and then deleted in finally once setNickName returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setNickName_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNickName", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getOauthStatisticsData. The property is read-only, so there
		/// is no setter counterpart.
		/// </summary>
		static Delegate cb_getOauthStatisticsData;
#pragma warning disable 0169
		static Delegate GetGetOauthStatisticsDataHandler ()
		{
			if (cb_getOauthStatisticsData == null)
				cb_getOauthStatisticsData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOauthStatisticsData);
			return cb_getOauthStatisticsData;
		}

		static IntPtr n_GetOauthStatisticsData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary.ToLocalJniHandle gives Java a Map reference for the managed
			// dictionary, typed with string keys and Integer values.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.OauthStatisticsData);
		}
#pragma warning restore 0169

		static IntPtr id_getOauthStatisticsData;
		/// <summary>
		/// The Java method returns a raw Map, which the binding exposes as IDictionary&lt;string,
		/// Java.Lang.Integer&gt;. Values stay Java Integer objects rather than C# ints.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> OauthStatisticsData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getOauthStatisticsData' and count(parameter)=0]"
			[Register ("getOauthStatisticsData", "()Ljava/util/Map;", "GetGetOauthStatisticsDataHandler")]
			get {
				if (id_getOauthStatisticsData == IntPtr.Zero)
					id_getOauthStatisticsData = JNIEnv.GetMethodID (class_ref, "getOauthStatisticsData", "()Ljava/util/Map;");
				try {

					// FromJniHandle wraps the Map reference returned by Java, taking ownership of
					// it through TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getOauthStatisticsData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOauthStatisticsData", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getPv invoked from Java, created once and reused.
		/// </summary>
		static Delegate cb_getPv;
#pragma warning disable 0169
		static Delegate GetGetPvHandler ()
		{
			if (cb_getPv == null)
				cb_getPv = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPv);
			return cb_getPv;
		}

		static int n_GetPv (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Pv;
		}
#pragma warning restore 0169

		static Delegate cb_setPv_I;
#pragma warning disable 0169
		static Delegate GetSetPv_IHandler ()
		{
			if (cb_setPv_I == null)
				cb_setPv_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPv_I);
			return cb_setPv_I;
		}

		/// <summary>
		/// Java passes an int that goes straight to the virtual Pv setter.
		/// </summary>
		static void n_SetPv_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pv = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getPv;
		static IntPtr id_setPv_I;
		public virtual unsafe int Pv {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getPv' and count(parameter)=0]"
			[Register ("getPv", "()I", "GetGetPvHandler")]
			get {
				if (id_getPv == IntPtr.Zero)
					id_getPv = JNIEnv.GetMethodID (class_ref, "getPv", "()I");
				try {

					// The Pv getter uses the same virtual or nonvirtual choice, returning the int
					// from getPv directly.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPv);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPv", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setPv' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setPv", "(I)V", "GetSetPv_IHandler")]
			set {
				if (id_setPv_I == IntPtr.Zero)
					id_setPv_I = JNIEnv.GetMethodID (class_ref, "setPv", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// A single int JValue for setPv. There is no object reference involved, so
					// nothing is released.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setPv_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPv", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getRequestType. RequestType has only a getter here; the value is supplied
		/// to the public constructor.
		/// </summary>
		static Delegate cb_getRequestType;
#pragma warning disable 0169
		static Delegate GetGetRequestTypeHandler ()
		{
			if (cb_getRequestType == null)
				cb_getRequestType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestType);
			return cb_getRequestType;
		}

		static IntPtr n_GetRequestType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the RequestType's Java object for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.RequestType);
		}
#pragma warning restore 0169

		static IntPtr id_getRequestType;
		public virtual unsafe global::Com.Umeng.Socialize.Bean.RequestType RequestType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getRequestType' and count(parameter)=0]"
			[Register ("getRequestType", "()Lcom/umeng/socialize/bean/RequestType;", "GetGetRequestTypeHandler")]
			get {
				if (id_getRequestType == IntPtr.Zero)
					id_getRequestType = JNIEnv.GetMethodID (class_ref, "getRequestType", "()Lcom/umeng/socialize/bean/RequestType;");
				try {

					// Wraps the returned reference as a RequestType, with GetObject taking
					// ownership of the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.RequestType> (JNIEnv.CallObjectMethod  (Handle, id_getRequestType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.RequestType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestType", "()Lcom/umeng/socialize/bean/RequestType;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getShareContent calls arriving from Java.
		/// </summary>
		static Delegate cb_getShareContent;
#pragma warning disable 0169
		static Delegate GetGetShareContentHandler ()
		{
			if (cb_getShareContent == null)
				cb_getShareContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShareContent);
			return cb_getShareContent;
		}

		static IntPtr n_GetShareContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ShareContent);
		}
#pragma warning restore 0169

		static Delegate cb_setShareContent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetShareContent_Ljava_lang_String_Handler ()
		{
			if (cb_setShareContent_Ljava_lang_String_ == null)
				cb_setShareContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetShareContent_Ljava_lang_String_);
			return cb_setShareContent_Ljava_lang_String_;
		}

		static void n_SetShareContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the incoming Java string without taking ownership, then assigns it through
			// the virtual ShareContent setter.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShareContent = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getShareContent;
		static IntPtr id_setShareContent_Ljava_lang_String_;
		public virtual unsafe string ShareContent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getShareContent' and count(parameter)=0]"
			[Register ("getShareContent", "()Ljava/lang/String;", "GetGetShareContentHandler")]
			get {
				if (id_getShareContent == IntPtr.Zero)
					id_getShareContent = JNIEnv.GetMethodID (class_ref, "getShareContent", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getShareContent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShareContent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setShareContent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setShareContent", "(Ljava/lang/String;)V", "GetSetShareContent_Ljava_lang_String_Handler")]
			set {
				if (id_setShareContent_Ljava_lang_String_ == IntPtr.Zero)
					id_setShareContent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setShareContent", "(Ljava/lang/String;)V");
				// The new Java string lives only for the setShareContent call and is deleted in
				// finally; Java keeps whatever reference it needs.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setShareContent_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShareContent", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getShareCount on a managed subclass.
		/// </summary>
		static Delegate cb_getShareCount;
#pragma warning disable 0169
		static Delegate GetGetShareCountHandler ()
		{
			if (cb_getShareCount == null)
				cb_getShareCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetShareCount);
			return cb_getShareCount;
		}

		static int n_GetShareCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShareCount;
		}
#pragma warning restore 0169

		static Delegate cb_setShareCount_I;
#pragma warning disable 0169
		static Delegate GetSetShareCount_IHandler ()
		{
			if (cb_setShareCount_I == null)
				cb_setShareCount_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetShareCount_I);
			return cb_setShareCount_I;
		}

		static void n_SetShareCount_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's int to the virtual ShareCount setter.
			__this.ShareCount = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getShareCount;
		static IntPtr id_setShareCount_I;
		public virtual unsafe int ShareCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getShareCount' and count(parameter)=0]"
			[Register ("getShareCount", "()I", "GetGetShareCountHandler")]
			get {
				if (id_getShareCount == IntPtr.Zero)
					id_getShareCount = JNIEnv.GetMethodID (class_ref, "getShareCount", "()I");
				try {

					// ShareCount is returned as a primitive int from getShareCount with no
					// reference handling.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getShareCount);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShareCount", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setShareCount' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setShareCount", "(I)V", "GetSetShareCount_IHandler")]
			set {
				if (id_setShareCount_I == IntPtr.Zero)
					id_setShareCount_I = JNIEnv.GetMethodID (class_ref, "setShareCount", "(I)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// One JValue holding the count for setShareCount.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setShareCount_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShareCount", "(I)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getShareMsg, built on first request by its handler.
		/// </summary>
		static Delegate cb_getShareMsg;
#pragma warning disable 0169
		static Delegate GetGetShareMsgHandler ()
		{
			if (cb_getShareMsg == null)
				cb_getShareMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShareMsg);
			return cb_getShareMsg;
		}

		static IntPtr n_GetShareMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShareMsg);
		}
#pragma warning restore 0169

		static Delegate cb_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_;
#pragma warning disable 0169
		static Delegate GetSetShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_Handler ()
		{
			if (cb_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_ == null)
				cb_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_);
			return cb_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_;
		}

		static void n_SetShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming UMShareMsg without transfer, leaving the reference with the JNI
			// caller, then calls the virtual setter.
			global::Com.Umeng.Socialize.Bean.UMShareMsg p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.UMShareMsg> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShareMsg = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getShareMsg;
		static IntPtr id_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_;
		public virtual unsafe global::Com.Umeng.Socialize.Bean.UMShareMsg ShareMsg {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getShareMsg' and count(parameter)=0]"
			[Register ("getShareMsg", "()Lcom/umeng/socialize/bean/UMShareMsg;", "GetGetShareMsgHandler")]
			get {
				if (id_getShareMsg == IntPtr.Zero)
					id_getShareMsg = JNIEnv.GetMethodID (class_ref, "getShareMsg", "()Lcom/umeng/socialize/bean/UMShareMsg;");
				try {

					// GetObject returns a UMShareMsg wrapper for the reference from getShareMsg,
					// taking over the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.UMShareMsg> (JNIEnv.CallObjectMethod  (Handle, id_getShareMsg), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.UMShareMsg> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShareMsg", "()Lcom/umeng/socialize/bean/UMShareMsg;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setShareMsg' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.UMShareMsg']]"
			[Register ("setShareMsg", "(Lcom/umeng/socialize/bean/UMShareMsg;)V", "GetSetShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_Handler")]
			set {
				if (id_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_ == IntPtr.Zero)
					id_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_ = JNIEnv.GetMethodID (class_ref, "setShareMsg", "(Lcom/umeng/socialize/bean/UMShareMsg;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue reuses the existing handle of the UMShareMsg wrapper, so no
					// reference is created or freed here.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setShareMsg_Lcom_umeng_socialize_bean_UMShareMsg_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShareMsg", "(Lcom/umeng/socialize/bean/UMShareMsg;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getShareType callbacks from Java.
		/// </summary>
		static Delegate cb_getShareType;
#pragma warning disable 0169
		static Delegate GetGetShareTypeHandler ()
		{
			if (cb_getShareType == null)
				cb_getShareType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShareType);
			return cb_getShareType;
		}

		static IntPtr n_GetShareType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ShareType);
		}
#pragma warning restore 0169

		static Delegate cb_setShareType_Lcom_umeng_socialize_bean_ShareType_;
#pragma warning disable 0169
		static Delegate GetSetShareType_Lcom_umeng_socialize_bean_ShareType_Handler ()
		{
			if (cb_setShareType_Lcom_umeng_socialize_bean_ShareType_ == null)
				cb_setShareType_Lcom_umeng_socialize_bean_ShareType_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetShareType_Lcom_umeng_socialize_bean_ShareType_);
			return cb_setShareType_Lcom_umeng_socialize_bean_ShareType_;
		}

		static void n_SetShareType_Lcom_umeng_socialize_bean_ShareType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ShareType argument is wrapped with DoNotTransfer and passed to the virtual
			// property setter.
			global::Com.Umeng.Socialize.Bean.ShareType p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareType> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ShareType = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getShareType;
		static IntPtr id_setShareType_Lcom_umeng_socialize_bean_ShareType_;
		public virtual unsafe global::Com.Umeng.Socialize.Bean.ShareType ShareType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getShareType' and count(parameter)=0]"
			[Register ("getShareType", "()Lcom/umeng/socialize/bean/ShareType;", "GetGetShareTypeHandler")]
			get {
				if (id_getShareType == IntPtr.Zero)
					id_getShareType = JNIEnv.GetMethodID (class_ref, "getShareType", "()Lcom/umeng/socialize/bean/ShareType;");
				try {

					// Wraps the result of getShareType as a ShareType instance.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.ShareType> (JNIEnv.CallObjectMethod  (Handle, id_getShareType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.ShareType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getShareType", "()Lcom/umeng/socialize/bean/ShareType;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setShareType' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.ShareType']]"
			[Register ("setShareType", "(Lcom/umeng/socialize/bean/ShareType;)V", "GetSetShareType_Lcom_umeng_socialize_bean_ShareType_Handler")]
			set {
				if (id_setShareType_Lcom_umeng_socialize_bean_ShareType_ == IntPtr.Zero)
					id_setShareType_Lcom_umeng_socialize_bean_ShareType_ = JNIEnv.GetMethodID (class_ref, "setShareType", "(Lcom/umeng/socialize/bean/ShareType;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// setShareType receives the Java handle of value through a single JValue.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setShareType_Lcom_umeng_socialize_bean_ShareType_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShareType", "(Lcom/umeng/socialize/bean/ShareType;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for getStatisticsData, which is read-only in this binding.
		/// </summary>
		static Delegate cb_getStatisticsData;
#pragma warning disable 0169
		static Delegate GetGetStatisticsDataHandler ()
		{
			if (cb_getStatisticsData == null)
				cb_getStatisticsData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatisticsData);
			return cb_getStatisticsData;
		}

		static IntPtr n_GetStatisticsData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed dictionary, keyed by ShareMedia with StringBuilder values, into
			// a Java Map reference for the caller.
			return global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.StringBuilder>.ToLocalJniHandle (__this.StatisticsData);
		}
#pragma warning restore 0169

		static IntPtr id_getStatisticsData;
		/// <summary>
		/// Exposed as IDictionary&lt;ShareMedia, Java.Lang.StringBuilder&gt; over the Java Map.
		/// Values are Java StringBuilder objects, not .NET StringBuilder.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.StringBuilder> StatisticsData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getStatisticsData' and count(parameter)=0]"
			[Register ("getStatisticsData", "()Ljava/util/Map;", "GetGetStatisticsDataHandler")]
			get {
				if (id_getStatisticsData == IntPtr.Zero)
					id_getStatisticsData = JNIEnv.GetMethodID (class_ref, "getStatisticsData", "()Ljava/util/Map;");
				try {

					// FromJniHandle wraps the Map returned by getStatisticsData and owns the local
					// reference from then on.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.StringBuilder>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getStatisticsData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<global::Com.Umeng.Socialize.Bean.ShareMedia, global::Java.Lang.StringBuilder>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatisticsData", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for addOauthData called from Java. Its Action signature takes the JNI
		/// environment, this, two object references and an int.
		/// </summary>
		static Delegate cb_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I;
#pragma warning disable 0169
		static Delegate GetAddOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_IHandler ()
		{
			if (cb_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I == null)
				cb_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_AddOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I);
			return cb_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I;
		}

		static void n_AddOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both object arguments are wrapped with DoNotTransfer because Java owns them. The int
			// arrives as-is, and all three go to the virtual AddOauthData.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddOauthData (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='addOauthData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='int']]"
		[Register ("addOauthData", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;I)V", "GetAddOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_IHandler")]
		public virtual unsafe void AddOauthData (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, int p2)
		{
			if (id_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I == IntPtr.Zero)
				id_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I = JNIEnv.GetMethodID (class_ref, "addOauthData", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;I)V");
			try {
				// Three JValues in the order of the Java signature: Context, SHARE_MEDIA, then
				// int. The JVM reads them by position, so the order must match the signature
				// string.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addOauthData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addOauthData", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for addShakeStatisticsData, which takes only a Context.
		/// </summary>
		static Delegate cb_addShakeStatisticsData_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetAddShakeStatisticsData_Landroid_content_Context_Handler ()
		{
			if (cb_addShakeStatisticsData_Landroid_content_Context_ == null)
				cb_addShakeStatisticsData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddShakeStatisticsData_Landroid_content_Context_);
			return cb_addShakeStatisticsData_Landroid_content_Context_;
		}

		static void n_AddShakeStatisticsData_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Context reference without taking ownership before calling the virtual
			// AddShakeStatisticsData.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddShakeStatisticsData (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addShakeStatisticsData_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='addShakeStatisticsData' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("addShakeStatisticsData", "(Landroid/content/Context;)V", "GetAddShakeStatisticsData_Landroid_content_Context_Handler")]
		public virtual unsafe void AddShakeStatisticsData (global::Android.Content.Context p0)
		{
			if (id_addShakeStatisticsData_Landroid_content_Context_ == IntPtr.Zero)
				id_addShakeStatisticsData_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "addShakeStatisticsData", "(Landroid/content/Context;)V");
			try {
				// A single JValue carries the Context's existing handle to addShakeStatisticsData.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addShakeStatisticsData_Landroid_content_Context_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addShakeStatisticsData", "(Landroid/content/Context;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for addStatisticsData. It has the same parameter types as addOauthData but is a
		/// distinct Java method with its own ID and callback.
		/// </summary>
		static Delegate cb_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I;
#pragma warning disable 0169
		static Delegate GetAddStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_IHandler ()
		{
			if (cb_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I == null)
				cb_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_AddStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I);
			return cb_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I;
		}

		static void n_AddStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddStatisticsData (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='addStatisticsData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='int']]"
		[Register ("addStatisticsData", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;I)V", "GetAddStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_IHandler")]
		public virtual unsafe void AddStatisticsData (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, int p2)
		{
			if (id_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I == IntPtr.Zero)
				id_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I = JNIEnv.GetMethodID (class_ref, "addStatisticsData", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;I)V");
			try {
				// Context, SHARE_MEDIA and int are placed in signature order for
				// addStatisticsData.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addStatisticsData_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addStatisticsData", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;I)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static Java method, so its ID comes from GetStaticMethodID. The empty connector in
		/// Register means there is no callback path; static methods cannot be overridden.
		/// </summary>
		static IntPtr id_buildPoolKey_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='buildPoolKey' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.umeng.socialize.bean.RequestType']]"
		[Register ("buildPoolKey", "(Ljava/lang/String;Lcom/umeng/socialize/bean/RequestType;)Ljava/lang/String;", "")]
		public static unsafe string BuildPoolKey (string p0, global::Com.Umeng.Socialize.Bean.RequestType p1)
		{
			if (id_buildPoolKey_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_ == IntPtr.Zero)
				id_buildPoolKey_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_ = JNIEnv.GetStaticMethodID (class_ref, "buildPoolKey", "(Ljava/lang/String;Lcom/umeng/socialize/bean/RequestType;)Ljava/lang/String;");
			// Only the string argument needs a new Java reference. The RequestType travels as its
			// existing handle, and native_p0 is deleted in finally after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// The returned string reference is consumed by GetString through TransferLocalRef.
				// The managed copy is kept in __ret before finally runs.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_buildPoolKey_Ljava_lang_String_Lcom_umeng_socialize_bean_RequestType_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for changeILike invoked from Java on a managed subclass.
		/// </summary>
		static Delegate cb_changeILike;
#pragma warning disable 0169
		static Delegate GetChangeILikeHandler ()
		{
			if (cb_changeILike == null)
				cb_changeILike = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ChangeILike);
			return cb_changeILike;
		}

		static void n_ChangeILike (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ChangeILike ();
		}
#pragma warning restore 0169

		static IntPtr id_changeILike;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='changeILike' and count(parameter)=0]"
		[Register ("changeILike", "()V", "GetChangeILikeHandler")]
		public virtual void ChangeILike ()
		{
			if (id_changeILike == IntPtr.Zero)
				id_changeILike = JNIEnv.GetMethodID (class_ref, "changeILike", "()V");
			try {

				// changeILike takes no arguments, so no JValue array is built and the overload
				// without arguments is called.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_changeILike);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "changeILike", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for cleanStatisticsData, whose callback signature takes a Context reference and
		/// a bool.
		/// </summary>
		static Delegate cb_cleanStatisticsData_Landroid_content_Context_Z;
#pragma warning disable 0169
		static Delegate GetCleanStatisticsData_Landroid_content_Context_ZHandler ()
		{
			if (cb_cleanStatisticsData_Landroid_content_Context_Z == null)
				cb_cleanStatisticsData_Landroid_content_Context_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_CleanStatisticsData_Landroid_content_Context_Z);
			return cb_cleanStatisticsData_Landroid_content_Context_Z;
		}

		static void n_CleanStatisticsData_Landroid_content_Context_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context is wrapped without transfer, and the bool passes through unchanged to
			// the virtual CleanStatisticsData.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CleanStatisticsData (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_cleanStatisticsData_Landroid_content_Context_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='cleanStatisticsData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
		[Register ("cleanStatisticsData", "(Landroid/content/Context;Z)V", "GetCleanStatisticsData_Landroid_content_Context_ZHandler")]
		public virtual unsafe void CleanStatisticsData (global::Android.Content.Context p0, bool p1)
		{
			if (id_cleanStatisticsData_Landroid_content_Context_Z == IntPtr.Zero)
				id_cleanStatisticsData_Landroid_content_Context_Z = JNIEnv.GetMethodID (class_ref, "cleanStatisticsData", "(Landroid/content/Context;Z)V");
			try {
				// JValues in the order Context, then boolean, matching the
				// (Landroid/content/Context;Z)V signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_cleanStatisticsData_Landroid_content_Context_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cleanStatisticsData", "(Landroid/content/Context;Z)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Static ID for cloneNew. Like other static members, it has an empty connector and no
		/// callback.
		/// </summary>
		static IntPtr id_cloneNew_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_RequestType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='cloneNew' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.SocializeEntity'] and parameter[2][@type='com.umeng.socialize.bean.RequestType']]"
		[Register ("cloneNew", "(Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/bean/RequestType;)Lcom/umeng/socialize/bean/SocializeEntity;", "")]
		public static unsafe global::Com.Umeng.Socialize.Bean.SocializeEntity CloneNew (global::Com.Umeng.Socialize.Bean.SocializeEntity p0, global::Com.Umeng.Socialize.Bean.RequestType p1)
		{
			if (id_cloneNew_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_RequestType_ == IntPtr.Zero)
				id_cloneNew_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_RequestType_ = JNIEnv.GetStaticMethodID (class_ref, "cloneNew", "(Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/bean/RequestType;)Lcom/umeng/socialize/bean/SocializeEntity;");
			try {
				// Both arguments pass as their existing Java handles, so no local references are
				// created and the finally has nothing to free.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The SocializeEntity reference returned by the static call is wrapped with
				// TransferLocalRef, so the wrapper owns it.
				global::Com.Umeng.Socialize.Bean.SocializeEntity __ret = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (JNIEnv.CallStaticObjectMethod  (class_ref, id_cloneNew_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_RequestType_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Static ID for getAppWebSite, looked up with GetStaticMethodID against class_ref.
		/// </summary>
		static IntPtr id_getAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getAppWebSite' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA']]"
		[Register ("getAppWebSite", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Ljava/lang/String;", "")]
		public static unsafe string GetAppWebSite (global::Com.Umeng.Socialize.Bean.ShareMedia p0)
		{
			if (id_getAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
				id_getAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetStaticMethodID (class_ref, "getAppWebSite", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Ljava/lang/String;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The static call needs no instance or dispatch choice; GetString takes the
				// returned local reference and frees it.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getExtra called from Java, taking one string and returning one.
		/// </summary>
		static Delegate cb_getExtra_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetExtra_Ljava_lang_String_Handler ()
		{
			if (cb_getExtra_Ljava_lang_String_ == null)
				cb_getExtra_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetExtra_Ljava_lang_String_);
			return cb_getExtra_Ljava_lang_String_;
		}

		static IntPtr n_GetExtra_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The string returned by the managed GetExtra becomes a new Java string handed back as
			// the call's result.
			IntPtr __ret = JNIEnv.NewString (__this.GetExtra (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getExtra_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getExtra' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getExtra", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetExtra_Ljava_lang_String_Handler")]
		public virtual unsafe string GetExtra (string p0)
		{
			if (id_getExtra_Ljava_lang_String_ == IntPtr.Zero)
				id_getExtra_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getExtra", "(Ljava/lang/String;)Ljava/lang/String;");
			// The key string is converted before the try so the finally can delete its local
			// reference after the lookup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// __ret is set on either branch and returned from inside the try. The finally
				// frees native_p0 only after the result has been copied into a managed string.
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getExtra_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExtra", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the getMedia overload taking SHARE_MEDIA. It is separate from the
		/// no-argument getMedia because JNI identifies methods by name and signature together.
		/// </summary>
		static Delegate cb_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
#pragma warning disable 0169
		static Delegate GetGetMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
		{
			if (cb_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
				cb_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
			return cb_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		}

		static IntPtr n_GetMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the media object that the managed GetMedia(ShareMedia)
			// produced.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMedia (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getMedia' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA']]"
		[Register ("getMedia", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Lcom/umeng/socialize/media/UMediaObject;", "GetGetMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler")]
		public virtual unsafe global::Com.Umeng.Socialize.Media.IUMediaObject GetMedia (global::Com.Umeng.Socialize.Bean.ShareMedia p0)
		{
			if (id_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
				id_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "getMedia", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Lcom/umeng/socialize/media/UMediaObject;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Com.Umeng.Socialize.Media.IUMediaObject __ret;
				// The result is wrapped as IUMediaObject, matching the interface type in the Java
				// signature.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Media.IUMediaObject> (JNIEnv.CallObjectMethod  (Handle, id_getMedia_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Media.IUMediaObject> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMedia", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Lcom/umeng/socialize/media/UMediaObject;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the getMedia overload taking a Java Class.
		/// </summary>
		static Delegate cb_getMedia_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetMedia_Ljava_lang_Class_Handler ()
		{
			if (cb_getMedia_Ljava_lang_Class_ == null)
				cb_getMedia_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMedia_Ljava_lang_Class_);
			return cb_getMedia_Ljava_lang_Class_;
		}

		static IntPtr n_GetMedia_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Class argument is wrapped as Java.Lang.Class without transfer before calling the
			// virtual overload.
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetMedia (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getMedia_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getMedia' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;?&gt;']]"
		[Register ("getMedia", "(Ljava/lang/Class;)Lcom/umeng/socialize/media/BaseMediaObject;", "GetGetMedia_Ljava_lang_Class_Handler")]
		public virtual unsafe global::Java.Lang.Object GetMedia (global::Java.Lang.Class p0)
		{
			// The descriptor names BaseMediaObject as the return type. GetMethodID matches the
			// full signature including the return type, so the string must stay exactly as
			// declared in Java.
			if (id_getMedia_Ljava_lang_Class_ == IntPtr.Zero)
				id_getMedia_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getMedia", "(Ljava/lang/Class;)Lcom/umeng/socialize/media/BaseMediaObject;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::Java.Lang.Object __ret;
				// The Java method returns BaseMediaObject, but the binding exposes the result as
				// Java.Lang.Object. Callers must cast it themselves.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getMedia_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMedia", "(Ljava/lang/Class;)Lcom/umeng/socialize/media/BaseMediaObject;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for getSharkStatisticsData, which takes a Context and returns a Map.
		/// </summary>
		static Delegate cb_getSharkStatisticsData_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetSharkStatisticsData_Landroid_content_Context_Handler ()
		{
			if (cb_getSharkStatisticsData_Landroid_content_Context_ == null)
				cb_getSharkStatisticsData_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSharkStatisticsData_Landroid_content_Context_);
			return cb_getSharkStatisticsData_Landroid_content_Context_;
		}

		static IntPtr n_GetSharkStatisticsData_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The dictionary from the managed override is converted into a Java Map reference with
			// string keys and Integer values.
			IntPtr __ret = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetSharkStatisticsData (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_getSharkStatisticsData_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='getSharkStatisticsData' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getSharkStatisticsData", "(Landroid/content/Context;)Ljava/util/Map;", "GetGetSharkStatisticsData_Landroid_content_Context_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> GetSharkStatisticsData (global::Android.Content.Context p0)
		{
			if (id_getSharkStatisticsData_Landroid_content_Context_ == IntPtr.Zero)
				id_getSharkStatisticsData_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getSharkStatisticsData", "(Landroid/content/Context;)Ljava/util/Map;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> __ret;
				// FromJniHandle wraps the returned Map and takes ownership of its local reference.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSharkStatisticsData_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSharkStatisticsData", "(Landroid/content/Context;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for incrementCc invoked from Java.
		/// </summary>
		static Delegate cb_incrementCc;
#pragma warning disable 0169
		static Delegate GetIncrementCcHandler ()
		{
			if (cb_incrementCc == null)
				cb_incrementCc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IncrementCc);
			return cb_incrementCc;
		}

		static void n_IncrementCc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IncrementCc ();
		}
#pragma warning restore 0169

		static IntPtr id_incrementCc;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='incrementCc' and count(parameter)=0]"
		[Register ("incrementCc", "()V", "GetIncrementCcHandler")]
		public virtual void IncrementCc ()
		{
			if (id_incrementCc == IntPtr.Zero)
				id_incrementCc = JNIEnv.GetMethodID (class_ref, "incrementCc", "()V");
			try {

				// incrementCc takes no arguments and returns nothing. Only the dispatch choice
				// varies between exact instances and subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_incrementCc);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "incrementCc", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for incrementSc invoked from Java.
		/// </summary>
		static Delegate cb_incrementSc;
#pragma warning disable 0169
		static Delegate GetIncrementScHandler ()
		{
			if (cb_incrementSc == null)
				cb_incrementSc = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_IncrementSc);
			return cb_incrementSc;
		}

		static void n_IncrementSc (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IncrementSc ();
		}
#pragma warning restore 0169

		static IntPtr id_incrementSc;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='incrementSc' and count(parameter)=0]"
		[Register ("incrementSc", "()V", "GetIncrementScHandler")]
		public virtual void IncrementSc ()
		{
			if (id_incrementSc == IntPtr.Zero)
				id_incrementSc = JNIEnv.GetMethodID (class_ref, "incrementSc", "()V");
			try {

				// Same no-argument dispatch as incrementCc, aimed at the Java method incrementSc.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_incrementSc);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "incrementSc", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate for putExtra, whose callback receives two string references.
		/// </summary>
		static Delegate cb_putExtra_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPutExtra_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_putExtra_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_putExtra_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PutExtra_Ljava_lang_String_Ljava_lang_String_);
			return cb_putExtra_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_PutExtra_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied with DoNotTransfer, leaving the caller's references
			// untouched, and then forwarded to the virtual PutExtra.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.PutExtra (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_putExtra_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='putExtra' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("putExtra", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutExtra_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void PutExtra (string p0, string p1)
		{
			if (id_putExtra_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_putExtra_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "putExtra", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Both Java strings are created up front. Both local references are deleted in finally
			// after putExtra returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_putExtra_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "putExtra", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for setAdapterSDKInfo. The AdapterSDK and AdapterSDKVersion properties have no
		/// bound setters, so this two-string method is the binding's route for writing adapter
		/// details.
		/// </summary>
		static Delegate cb_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_);
			return cb_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_SetAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies both incoming strings without taking ownership before calling the virtual
			// SetAdapterSDKInfo.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetAdapterSDKInfo (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setAdapterSDKInfo' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAdapterSDKInfo", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAdapterSDKInfo (string p0, string p1)
		{
			if (id_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAdapterSDKInfo", "(Ljava/lang/String;Ljava/lang/String;)V");
			// Two new Java strings are passed in signature order, and each is released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAdapterSDKInfo_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdapterSDKInfo", "(Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Static ID for setAppWebSite, the counterpart of the static GetAppWebSite.
		/// </summary>
		static IntPtr id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setAppWebSite' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAppWebSite", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;)V", "")]
		public static unsafe void SetAppWebSite (global::Com.Umeng.Socialize.Bean.ShareMedia p0, string p1)
		{
			if (id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "setAppWebSite", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;)V");
			// Only the string needs a new local reference. The SHARE_MEDIA value goes in first, as
			// its existing handle, to match the signature order.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate for setConfig. EntityConfig is read-only, so setting a configuration from
		/// either side goes through this method.
		/// </summary>
		static Delegate cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
#pragma warning disable 0169
		static Delegate GetSetConfig_Lcom_umeng_socialize_bean_SocializeConfig_Handler ()
		{
			if (cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ == null)
				cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfig_Lcom_umeng_socialize_bean_SocializeConfig_);
			return cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
		}

		static void n_SetConfig_Lcom_umeng_socialize_bean_SocializeConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming SocializeConfig without transfer and passes it to the virtual
			// SetConfig.
			global::Com.Umeng.Socialize.Bean.SocializeConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetConfig (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SocializeConfig']]"
		[Register ("setConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V", "GetSetConfig_Lcom_umeng_socialize_bean_SocializeConfig_Handler")]
		public virtual unsafe void SetConfig (global::Com.Umeng.Socialize.Bean.SocializeConfig p0)
		{
			if (id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ == IntPtr.Zero)
				id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ = JNIEnv.GetMethodID (class_ref, "setConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The config's existing Java handle is passed as the only argument to setConfig.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for setIlikey, which takes a LIKESTATUS. The LikeStatus property itself has no
		/// setter bound.
		/// </summary>
		static Delegate cb_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_;
#pragma warning disable 0169
		static Delegate GetSetIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_Handler ()
		{
			if (cb_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_ == null)
				cb_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_);
			return cb_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_;
		}

		static void n_SetIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Bean.SocializeEntity __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the LIKESTATUS argument without taking ownership and forwards it to the
			// virtual SetIlikey.
			global::Com.Umeng.Socialize.Bean.LIKESTATUS p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.LIKESTATUS> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetIlikey (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.bean']/class[@name='SocializeEntity']/method[@name='setIlikey' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.LIKESTATUS']]"
		[Register ("setIlikey", "(Lcom/umeng/socialize/bean/LIKESTATUS;)V", "GetSetIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_Handler")]
		public virtual unsafe void SetIlikey (global::Com.Umeng.Socialize.Bean.LIKESTATUS p0)
		{
			if (id_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_ == IntPtr.Zero)
				id_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_ = JNIEnv.GetMethodID (class_ref, "setIlikey", "(Lcom/umeng/socialize/bean/LIKESTATUS;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// A single JValue carries the LIKESTATUS handle to setIlikey. For subclasses, the
				// call is again nonvirtual on ThresholdClass.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setIlikey_Lcom_umeng_socialize_bean_LIKESTATUS_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIlikey", "(Lcom/umeng/socialize/bean/LIKESTATUS;)V"), __args);
			} finally {
			}
		}

	}
}
