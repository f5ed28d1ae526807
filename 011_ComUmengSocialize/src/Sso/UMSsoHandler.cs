/*
 * Exposes a Java handler class to C# by forwarding each member through JNI, so managed code can
 * read its fields, call its methods and subclass it. Field accessors look up a JNI field ID on
 * first use, cache it, and then read or write the Java object behind Handle. Object values cross
 * as local references that are either freed in a finally block or handed to a wrapper that owns
 * them. Method wrappers cache a method ID and choose virtual or non-virtual dispatch by comparing
 * the runtime type with ThresholdType. In the other direction, each static Get...Handler builds a
 * delegate that Java calls for a managed subclass, and the matching n_ method finds the managed
 * peer and calls the overridable member.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Umeng.Socialize.Sso {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']"
	[global::Android.Runtime.Register ("com/umeng/socialize/sso/UMSsoHandler", DoNotGenerateAcw=true)]
	public abstract class UMSsoHandler : global::Java.Lang.Object {
		// The following are fields from: com.umeng.socialize.sso.UMSsoHandler

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='APPKEY']"
		[Register ("APPKEY")]
		public const string Appkey = (string) "appKey";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='APPSECRET']"
		[Register ("APPSECRET")]
		public const string Appsecret = (string) "appSecret";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='AUDIO_URL']"
		[Register ("AUDIO_URL")]
		protected const string AudioUrl = (string) "audio_url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='DEFAULT_TARGET_URL']"
		[Register ("DEFAULT_TARGET_URL")]
		protected const string DefaultTargetUrl = (string) "http://www.sharekit.example/social";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='IMAGE_PATH_LOCAL']"
		[Register ("IMAGE_PATH_LOCAL")]
		protected const string ImagePathLocal = (string) "image_path_local";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='IMAGE_PATH_URL']"
		[Register ("IMAGE_PATH_URL")]
		protected const string ImagePathUrl = (string) "image_path_url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='IMAGE_TARGETURL']"
		[Register ("IMAGE_TARGETURL")]
		protected const string ImageTargeturl = (string) "image_target_url";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='SECRET_KEY']"
		[Register ("SECRET_KEY")]
		public const string SecretKey = (string) "secretKey";

		/// <summary>
		/// Cached JNI field ID for the Java boolean field. IntPtr.Zero means it has not been looked
		/// up yet. Field IDs stay valid while the class is loaded, so one lookup serves every
		/// instance.
		/// </summary>
		static IntPtr isShareAfterAuthorize_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='isShareAfterAuthorize']"
		[Register ("isShareAfterAuthorize")]
		protected bool IsShareAfterAuthorize {
			// Reads the raw Java field, not the isShareAfterAuthorize() method. A subclass
			// override of the ShareAfterAuthorize property therefore never changes the value
			// returned here.
			get {
				// The lookup happens only on first use. "Z" is the JNI signature for boolean, and
				// a signature that does not match the Java field makes the lookup fail.
				if (isShareAfterAuthorize_jfieldId == IntPtr.Zero)
					isShareAfterAuthorize_jfieldId = JNIEnv.GetFieldID (class_ref, "isShareAfterAuthorize", "Z");
				// A boolean travels by value, so no JNI reference is created or released, unlike
				// the object-typed fields below.
				return JNIEnv.GetBooleanField (Handle, isShareAfterAuthorize_jfieldId);
			}
			set {
				// The setter uses the same lazy lookup as the getter, so whichever accessor runs
				// first fills the shared cache.
				if (isShareAfterAuthorize_jfieldId == IntPtr.Zero)
					isShareAfterAuthorize_jfieldId = JNIEnv.GetFieldID (class_ref, "isShareAfterAuthorize", "Z");
				try {
					// Writes straight into the Java field. No Java method runs, so any logic in
					// setShareAfterAuthorize is bypassed.
					JNIEnv.SetField (Handle, isShareAfterAuthorize_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for the instance field of type android.content.Context.
		/// </summary>
		static IntPtr mContext_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mContext']"
		[Register ("mContext")]
		protected global::Android.Content.Context MContext {
			get {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// GetObjectField returns a fresh local reference, which is zero when the Java
				// field holds null.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mContext_jfieldId);
				// TransferLocalRef gives that local reference to GetObject, which then owns and
				// releases it. A zero reference yields null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mContext_jfieldId == IntPtr.Zero)
					mContext_jfieldId = JNIEnv.GetFieldID (class_ref, "mContext", "Landroid/content/Context;");
				// ToLocalJniHandle makes a local reference for the managed value, or IntPtr.Zero
				// for null, which stores null in the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mContext_jfieldId, native_value);
				} finally {
					// Deleting in finally frees the local reference even if SetField throws. The
					// Java field holds its own reference, so the stored object stays reachable
					// after the delete.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Public accessor for an instance field of type CustomPlatform. Its reference handling on
		/// get and set is the same as MContext.
		/// </summary>
		static IntPtr mCustomPlatform_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mCustomPlatform']"
		[Register ("mCustomPlatform")]
		public global::Com.Umeng.Socialize.Bean.CustomPlatform MCustomPlatform {
			get {
				if (mCustomPlatform_jfieldId == IntPtr.Zero)
					mCustomPlatform_jfieldId = JNIEnv.GetFieldID (class_ref, "mCustomPlatform", "Lcom/umeng/socialize/bean/CustomPlatform;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mCustomPlatform_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mCustomPlatform_jfieldId == IntPtr.Zero)
					mCustomPlatform_jfieldId = JNIEnv.GetFieldID (class_ref, "mCustomPlatform", "Lcom/umeng/socialize/bean/CustomPlatform;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mCustomPlatform_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached ID for a static field, looked up with GetStaticFieldID rather than GetFieldID.
		/// </summary>
		static IntPtr mEntity_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mEntity']"
		[Register ("mEntity")]
		public static global::Com.Umeng.Socialize.Bean.SocializeEntity MEntity {
			// Static access goes through class_ref instead of Handle. One value is shared by every
			// instance and can be read before any instance exists.
			get {
				if (mEntity_jfieldId == IntPtr.Zero)
					mEntity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mEntity", "Lcom/umeng/socialize/bean/SocializeEntity;");
				// The static read also returns a local reference, which is handed to the wrapper
				// with TransferLocalRef as in the instance accessors.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, mEntity_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mEntity_jfieldId == IntPtr.Zero)
					mEntity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mEntity", "Lcom/umeng/socialize/bean/SocializeEntity;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// An assignment here changes the value that every instance and any Java code
					// reading this static field will see.
					JNIEnv.SetStaticField (class_ref, mEntity_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for a java.util.Map field, which C# sees as a non-generic IDictionary.
		/// </summary>
		static IntPtr mExtraData_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mExtraData']"
		[Register ("mExtraData")]
		public global::System.Collections.IDictionary MExtraData {
			get {
				if (mExtraData_jfieldId == IntPtr.Zero)
					mExtraData_jfieldId = JNIEnv.GetFieldID (class_ref, "mExtraData", "Ljava/util/Map;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mExtraData_jfieldId);
				// JavaDictionary.FromJniHandle turns the local map reference into an IDictionary
				// and takes ownership of that reference.
				return JavaDictionary.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mExtraData_jfieldId == IntPtr.Zero)
					mExtraData_jfieldId = JNIEnv.GetFieldID (class_ref, "mExtraData", "Ljava/util/Map;");
				// JavaDictionary.ToLocalJniHandle turns the managed dictionary into a local
				// reference to a Java map. The reference is released in finally like the other
				// object setters.
				IntPtr native_value = JavaDictionary.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mExtraData_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for a java.lang.String instance field.
		/// </summary>
		static IntPtr mShareContent_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mShareContent']"
		[Register ("mShareContent")]
		public string MShareContent {
			get {
				if (mShareContent_jfieldId == IntPtr.Zero)
					mShareContent_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareContent", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mShareContent_jfieldId);
				// GetString converts the Java string to a C# string and, through TransferLocalRef,
				// releases the local reference. A null Java string gives null.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mShareContent_jfieldId == IntPtr.Zero)
					mShareContent_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareContent", "Ljava/lang/String;");
				// NewString creates a Java string as a local reference. A null C# string becomes
				// IntPtr.Zero, so the Java field is set to null.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mShareContent_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The JNI signature names the concrete Java class UMediaObject, while C# exposes the field
		/// as the IUMediaObject interface type.
		/// </summary>
		static IntPtr mShareMedia_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mShareMedia']"
		[Register ("mShareMedia")]
		public global::Com.Umeng.Socialize.Media.IUMediaObject MShareMedia {
			get {
				if (mShareMedia_jfieldId == IntPtr.Zero)
					mShareMedia_jfieldId = JNIEnv.GetFieldID (class_ref, "mShareMedia", "Lcom/umeng/socialize/media/UMediaObject;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mShareMedia_jfieldId);
				// GetObject resolves the reference to an IUMediaObject wrapper and releases the
				// local reference once it owns it.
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
		/// Protected accessor for a SocializeConfig field, with the same reference handling as
		/// MContext.
		/// </summary>
		static IntPtr mSocializeConfig_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mSocializeConfig']"
		[Register ("mSocializeConfig")]
		protected global::Com.Umeng.Socialize.Bean.SocializeConfig MSocializeConfig {
			get {
				if (mSocializeConfig_jfieldId == IntPtr.Zero)
					mSocializeConfig_jfieldId = JNIEnv.GetFieldID (class_ref, "mSocializeConfig", "Lcom/umeng/socialize/bean/SocializeConfig;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSocializeConfig_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeConfig> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mSocializeConfig_jfieldId == IntPtr.Zero)
					mSocializeConfig_jfieldId = JNIEnv.GetFieldID (class_ref, "mSocializeConfig", "Lcom/umeng/socialize/bean/SocializeConfig;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mSocializeConfig_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// MTargetUrl and MTitle are protected string fields. They use the same NewString and
		/// GetString conversions as MShareContent, including the null-to-zero mapping.
		/// </summary>
		static IntPtr mTargetUrl_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mTargetUrl']"
		[Register ("mTargetUrl")]
		protected string MTargetUrl {
			get {
				if (mTargetUrl_jfieldId == IntPtr.Zero)
					mTargetUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "mTargetUrl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mTargetUrl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mTargetUrl_jfieldId == IntPtr.Zero)
					mTargetUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "mTargetUrl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mTargetUrl_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for the second protected string field. It is cached on its own, independent of
		/// mTargetUrl.
		/// </summary>
		static IntPtr mTitle_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/field[@name='mTitle']"
		[Register ("mTitle")]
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
		/// Holds the JNI class reference that FindClass fills on first use. The new modifier hides
		/// the base field of the same name, so this type keeps its own class handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every field, constructor and method ID in this type is resolved against this class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// FindClass returns the stored handle once java_class_handle is set. Otherwise it
				// loads the class and stores the handle there for later calls.
				return JNIEnv.FindClass ("com/umeng/socialize/sso/UMSsoHandler", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the dispatch boundary. Method wrappers compare
		/// GetType() with ThresholdType and, when they differ, call the Java implementation on
		/// ThresholdClass non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UMSsoHandler); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object. transfer says whether
		/// the new wrapper takes ownership of javaReference.
		/// </summary>
		protected UMSsoHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for the Java constructor that takes a Context.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/constructor[@name='UMSsoHandler' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe UMSsoHandler (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper. Returning
			// here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JValue holds the Context argument. The same array goes to both creation
				// steps, so it must match the "(Landroid/content/Context;)V" signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// For a managed subclass, creation uses GetType(), so the Java object made is the
				// subclass's peer type. That peer routes Java calls of the abstract methods back
				// into C#.
				if (GetType () != typeof (UMSsoHandler)) {
					// StartCreateInstance allocates the Java object and SetHandle binds it to this
					// wrapper first. FinishCreateInstance then runs the Java constructor, so
					// callbacks made during construction can find this instance.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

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
		/// Cached method ID for the parameterless Java constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/constructor[@name='UMSsoHandler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public UMSsoHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the Context constructor: a Java object already attached is kept as it
			// is.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Subclass path with no arguments. The "()V" signature must match a parameterless
				// constructor on the peer type.
				if (GetType () != typeof (UMSsoHandler)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		/// <summary>
		/// Caches the delegate that Java calls for isClientInstalled. It is built once and reused
		/// by every instance.
		/// </summary>
		static Delegate cb_isClientInstalled;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method through the name in IsClientInstalled's Register attribute
		/// when it binds a managed subclass's Java methods. Renaming it without changing that
		/// attribute breaks the link.
		/// </summary>
		static Delegate GetIsClientInstalledHandler ()
		{
			if (cb_isClientInstalled == null)
				cb_isClientInstalled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsClientInstalled);
			return cb_isClientInstalled;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed object for native__this without taking
		/// ownership of the reference, then reads the abstract property so the subclass's
		/// implementation supplies the answer.
		/// </summary>
		static bool n_IsClientInstalled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsClientInstalled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so each concrete subclass must supply the boolean that Java's
		/// isClientInstalled() returns.
		/// </summary>
		public abstract bool IsClientInstalled {
			[Register ("isClientInstalled", "()Z", "GetIsClientInstalledHandler")] get;
		}

		static Delegate cb_getRequstCode;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate caching as for isClientInstalled, here for the int-returning
		/// getRequstCode().
		/// </summary>
		static Delegate GetGetRequstCodeHandler ()
		{
			if (cb_getRequstCode == null)
				cb_getRequstCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRequstCode);
			return cb_getRequstCode;
		}

		/// <summary>
		/// The int result goes back to Java by value, so no reference handling is needed.
		/// </summary>
		static int n_GetRequstCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RequstCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so Java's getRequstCode() is answered by the subclass's value through
		/// n_GetRequstCode.
		/// </summary>
		public abstract int RequstCode {
			[Register ("getRequstCode", "()I", "GetGetRequstCodeHandler")] get;
		}

		/// <summary>
		/// Delegate for the getter of the virtual ShareAfterAuthorize property. The setter has its
		/// own delegate below.
		/// </summary>
		static Delegate cb_isShareAfterAuthorize;
#pragma warning disable 0169
		static Delegate GetIsShareAfterAuthorizeHandler ()
		{
			if (cb_isShareAfterAuthorize == null)
				cb_isShareAfterAuthorize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShareAfterAuthorize);
			return cb_isShareAfterAuthorize;
		}

		/// <summary>
		/// Reads the C# property, so a subclass override of ShareAfterAuthorize is what Java
		/// observes.
		/// </summary>
		static bool n_IsShareAfterAuthorize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShareAfterAuthorize;
		}
#pragma warning restore 0169

		static Delegate cb_setShareAfterAuthorize_Z;
#pragma warning disable 0169
		static Delegate GetSetShareAfterAuthorize_ZHandler ()
		{
			if (cb_setShareAfterAuthorize_Z == null)
				cb_setShareAfterAuthorize_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShareAfterAuthorize_Z);
			return cb_setShareAfterAuthorize_Z;
		}

		/// <summary>
		/// Setter entry point from Java. The boolean arrives by value and is assigned through the
		/// C# property, so an override's setter runs.
		/// </summary>
		static void n_SetShareAfterAuthorize_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShareAfterAuthorize = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java getter and setter have different signatures, so each keeps its own cached
		/// method ID.
		/// </summary>
		static IntPtr id_isShareAfterAuthorize;
		static IntPtr id_setShareAfterAuthorize_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='isShareAfterAuthorize' and count(parameter)=0]"
		public virtual unsafe bool ShareAfterAuthorize {
			[Register ("isShareAfterAuthorize", "()Z", "GetIsShareAfterAuthorizeHandler")]
			get {
				// Only the virtual-branch ID is cached here. The non-virtual branch below looks up
				// its method ID on ThresholdClass each time.
				if (id_isShareAfterAuthorize == IntPtr.Zero)
					id_isShareAfterAuthorize = JNIEnv.GetMethodID (class_ref, "isShareAfterAuthorize", "()Z");
				try {
					// When the runtime type equals ThresholdType, a normal virtual Java call is
					// enough. Otherwise a managed subclass is calling base, which needs a
					// non-virtual call. A virtual call would reach the subclass's Java override,
					// come back into the C# override and recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isShareAfterAuthorize);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isShareAfterAuthorize", "()Z"));
				} finally {
				}
			}
			[Register ("setShareAfterAuthorize", "(Z)V", "GetSetShareAfterAuthorize_ZHandler")]
			set {
				if (id_setShareAfterAuthorize_Z == IntPtr.Zero)
					id_setShareAfterAuthorize_Z = JNIEnv.GetMethodID (class_ref, "setShareAfterAuthorize", "(Z)V");
				try {
					// The boolean is packed into one JValue to match the "(Z)V" signature.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					// Same dispatch choice as the getter: virtual only when GetType() equals
					// ThresholdType.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setShareAfterAuthorize_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setShareAfterAuthorize", "(Z)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of addToSocialSDK into a C# override.
		/// </summary>
		static Delegate cb_addToSocialSDK;
#pragma warning disable 0169
		static Delegate GetAddToSocialSDKHandler ()
		{
			if (cb_addToSocialSDK == null)
				cb_addToSocialSDK = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddToSocialSDK);
			return cb_addToSocialSDK;
		}

		/// <summary>
		/// Java calls land on the virtual AddToSocialSDK, so a C# override runs. Without one, the
		/// base version forwards the call to Java.
		/// </summary>
		static void n_AddToSocialSDK (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddToSocialSDK ();
		}
#pragma warning restore 0169

		static IntPtr id_addToSocialSDK;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='addToSocialSDK' and count(parameter)=0]"
		[Register ("addToSocialSDK", "()V", "GetAddToSocialSDKHandler")]
		public virtual void AddToSocialSDK ()
		{
			if (id_addToSocialSDK == IntPtr.Zero)
				id_addToSocialSDK = JNIEnv.GetMethodID (class_ref, "addToSocialSDK", "()V");
			try {

				// No arguments, so no JValue array is built. Dispatch follows the ThresholdType
				// rule.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addToSocialSDK);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addToSocialSDK", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for authorize, whose callback takes the environment, the object and two
		/// object references.
		/// </summary>
		static Delegate cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
#pragma warning disable 0169
		static Delegate GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler ()
		{
			if (cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == null)
				cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_);
			return cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
		}

		/// <summary>
		/// Wraps both arguments with DoNotTransfer because the references belong to the Java
		/// caller's frame, then calls the subclass's Authorize.
		/// </summary>
		static void n_Authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Authorize (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so a subclass must implement authorize. Java calls reach it through the
		/// handler named in this attribute.
		/// </summary>
		[Register ("authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V", "GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler")]
		public abstract void Authorize (global::Android.App.Activity p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p1);

		static Delegate cb_authorizeCallBack_IILandroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetAuthorizeCallBack_IILandroid_content_Intent_Handler ()
		{
			if (cb_authorizeCallBack_IILandroid_content_Intent_ == null)
				cb_authorizeCallBack_IILandroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, IntPtr>) n_AuthorizeCallBack_IILandroid_content_Intent_);
			return cb_authorizeCallBack_IILandroid_content_Intent_;
		}

		/// <summary>
		/// The two ints arrive by value. Only the Intent reference needs wrapping before
		/// AuthorizeCallBack runs.
		/// </summary>
		static void n_AuthorizeCallBack_IILandroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.AuthorizeCallBack (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract. The subclass receives p0, p1 and p2 exactly as Java passed them.
		/// </summary>
		[Register ("authorizeCallBack", "(IILandroid/content/Intent;)V", "GetAuthorizeCallBack_IILandroid_content_Intent_Handler")]
		public abstract void AuthorizeCallBack (int p0, int p1, global::Android.Content.Intent p2);

		/// <summary>
		/// Build's Register attribute names no handler, and the C# method is not virtual. Java
		/// calls of build therefore never enter managed code, and C# subclasses cannot override it.
		/// </summary>
		static IntPtr id_build;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/umeng/socialize/bean/CustomPlatform;", "")]
		public global::Com.Umeng.Socialize.Bean.CustomPlatform Build ()
		{
			if (id_build == IntPtr.Zero)
				id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/umeng/socialize/bean/CustomPlatform;");
			try {
				// Always a virtual Java call, with no ThresholdType check. The returned local
				// reference is owned by the CustomPlatform wrapper, and a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createNewPlatform;
#pragma warning disable 0169
		static Delegate GetCreateNewPlatformHandler ()
		{
			if (cb_createNewPlatform == null)
				cb_createNewPlatform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateNewPlatform);
			return cb_createNewPlatform;
		}

		/// <summary>
		/// Calls the abstract factory and converts its result into a new local reference that Java
		/// receives as the return value. A null result becomes IntPtr.Zero, which is null in Java.
		/// </summary>
		static IntPtr n_CreateNewPlatform (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateNewPlatform ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected abstract factory that each subclass must implement to supply a CustomPlatform.
		/// </summary>
		[Register ("createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;", "GetCreateNewPlatformHandler")]
		protected abstract global::Com.Umeng.Socialize.Bean.CustomPlatform CreateNewPlatform ();

		/// <summary>
		/// Delegate cache for deleteAuthorization, which takes three object arguments.
		/// </summary>
		static Delegate cb_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
		static Delegate GetDeleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			if (cb_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// Each of the three references is wrapped without taking ownership. The virtual method
		/// then runs, so a C# override can handle the call.
		/// </summary>
		static void n_DeleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.SocializeEntity p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DeleteAuthorization (p0, p1, p2);
		}
#pragma warning restore 0169

		static IntPtr id_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='deleteAuthorization' and count(parameter)=3 and parameter[1][@type='com.umeng.socialize.bean.SocializeEntity'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
		[Register ("deleteAuthorization", "(Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetDeleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler")]
		public virtual unsafe void DeleteAuthorization (global::Com.Umeng.Socialize.Bean.SocializeEntity p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
		{
			// The method ID is looked up with the full three-parameter signature. The $ in the
			// listener type is the JNI form of a nested Java class.
			if (id_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "deleteAuthorization", "(Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			try {
				// Three JValues in parameter order. Each JValue uses the argument's existing
				// handle, so no new local references need freeing afterwards.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// The non-virtual branch repeats the method lookup on ThresholdClass on every
				// call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deleteAuthorization_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deleteAuthorization", "(Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
#pragma warning disable 0169
		static Delegate GetGetUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler ()
		{
			if (cb_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == null)
				cb_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_);
			return cb_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
		}

		/// <summary>
		/// Wraps the data listener reference without ownership and passes it to the virtual
		/// GetUserInfo.
		/// </summary>
		static void n_GetUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetUserInfo (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='getUserInfo' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMDataListener']]"
		[Register ("getUserInfo", "(Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V", "GetGetUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler")]
		public virtual unsafe void GetUserInfo (global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p0)
		{
			if (id_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == IntPtr.Zero)
				id_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNIEnv.GetMethodID (class_ref, "getUserInfo", "(Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V");
			try {
				// The single listener argument goes into one JValue. Dispatch follows the
				// ThresholdType rule.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_getUserInfo_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserInfo", "(Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for handleOnClick. Because HandleOnClick is protected abstract, only Java
		/// calls and subclasses reach it.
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
		/// Wraps the platform, entity and listener references without ownership before calling the
		/// subclass's implementation.
		/// </summary>
		static void n_HandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.CustomPlatform p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Bean.SocializeEntity p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.HandleOnClick (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected abstract, so the subclass decides what handleOnClick does with its three
		/// arguments.
		/// </summary>
		[Register ("handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetHandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler")]
		protected abstract void HandleOnClick (global::Com.Umeng.Socialize.Bean.CustomPlatform p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2);

		/// <summary>
		/// ParseImage, ParseMusic and ParseVideo share one shape. Each is a protected virtual
		/// method taking one UMediaObject, with its own delegate and method ID.
		/// </summary>
		static Delegate cb_parseImage_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetParseImage_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_parseImage_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_parseImage_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseImage_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_parseImage_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Wraps the media argument as IUMediaObject and calls the virtual method. A subclass
		/// override therefore replaces the Java behaviour for calls coming from Java.
		/// </summary>
		static void n_ParseImage_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseImage (p0);
		}
#pragma warning restore 0169

		static IntPtr id_parseImage_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='parseImage' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("parseImage", "(Lcom/umeng/socialize/media/UMediaObject;)V", "GetParseImage_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected virtual unsafe void ParseImage (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_parseImage_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_parseImage_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "parseImage", "(Lcom/umeng/socialize/media/UMediaObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Virtual Java call for the threshold type. Otherwise a non-virtual call to the
				// Java parseImage, so a C# base call does not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_parseImage_Lcom_umeng_socialize_media_UMediaObject_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseImage", "(Lcom/umeng/socialize/media/UMediaObject;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_parseMusic_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetParseMusic_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_parseMusic_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_parseMusic_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseMusic_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_parseMusic_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Same callback shape as parseImage, for parseMusic.
		/// </summary>
		static void n_ParseMusic_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseMusic (p0);
		}
#pragma warning restore 0169

		static IntPtr id_parseMusic_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='parseMusic' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("parseMusic", "(Lcom/umeng/socialize/media/UMediaObject;)V", "GetParseMusic_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected virtual unsafe void ParseMusic (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_parseMusic_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_parseMusic_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "parseMusic", "(Lcom/umeng/socialize/media/UMediaObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as ParseImage. Only the method name differs in the lookup.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_parseMusic_Lcom_umeng_socialize_media_UMediaObject_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseMusic", "(Lcom/umeng/socialize/media/UMediaObject;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_parseVideo_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
		static Delegate GetParseVideo_Lcom_umeng_socialize_media_UMediaObject_Handler ()
		{
			if (cb_parseVideo_Lcom_umeng_socialize_media_UMediaObject_ == null)
				cb_parseVideo_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseVideo_Lcom_umeng_socialize_media_UMediaObject_);
			return cb_parseVideo_Lcom_umeng_socialize_media_UMediaObject_;
		}

		/// <summary>
		/// Same callback shape as parseImage, for parseVideo.
		/// </summary>
		static void n_ParseVideo_Lcom_umeng_socialize_media_UMediaObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseVideo (p0);
		}
#pragma warning restore 0169

		static IntPtr id_parseVideo_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='parseVideo' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("parseVideo", "(Lcom/umeng/socialize/media/UMediaObject;)V", "GetParseVideo_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected virtual unsafe void ParseVideo (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_parseVideo_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_parseVideo_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "parseVideo", "(Lcom/umeng/socialize/media/UMediaObject;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch rule as ParseImage, using the parseVideo method ID.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_parseVideo_Lcom_umeng_socialize_media_UMediaObject_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseVideo", "(Lcom/umeng/socialize/media/UMediaObject;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for sendReport, whose single boolean arrives by value.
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
		/// Passes the boolean straight to the subclass's SendReport.
		/// </summary>
		static void n_SendReport_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendReport (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected abstract, so subclasses must implement sendReport.
		/// </summary>
		[Register ("sendReport", "(Z)V", "GetSendReport_ZHandler")]
		protected abstract void SendReport (bool p0);

		static Delegate cb_setTargetUrl_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTargetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setTargetUrl_Ljava_lang_String_ == null)
				cb_setTargetUrl_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTargetUrl_Ljava_lang_String_);
			return cb_setTargetUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string with DoNotTransfer, leaving the caller's reference alone, then
		/// calls the virtual SetTargetUrl.
		/// </summary>
		static void n_SetTargetUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTargetUrl (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setTargetUrl_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='setTargetUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setTargetUrl", "(Ljava/lang/String;)V", "GetSetTargetUrl_Ljava_lang_String_Handler")]
		public virtual unsafe void SetTargetUrl (string p0)
		{
			if (id_setTargetUrl_Ljava_lang_String_ == IntPtr.Zero)
				id_setTargetUrl_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTargetUrl", "(Ljava/lang/String;)V");
			// NewString makes a local reference for the string, or IntPtr.Zero for null. It is
			// created before try so the finally block can always delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setTargetUrl_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetUrl", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the string reference whichever dispatch branch ran and whether or not the
				// call threw.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_shareTo;
#pragma warning disable 0169
		static Delegate GetShareToHandler ()
		{
			if (cb_shareTo == null)
				cb_shareTo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShareTo);
			return cb_shareTo;
		}

		/// <summary>
		/// Returns the boolean from the subclass's ShareTo to Java by value.
		/// </summary>
		static bool n_ShareTo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Umeng.Socialize.Sso.UMSsoHandler __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Sso.UMSsoHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShareTo ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Abstract, so a subclass must implement shareTo and return a boolean to Java.
		/// </summary>
		[Register ("shareTo", "()Z", "GetShareToHandler")]
		public abstract bool ShareTo ();

	}
}
