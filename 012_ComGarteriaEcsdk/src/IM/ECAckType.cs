/*
 * Gives C# access to the four constants of a Java enum and to its static valueOf and values
 * methods through JNI. Each member looks up its JNI field or method ID on first use, caches it in
 * a static field, and reuses it afterwards. Every lookup goes through class_ref, which resolves
 * the Java class once into java_class_handle. Java references come back as local references, and
 * managed wrappers take ownership of them.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Com.Garteria.Ecsdk.IM {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/im/ECAckType", DoNotGenerateAcw=true)]
	public sealed class ECAckType : global::Java.Lang.Enum {

		
		/// <summary>
		/// Zero until Agree is first read, then holds the cached field ID; the other constants
		/// follow the same pattern.
		/// </summary>
		static IntPtr AGREE_jfieldId;

		[Register ("AGREE")]
		public static global::Com.Garteria.Ecsdk.IM.ECAckType Agree {
			get {
				if (AGREE_jfieldId == IntPtr.Zero)
					AGREE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AGREE", "Lcom/garteria/ecsdk/im/ECAckType;");
				// Each read fetches the static field again, so repeated reads may return separate
				// wrapper instances for the same constant.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AGREE_jfieldId);
				// TransferLocalRef hands the local reference to the wrapper, so the getter does
				// not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr DONE_jfieldId;

		[Register ("DONE")]
		public static global::Com.Garteria.Ecsdk.IM.ECAckType Done {
			get {
				if (DONE_jfieldId == IntPtr.Zero)
					DONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DONE", "Lcom/garteria/ecsdk/im/ECAckType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DONE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr NONE_jfieldId;

		[Register ("NONE")]
		public static global::Com.Garteria.Ecsdk.IM.ECAckType None {
			get {
				if (NONE_jfieldId == IntPtr.Zero)
					NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/garteria/ecsdk/im/ECAckType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr REJECT_jfieldId;

		[Register ("REJECT")]
		public static global::Com.Garteria.Ecsdk.IM.ECAckType Reject {
			get {
				if (REJECT_jfieldId == IntPtr.Zero)
					REJECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REJECT", "Lcom/garteria/ecsdk/im/ECAckType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, REJECT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FindClass resolves the class on the first call and reuses java_class_handle on later
		/// calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/garteria/ecsdk/im/ECAckType", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides tell the Java.Lang.Object base which Java class and managed type
		/// this wrapper maps to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ECAckType); }
		}

		/// <summary>
		/// Called when GetObject wraps an existing Java reference; transfer says who owns that
		/// handle.
		/// </summary>
		internal ECAckType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static new IntPtr java_class_handle;

		static IntPtr id_valueOf_Ljava_lang_String_;
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/garteria/ecsdk/im/ECAckType;", "")]
		public static unsafe global::Com.Garteria.Ecsdk.IM.ECAckType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/garteria/ecsdk/im/ECAckType;");
			// The Java copy of p0 is a local reference, and the finally block deletes it even if
			// the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One JNI argument slot holds the string handle for valueOf.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		[Register ("values", "()[Lcom/garteria/ecsdk/im/ECAckType;", "")]
		public static unsafe global::Com.Garteria.Ecsdk.IM.ECAckType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/garteria/ecsdk/im/ECAckType;");
			try {
				// GetArray turns the returned Java array into a managed array of wrappers and
				// takes ownership of the array reference.
				return (global::Com.Garteria.Ecsdk.IM.ECAckType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Garteria.Ecsdk.IM.ECAckType));
			} finally {
			}
		}

	}
}
