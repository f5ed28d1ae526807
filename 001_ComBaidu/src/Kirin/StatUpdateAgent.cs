/*
 * Binds the Java class com/baidu/kirin/StatUpdateAgent, whose static methods checkUpdate,
 * postUserChoice and setTestMode are called through JNI. Each static method caches its method ID
 * on first call and packs its arguments into a stack-allocated JValue array in the order of the
 * Java parameters. It then calls CallStaticVoidMethod on class_ref. A public constructor creates a
 * new Java instance, and the protected one wraps an existing handle.
 */
using System;
using Android.Runtime;
using Android.Content;

namespace Com.Baidu.Kirin {
	[global::Android.Runtime.RegisterAttribute ("com/baidu/kirin/StatUpdateAgent", DoNotGenerateAcw=true)]
	public class StatUpdateAgent : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/StatUpdateAgent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StatUpdateAgent); }
		}

		static IntPtr id_ctor;
		protected StatUpdateAgent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe StatUpdateAgent ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance already exists for this object, so none is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass is created from its own runtime type so that its Java peer is
			// built, rather than the base class.
			if (GetType () != typeof (StatUpdateAgent)) {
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

		static IntPtr id_checkUpdate_Landroid_content_Context_ZLcom_baidu_kirin_CheckUpdateListener_;
		[global::Android.Runtime.Register ("checkUpdate", "(Landroid/content/Context;ZLcom/baidu/kirin/CheckUpdateListener;)V", "")]
		public static unsafe void CheckUpdate (global::Android.Content.Context p0, bool p1, global::Com.Baidu.Kirin.ICheckUpdateListener p2)
		{
			// The ID is looked up once for the signature Context, boolean, CheckUpdateListener
			// returning void.
			if (id_checkUpdate_Landroid_content_Context_ZLcom_baidu_kirin_CheckUpdateListener_ == IntPtr.Zero)
				id_checkUpdate_Landroid_content_Context_ZLcom_baidu_kirin_CheckUpdateListener_ = JNIEnv.GetStaticMethodID (class_ref, "checkUpdate", "(Landroid/content/Context;ZLcom/baidu/kirin/CheckUpdateListener;)V");
			// The three JValues must follow the Java parameter order (Context, boolean, listener)
			// or the call no longer matches the signature; the array exists only for this call.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_checkUpdate_Landroid_content_Context_ZLcom_baidu_kirin_CheckUpdateListener_, __args);
		}

		static IntPtr id_postUserChoice_Landroid_content_Context_ILcom_baidu_kirin_PostChoiceListener_;
		[global::Android.Runtime.Register ("postUserChoice", "(Landroid/content/Context;ILcom/baidu/kirin/PostChoiceListener;)V", "")]
		public static unsafe void PostUserChoice (global::Android.Content.Context p0, int p1, global::Com.Baidu.Kirin.IPostChoiceListener p2)
		{
			if (id_postUserChoice_Landroid_content_Context_ILcom_baidu_kirin_PostChoiceListener_ == IntPtr.Zero)
				id_postUserChoice_Landroid_content_Context_ILcom_baidu_kirin_PostChoiceListener_ = JNIEnv.GetStaticMethodID (class_ref, "postUserChoice", "(Landroid/content/Context;ILcom/baidu/kirin/PostChoiceListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_postUserChoice_Landroid_content_Context_ILcom_baidu_kirin_PostChoiceListener_, __args);
		}

		static IntPtr id_setTestMode;
		[global::Android.Runtime.Register ("setTestMode", "()V", "")]
		public static unsafe void SetTestMode ()
		{
			if (id_setTestMode == IntPtr.Zero)
				id_setTestMode = JNIEnv.GetStaticMethodID (class_ref, "setTestMode", "()V");
			// setTestMode takes no arguments, so only the class and the method ID are passed.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setTestMode);
		}

	}
}
