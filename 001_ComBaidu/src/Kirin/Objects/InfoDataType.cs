/*
 * Mirrors a Java enum in C#. Each public static property returns the Java constant of the same
 * name, wrapped as an InfoDataType, and ValueOf and Values forward to the Java enum's own valueOf
 * and values methods. The managed side stores nothing but cached JNI IDs, so every property access
 * and call goes back through class_ref to the Java class. The class is sealed and its only
 * constructor is internal, so callers get instances from these members instead of constructing
 * them. Each JNI local reference made along the way is either handed to the returned wrapper or
 * deleted before returning.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace Com.Baidu.Kirin.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']"
	[global::Android.Runtime.Register ("com/baidu/kirin/objects/InfoDataType", DoNotGenerateAcw=true)]
	public sealed partial class InfoDataType : global::Java.Lang.Enum {
		/// <summary>
		/// One cached static field ID per constant, each zero until its own property is first used;
		/// reading one constant does not look up the others.
		/// </summary>
		static IntPtr CrashInfo_jfieldId;
		static IntPtr ErrorInfo_jfieldId;
		static IntPtr EventInfo_jfieldId;
		static IntPtr SessionInfo_jfieldId;
		static IntPtr UerEventInfo_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/field[@name='CrashInfo']"
		[Register ("CrashInfo")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType CrashInfo {
			get {
				if (CrashInfo_jfieldId == IntPtr.Zero)
					CrashInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CrashInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				// Enum constants are static fields, so they are read against the class reference
				// rather than an instance handle.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CrashInfo_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which returns the
				// wrapper for it, so no DeleteLocalRef follows.
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.InfoDataType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (CrashInfo_jfieldId == IntPtr.Zero)
					CrashInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CrashInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				// value becomes a temporary local reference that is stored in the static field and
				// then deleted. The field keeps its own reference, so deleting afterwards avoids
				// piling up local references, while deleting before SetStaticField would pass a
				// dead handle.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, CrashInfo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/field[@name='ErrorInfo']"
		[Register ("ErrorInfo")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType ErrorInfo {
			get {
				if (ErrorInfo_jfieldId == IntPtr.Zero)
					ErrorInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ErrorInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ErrorInfo_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.InfoDataType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ErrorInfo_jfieldId == IntPtr.Zero)
					ErrorInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ErrorInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ErrorInfo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/field[@name='EventInfo']"
		[Register ("EventInfo")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType EventInfo {
			get {
				if (EventInfo_jfieldId == IntPtr.Zero)
					EventInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EventInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, EventInfo_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.InfoDataType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (EventInfo_jfieldId == IntPtr.Zero)
					EventInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EventInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, EventInfo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/field[@name='SessionInfo']"
		[Register ("SessionInfo")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType SessionInfo {
			get {
				if (SessionInfo_jfieldId == IntPtr.Zero)
					SessionInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SessionInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SessionInfo_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.InfoDataType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (SessionInfo_jfieldId == IntPtr.Zero)
					SessionInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SessionInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, SessionInfo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/field[@name='UerEventInfo']"
		[Register ("UerEventInfo")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType UerEventInfo {
			// UerEventInfo is the exact Java field name, which GetStaticFieldID matches character
			// for character, so the string must keep this spelling.
			get {
				if (UerEventInfo_jfieldId == IntPtr.Zero)
					UerEventInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UerEventInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UerEventInfo_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.InfoDataType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UerEventInfo_jfieldId == IntPtr.Zero)
					UerEventInfo_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UerEventInfo", "Lcom/baidu/kirin/objects/InfoDataType;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UerEventInfo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Caches the Java class handle found by name; every static field and method lookup in this
		/// type starts from it.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/objects/InfoDataType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InfoDataType); }
		}

		/// <summary>
		/// Wraps an existing Java constant; being internal, it cannot be called from outside this
		/// assembly.
		/// </summary>
		internal InfoDataType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		static IntPtr id_values;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/baidu/kirin/objects/InfoDataType;", "")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/baidu/kirin/objects/InfoDataType;");

			// The Java method takes a Java string, so p0 is copied into a new local reference that
			// is deleted once the call has returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Java's enum valueOf matches a constant name exactly, so ValueOf("CrashInfo") yields
			// the same constant as the CrashInfo property, while an unknown name or one with
			// different casing makes the Java call throw.
			global::Com.Baidu.Kirin.Objects.InfoDataType __ret = global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.InfoDataType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='InfoDataType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/baidu/kirin/objects/InfoDataType;", "")]
		public static global::Com.Baidu.Kirin.Objects.InfoDataType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/baidu/kirin/objects/InfoDataType;");
			// GetArray turns the returned Java array into a C# array of wrappers and takes
			// ownership of the array's local reference; Java's values() lists the constants in
			// declaration order.
			return (global::Com.Baidu.Kirin.Objects.InfoDataType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Baidu.Kirin.Objects.InfoDataType));
		}

	}
}
