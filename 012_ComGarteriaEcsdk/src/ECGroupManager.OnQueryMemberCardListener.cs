/*
 * Makes a Java listener, called with an ECError and an ECGroupMember when a member card query
 * finishes, usable from C#. The public interface mirrors the Java callback and inherits
 * IOnBaseListener; the internal invoker wraps a Java object that implements it. Calls from Java
 * enter through the static n_ methods, reached via delegates that the Handler methods create once
 * and cache. Calls from C# resolve a method ID lazily against the class reference held from
 * construction until Dispose, then call the Java method through JNI with a stack-allocated
 * argument array.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnQueryMemberCardListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnQueryMemberCardListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListenerInvoker")]
	public interface IECGroupManagerOnQueryMemberCardListener : ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnQueryMemberCardListener']/method[@name='onQueryMemberCardComplete' and count(parameter)=2 and parameter[1][@type='com.garteria.ecsdk.ECError'] and parameter[2][@type='com.garteria.ecsdk.im.ECGroupMember']]"
		[Register ("onQueryMemberCardComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroupMember;)V", "GetOnQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListenerInvoker, Garteria.Android")]
		void OnQueryMemberCardComplete (Com.Garteria.Ecsdk.ECError p0, Com.Garteria.Ecsdk.IM.ECGroupMember p1);

	}

	/// <summary>
	/// DoNotGenerateAcw keeps a Java-side callable wrapper from being produced; the type wraps Java
	/// listener objects that already exist and is registered under the interface's Java name.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnQueryMemberCardListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnQueryMemberCardListenerInvoker : global::Java.Lang.Object, IECGroupManagerOnQueryMemberCardListener {

		/// <summary>
		/// A one-time lookup of the listener's Java class, shared across instances and used by
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnQueryMemberCardListener");

		/// <summary>
		/// The wrapped object's concrete Java class, held as a global reference so it stays valid
		/// between calls; every method ID is resolved against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a handle; transfer controls whether ownership of the
		/// reference moves to that wrapper.
		/// </summary>
		public static IECGroupManagerOnQueryMemberCardListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECGroupManagerOnQueryMemberCardListener> (handle, transfer);
		}

		/// <summary>
		/// Checks the handle before the base constructor sees it; a non-listener object throws
		/// InvalidCastException and is never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnQueryMemberCardListener"));
			return handle;
		}

		/// <summary>
		/// Clears class_ref after deleting it, so a repeated Dispose does not delete the same
		/// global reference twice, then hands off to base.Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference from GetObjectClass is local to the current native frame, so it is
		/// copied to a global reference and the local one is freed at once.
		/// </summary>
		public IECGroupManagerOnQueryMemberCardListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Tells the base object which Java class and managed type this wrapper represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnQueryMemberCardListenerInvoker); }
		}

		/// <summary>
		/// A single delegate held statically, built once and kept reachable while native code may
		/// still call it.
		/// </summary>
		static Delegate cb_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name in the interface's Register attribute to bind
		/// onQueryMemberCardComplete; the first call creates the delegate around the n_ method, and
		/// later calls reuse it.
		/// </summary>
		static Delegate GetOnQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_Handler ()
		{
			if (cb_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ == null)
				cb_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_);
			return cb_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_;
		}

		/// <summary>
		/// Java-to-C# entry: four IntPtr values for the environment, the Java listener and the two
		/// argument handles.
		/// </summary>
		static void n_OnQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Finds the managed object for the Java listener without taking ownership, because the
			// Java caller still owns the reference.
			IECGroupManagerOnQueryMemberCardListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnQueryMemberCardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.IM.ECGroupMember p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroupMember> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Hands the wrapped error and group member to the managed implementation.
			__this.OnQueryMemberCardComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily filled per instance; IntPtr.Zero marks that the lookup has not happened yet.
		/// </summary>
		IntPtr id_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_;
		public unsafe void OnQueryMemberCardComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroupMember p1)
		{
			// The signature (ECError, ECGroupMember) returning void must match the Java
			// declaration exactly for the lookup to succeed.
			if (id_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ == IntPtr.Zero)
				id_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ = JNIEnv.GetMethodID (class_ref, "onQueryMemberCardComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroupMember;)V");
			// A two-entry stack array filled in signature order: error first, then member.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A virtual call through JNI on the wrapped handle, so the Java object's own
			// implementation runs.
			JNIEnv.CallVoidMethod  (Handle, id_onQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_, __args);
		}

		static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
#pragma warning disable 0169
		static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
		{
			if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
				cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
			return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
		}

		/// <summary>
		/// Entry for onComplete, with three IntPtr values for a single ECError argument; the cast
		/// calls the member through IOnBaseListener, where it is declared.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECGroupManagerOnQueryMemberCardListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnQueryMemberCardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate cached ID for onComplete, which has its own name and signature.
		/// </summary>
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			// One slot for the ECError argument; the call passes the wrapped object's existing
			// handle, so no reference needs deleting afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
