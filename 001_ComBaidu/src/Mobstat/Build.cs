/*
 * Wraps the Java class com/baidu/mobstat/Build with constructors only. The public constructor
 * creates a new Java instance through the no-argument constructor and caches its ID in id_ctor,
 * while the protected one wraps an existing handle. class_ref keeps the class handle that both the
 * constructor and ThresholdClass use.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Mobstat {
	[global::Android.Runtime.RegisterAttribute ("com/baidu/mobstat/Build", DoNotGenerateAcw=true)]
	public class Build : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/mobstat/Build", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Build); }
		}

		static IntPtr id_ctor;
		protected Build (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe Build ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses are created from their runtime type so the matching Java peer is built.
			if (GetType () != typeof (Build)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
	}
}
