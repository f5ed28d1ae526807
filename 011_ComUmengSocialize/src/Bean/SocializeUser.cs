/*
 * Exposes the Java class com/umeng/socialize/bean/SocializeUser to managed code as a wrapper whose
 * properties read and write three Java instance fields through JNI. Each accessor resolves its
 * field ID once against class_ref, caches it in a static, and then moves values across as local
 * references that are released before the accessor returns. An instance either wraps an existing
 * Java object or creates a new one through the parameterless Java constructor.
 */
using System;
using System.Collections;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean {

	[global::Android.Runtime.Register ("com/umeng/socialize/bean/SocializeUser", DoNotGenerateAcw=true)]
	public class SocializeUser : global::Java.Lang.Object {
		/// <summary>
		/// Field ID for mAccounts, zero until the first get or set resolves it; the check is
		/// unsynchronized but harmless, since every thread resolves the same ID.
		/// </summary>
		static IntPtr mAccounts_jfieldId;

		[global::Android.Runtime.Register ("mAccounts")]
		public IList MAccounts {
			get {
				if (mAccounts_jfieldId == IntPtr.Zero)
					mAccounts_jfieldId = JNIEnv.GetFieldID (class_ref, "mAccounts", "Ljava/util/List;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mAccounts_jfieldId);
				// TransferLocalRef hands the local reference to the returned wrapper, which
				// becomes responsible for releasing it, so the getter does not leave a reference
				// behind on each call.
				return JavaList.FromJniHandle (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mAccounts_jfieldId == IntPtr.Zero)
					mAccounts_jfieldId = JNIEnv.GetFieldID (class_ref, "mAccounts", "Ljava/util/List;");
				// The converted list is a local reference owned by this setter; the finally below
				// deletes it even if SetField throws, so repeated sets do not fill the JNI local
				// reference table.
				IntPtr native_value = JavaList.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mAccounts_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr mDefaultPlatform_jfieldId;

		[global::Android.Runtime.Register ("mDefaultPlatform")]
		public Com.Umeng.Socialize.Bean.ShareMedia MDefaultPlatform {
			get {
				if (mDefaultPlatform_jfieldId == IntPtr.Zero)
					mDefaultPlatform_jfieldId = JNIEnv.GetFieldID (class_ref, "mDefaultPlatform", "Lcom/umeng/socialize/bean/SHARE_MEDIA;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mDefaultPlatform_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.ShareMedia> (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mDefaultPlatform_jfieldId == IntPtr.Zero)
					mDefaultPlatform_jfieldId = JNIEnv.GetFieldID (class_ref, "mDefaultPlatform", "Lcom/umeng/socialize/bean/SHARE_MEDIA;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mDefaultPlatform_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr mLoginAccount_jfieldId;

		[global::Android.Runtime.Register ("mLoginAccount")]
		public Com.Umeng.Socialize.Bean.SnsAccount MLoginAccount {
			get {
				if (mLoginAccount_jfieldId == IntPtr.Zero)
					mLoginAccount_jfieldId = JNIEnv.GetFieldID (class_ref, "mLoginAccount", "Lcom/umeng/socialize/bean/SnsAccount;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mLoginAccount_jfieldId);
				return global::Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.SnsAccount> (__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (mLoginAccount_jfieldId == IntPtr.Zero)
					mLoginAccount_jfieldId = JNIEnv.GetFieldID (class_ref, "mLoginAccount", "Lcom/umeng/socialize/bean/SnsAccount;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mLoginAccount_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Looks up the Java class on first use and keeps it in java_class_handle, so later field
		/// and method lookups reuse the same class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/bean/SocializeUser", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SocializeUser); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference.
		/// </summary>
		protected SocializeUser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public SocializeUser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the class registered for
				// that subclass, so Java sees the subclass type rather than plain SocializeUser.
				if (GetType () != typeof (SocializeUser)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation happens in two steps: the handle is stored before the Java constructor
				// runs.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
				
		}

	}
}
