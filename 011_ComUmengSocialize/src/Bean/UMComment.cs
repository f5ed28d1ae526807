/*
 * Wraps the Java class com/umeng/socialize/bean/UMComment, a subclass of BaseMsg, and gives
 * managed code read and write access to six of its Java fields and to its static parseJson
 * factory. Every accessor lazily resolves a JNI field ID from class_ref, caches it, and then reads
 * or writes the field on Handle. Object and string values cross as local references that are freed
 * within the same call, while the primitive mDt field moves as a plain long. Instances come from
 * the parameterless Java constructor, from wrapping an existing handle, or from ParseJson.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean {

	[global::Android.Runtime.Register ("com/umeng/socialize/bean/UMComment", DoNotGenerateAcw=true)]
	public class UMComment : global::Com.Umeng.Socialize.Bean.BaseMsg, global::Android.OS.IParcelable {
		/// <summary>
		/// Reads the Java long field mDt (signature "J") directly as a 64-bit value, so unlike the
		/// reference fields there is no local reference to create or delete.
		/// </summary>
		[global::Android.Runtime.Register ("mDt")]
		public long MDt {
			get {
				if (mDt_jfieldId == IntPtr.Zero)
					mDt_jfieldId = JNIEnv.GetFieldID (class_ref, "mDt", "J");
				return JNIEnv.GetLongField (Handle, mDt_jfieldId);
			}
			set {
				if (mDt_jfieldId == IntPtr.Zero)
					mDt_jfieldId = JNIEnv.GetFieldID (class_ref, "mDt", "J");
				try {
				JNIEnv.SetField (Handle, mDt_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Cached field ID for mDt; declaring it after its property changes nothing, because static
		/// fields are zero before any accessor runs.
		/// </summary>
		static IntPtr mDt_jfieldId;

		[global::Android.Runtime.Register ("mGender")]
		public global::Com.Umeng.Socialize.Bean.Gender MGender {
			get {
				if (mGender_jfieldId == IntPtr.Zero)
					mGender_jfieldId = JNIEnv.GetFieldID (class_ref, "mGender", "Lcom/umeng/socialize/bean/Gender;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mGender_jfieldId);
				// GetObject wraps the returned Gender reference and, through TransferLocalRef,
				// takes ownership of it.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.Gender> (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mGender_jfieldId == IntPtr.Zero)
					mGender_jfieldId = JNIEnv.GetFieldID (class_ref, "mGender", "Lcom/umeng/socialize/bean/Gender;");
				// The Gender value crosses as a local reference to its Java object, and the
				// finally releases it whether or not SetField succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mGender_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mGender_jfieldId;

		[global::Android.Runtime.Register ("mSignature")]
		public string MSignature {
			get {
				if (mSignature_jfieldId == IntPtr.Zero)
					mSignature_jfieldId = JNIEnv.GetFieldID (class_ref, "mSignature", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mSignature_jfieldId);
				// Copies the Java string into a managed string and frees the local reference in
				// the same step.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mSignature_jfieldId == IntPtr.Zero)
					mSignature_jfieldId = JNIEnv.GetFieldID (class_ref, "mSignature", "Ljava/lang/String;");
				// NewString creates a fresh Java string on each set; deleting the local reference
				// afterwards drops only this call's reference, because the field now holds the
				// string itself.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mSignature_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mSignature_jfieldId;

		[global::Android.Runtime.Register ("mUid")]
		public string MUid {
			get {
				if (mUid_jfieldId == IntPtr.Zero)
					mUid_jfieldId = JNIEnv.GetFieldID (class_ref, "mUid", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mUid_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mUid_jfieldId == IntPtr.Zero)
					mUid_jfieldId = JNIEnv.GetFieldID (class_ref, "mUid", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mUid_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mUid_jfieldId;

		[global::Android.Runtime.Register ("mUname")]
		public string MUname {
			get {
				if (mUname_jfieldId == IntPtr.Zero)
					mUname_jfieldId = JNIEnv.GetFieldID (class_ref, "mUname", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mUname_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mUname_jfieldId == IntPtr.Zero)
					mUname_jfieldId = JNIEnv.GetFieldID (class_ref, "mUname", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mUname_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mUname_jfieldId;

		[global::Android.Runtime.Register ("mUserIcon")]
		public string MUserIcon {
			get {
				if (mUserIcon_jfieldId == IntPtr.Zero)
					mUserIcon_jfieldId = JNIEnv.GetFieldID (class_ref, "mUserIcon", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mUserIcon_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mUserIcon_jfieldId == IntPtr.Zero)
					mUserIcon_jfieldId = JNIEnv.GetFieldID (class_ref, "mUserIcon", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, mUserIcon_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr mUserIcon_jfieldId;

		/// <summary>
		/// Cached class reference for UMComment, separate from the one SocializeUser keeps, and
		/// filled by FindClass on first access.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/bean/UMComment", ref java_class_handle);
			}
		}

		/// <summary>
		/// Report UMComment's Java class and managed type to the base wrapper, so it can tell this
		/// binding apart from managed subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UMComment); }
		}

		protected UMComment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public UMComment ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass is instantiated through its own registered Java class; only an exact
				// UMComment uses the cached <init>()V ID below.
				if (GetType () != typeof (UMComment)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Method ID for the static parseJson, resolved on the first ParseJson call and reused
		/// afterwards.
		/// </summary>
		static IntPtr id_parseJson_Lorg_json_JSONObject_;
		[global::Android.Runtime.Register ("parseJson", "(Lorg/json/JSONObject;)Lcom/umeng/socialize/bean/UMComment;", "")]
		public static unsafe global::Com.Umeng.Socialize.Bean.UMComment ParseJson (global::Org.Json.JSONObject p0)
		{
			if (id_parseJson_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_parseJson_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "parseJson", "(Lorg/json/JSONObject;)Lcom/umeng/socialize/bean/UMComment;");
			try {
				// A single JValue on the stack carries p0's Java handle as the one argument the
				// (Lorg/json/JSONObject;) signature expects; the stackalloc is why the method is
				// unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The Java method does the parsing, and its returned local reference is wrapped as
				// a UMComment that takes ownership of it.
				global::Com.Umeng.Socialize.Bean.UMComment __ret = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.UMComment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_parseJson_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

	}
}
