/*
 * Exposes the Java enum com/baidu/kirin/objects/NetworkStatus to C#, with one static property per
 * constant (NotReachable, TwoG, ThreeG, Wifi) and the enum's valueOf and values methods. Each
 * member resolves the Java class through class_ref and looks up its field or method ID on first
 * use, caching it in a static IntPtr. It then reads, writes or calls through JNIEnv. References
 * coming back from Java are handed over with TransferLocalRef so the wrapper releases them. There
 * is no public constructor here; wrappers are made from existing Java handles through the internal
 * constructor.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Kirin.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='NetworkStatus']"
	[global::Android.Runtime.RegisterAttribute ("com/baidu/kirin/objects/NetworkStatus", DoNotGenerateAcw=true)]
	public sealed class NetworkStatus : global::Java.Lang.Enum {

		static IntPtr NotReachable_jfieldId;
		[global::Android.Runtime.Register ("NotReachable")]
		public static unsafe global::Com.Baidu.Kirin.Objects.NetworkStatus NotReachable {
			get {
				if (NotReachable_jfieldId == IntPtr.Zero)
					NotReachable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotReachable", "Lcom/baidu/kirin/objects/NetworkStatus;");
				// The static field holds the enum constant; GetObject wraps the returned local
				// reference and takes ownership of it.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NotReachable_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.NetworkStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (NotReachable_jfieldId == IntPtr.Zero)
					NotReachable_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NotReachable", "Lcom/baidu/kirin/objects/NetworkStatus;");
				// ToLocalJniHandle gives a local reference for the value, which is deleted after
				// the static field has been written.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, NotReachable_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// Passing java_class_handle by ref lets FindClass store the class handle, so later
		/// accesses reuse it instead of searching again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/objects/NetworkStatus", ref java_class_handle);
			}
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='NetworkStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/baidu/kirin/objects/NetworkStatus;", "")]
		public static unsafe global::Com.Baidu.Kirin.Objects.NetworkStatus ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/baidu/kirin/objects/NetworkStatus;");
			// The name is turned into a Java string for the call and its local reference is
			// deleted afterwards. For example, ValueOf("Wifi") yields the same constant as the
			// Wifi property, while a name matching no constant makes Java's valueOf throw.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Baidu.Kirin.Objects.NetworkStatus __ret = global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.NetworkStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='NetworkStatus']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/baidu/kirin/objects/NetworkStatus;", "")]
		public static unsafe global::Com.Baidu.Kirin.Objects.NetworkStatus[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/baidu/kirin/objects/NetworkStatus;");
			// values() returns a Java array in declaration order; GetArray copies it into a
			// managed NetworkStatus[] and frees the local array reference.
			return (global::Com.Baidu.Kirin.Objects.NetworkStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Baidu.Kirin.Objects.NetworkStatus));
		}

		static IntPtr ThreeG_jfieldId;
		[global::Android.Runtime.Register ("ThreeG")]
		public static unsafe global::Com.Baidu.Kirin.Objects.NetworkStatus ThreeG {
			get {
				if (ThreeG_jfieldId == IntPtr.Zero)
					ThreeG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ThreeG", "Lcom/baidu/kirin/objects/NetworkStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ThreeG_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.NetworkStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (ThreeG_jfieldId == IntPtr.Zero)
					ThreeG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ThreeG", "Lcom/baidu/kirin/objects/NetworkStatus;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, ThreeG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr TwoG_jfieldId;
		[global::Android.Runtime.Register ("TwoG")]
		public static unsafe global::Com.Baidu.Kirin.Objects.NetworkStatus TwoG {
			get {
				if (TwoG_jfieldId == IntPtr.Zero)
					TwoG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TwoG", "Lcom/baidu/kirin/objects/NetworkStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, TwoG_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.NetworkStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (TwoG_jfieldId == IntPtr.Zero)
					TwoG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TwoG", "Lcom/baidu/kirin/objects/NetworkStatus;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, TwoG_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr Wifi_jfieldId;
		[global::Android.Runtime.Register ("Wifi")]
		public static unsafe global::Com.Baidu.Kirin.Objects.NetworkStatus Wifi {
			get {
				if (Wifi_jfieldId == IntPtr.Zero)
					Wifi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Wifi", "Lcom/baidu/kirin/objects/NetworkStatus;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Wifi_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Baidu.Kirin.Objects.NetworkStatus> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (Wifi_jfieldId == IntPtr.Zero)
					Wifi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Wifi", "Lcom/baidu/kirin/objects/NetworkStatus;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, Wifi_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify the Java class and managed type that this
		/// wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NetworkStatus); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// it or only borrows it.
		/// </summary>
		internal NetworkStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
