/*
 * Wraps a Java object of class com/baidu/kirin/objects/LatitudeAndLongitude through JNI and
 * exposes its two String fields as the C# properties Latitude and Longitude. class_ref resolves
 * the Java class and keeps its handle in java_class_handle, and the constructor, field lookups and
 * accessors all go through it. Each field ID is looked up on first access, stored in a static
 * IntPtr and reused afterwards.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Kirin.Objects {
	[global::Android.Runtime.RegisterAttribute ("com/baidu/kirin/objects/LatitudeAndLongitude", DoNotGenerateAcw=true)]
	public class LatitudeAndLongitude : global::Java.Lang.Object {

		static IntPtr latitude_jfieldId;

		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/objects/LatitudeAndLongitude", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LatitudeAndLongitude); }
		}

		static IntPtr id_ctor;
		protected LatitudeAndLongitude (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe LatitudeAndLongitude ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is built from its runtime type rather than the base constructor
			// ID, so that the Java peer matching the subclass is the one that gets created.
			if (GetType () != typeof (LatitudeAndLongitude)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is fetched once and cached; the new instance arrives as a local
			// reference that SetHandle takes ownership of.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr longitude_jfieldId;


		[global::Android.Runtime.Register ("latitude")]
		public unsafe string Latitude {
			get {
				if (latitude_jfieldId == IntPtr.Zero)
					latitude_jfieldId = JNIEnv.GetFieldID (class_ref, "latitude", "Ljava/lang/String;");
				// GetObjectField returns a local reference, which GetString converts and then
				// releases because of TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, latitude_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (latitude_jfieldId == IntPtr.Zero)
					latitude_jfieldId = JNIEnv.GetFieldID (class_ref, "latitude", "Ljava/lang/String;");
				// NewString makes a local reference that is deleted once SetField has stored the
				// value, since the field then refers to the string itself.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, latitude_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		[global::Android.Runtime.Register ("longitude")]
		public unsafe string Longitude {
			get {
				if (longitude_jfieldId == IntPtr.Zero)
					longitude_jfieldId = JNIEnv.GetFieldID (class_ref, "longitude", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, longitude_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (longitude_jfieldId == IntPtr.Zero)
					longitude_jfieldId = JNIEnv.GetFieldID (class_ref, "longitude", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, longitude_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
