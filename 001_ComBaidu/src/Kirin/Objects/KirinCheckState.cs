/*
 * Mirrors a Java enum whose constants ALREADY_UP_TO_DATE, ERROR_CHECK_VERSION and
 * NEWER_VERSION_FOUND appear as static properties with C#-style names. Each get fetches the Java
 * static field and wraps it, and ValueOf and Values call straight into the Java enum. The only
 * managed state is the lazily filled JNI IDs and the class handle. The internal constructor is the
 * only way to build an instance, so C# code receives these objects from the members here rather
 * than creating them.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace Com.Baidu.Kirin.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='KirinCheckState']"
	[global::Android.Runtime.Register ("com/baidu/kirin/objects/KirinCheckState", DoNotGenerateAcw=true)]
	public sealed partial class KirinCheckState : global::Java.Lang.Enum {
		/// <summary>
		/// Zero means not yet resolved; the first get or set on the matching property fills it, and
		/// later accesses reuse it.
		/// </summary>
		static IntPtr ALREADY_UP_TO_DATE_jfieldId;
		static IntPtr ERROR_CHECK_VERSION_jfieldId;
		static IntPtr NEWER_VERSION_FOUND_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='KirinCheckState']/field[@name='ALREADY_UP_TO_DATE']"
		[Register ("ALREADY_UP_TO_DATE")]
		public static global::Com.Baidu.Kirin.Objects.KirinCheckState AlreadyUpToDate {
			get {
				// The lookup uses the Java name, which differs from the C# property name, together
				// with the enum's type signature; the C# property can be renamed freely, but
				// changing this string breaks the lookup.
				if (ALREADY_UP_TO_DATE_jfieldId == IntPtr.Zero)
					ALREADY_UP_TO_DATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_UP_TO_DATE", "Lcom/baidu/kirin/objects/KirinCheckState;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALREADY_UP_TO_DATE_jfieldId);
				// The wrapper takes over the local reference returned by GetStaticObjectField, so
				// that reference is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.KirinCheckState> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ALREADY_UP_TO_DATE_jfieldId == IntPtr.Zero)
					ALREADY_UP_TO_DATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALREADY_UP_TO_DATE", "Lcom/baidu/kirin/objects/KirinCheckState;");
				// Unlike the getter, the setter owns this temporary reference and deletes it after
				// SetStaticField has stored the value.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ALREADY_UP_TO_DATE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='KirinCheckState']/field[@name='ERROR_CHECK_VERSION']"
		[Register ("ERROR_CHECK_VERSION")]
		public static global::Com.Baidu.Kirin.Objects.KirinCheckState ErrorCheckVersion {
			get {
				if (ERROR_CHECK_VERSION_jfieldId == IntPtr.Zero)
					ERROR_CHECK_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CHECK_VERSION", "Lcom/baidu/kirin/objects/KirinCheckState;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ERROR_CHECK_VERSION_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.KirinCheckState> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ERROR_CHECK_VERSION_jfieldId == IntPtr.Zero)
					ERROR_CHECK_VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ERROR_CHECK_VERSION", "Lcom/baidu/kirin/objects/KirinCheckState;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ERROR_CHECK_VERSION_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='KirinCheckState']/field[@name='NEWER_VERSION_FOUND']"
		[Register ("NEWER_VERSION_FOUND")]
		public static global::Com.Baidu.Kirin.Objects.KirinCheckState NewerVersionFound {
			get {
				if (NEWER_VERSION_FOUND_jfieldId == IntPtr.Zero)
					NEWER_VERSION_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEWER_VERSION_FOUND", "Lcom/baidu/kirin/objects/KirinCheckState;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NEWER_VERSION_FOUND_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.KirinCheckState> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NEWER_VERSION_FOUND_jfieldId == IntPtr.Zero)
					NEWER_VERSION_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NEWER_VERSION_FOUND", "Lcom/baidu/kirin/objects/KirinCheckState;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NEWER_VERSION_FOUND_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns it on later calls, so
				// this property is cheap after the first call.
				return JNIEnv.FindClass ("com/baidu/kirin/objects/KirinCheckState", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Together with ThresholdClass, tells the Java.Lang.Object base which Java class and C#
		/// type this binding stands for.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (KirinCheckState); }
		}

		internal KirinCheckState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='KirinCheckState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/baidu/kirin/objects/KirinCheckState;", "")]
		public static global::Com.Baidu.Kirin.Objects.KirinCheckState ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/baidu/kirin/objects/KirinCheckState;");

			// p0 becomes a Java string for the call and is released after the result is wrapped.
			// For example, ValueOf("NEWER_VERSION_FOUND") returns the same constant as
			// NewerVersionFound, but "NewerVersionFound" makes Java's valueOf throw because only
			// the Java name matches.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Baidu.Kirin.Objects.KirinCheckState __ret = global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.KirinCheckState> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='KirinCheckState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/baidu/kirin/objects/KirinCheckState;", "")]
		public static global::Com.Baidu.Kirin.Objects.KirinCheckState[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/baidu/kirin/objects/KirinCheckState;");
			// The Java array's local reference goes to GetArray, which builds a new C# array and
			// converts each element to a KirinCheckState.
			return (global::Com.Baidu.Kirin.Objects.KirinCheckState[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Baidu.Kirin.Objects.KirinCheckState));
		}

	}
}
