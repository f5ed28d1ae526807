/*
 * Bridges a Java listener that reports an ECError and an ECGroupMember when a member card
 * modification finishes. A C# interface mirrors the callback, and an internal invoker wraps a Java
 * object that implements it. Because the interface extends IOnBaseListener, both
 * onModifyMemberCardComplete and onComplete are handled. Java-to-C# calls reach the static n_
 * methods through delegates cached by the Handler methods; C#-to-Java calls resolve and cache a
 * method ID against the per-instance class reference, then invoke it through JNI. The class
 * reference is taken in the constructor and released in Dispose.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnModifyMemberCardListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnModifyMemberCardListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListenerInvoker")]
	public interface IECGroupManagerOnModifyMemberCardListener : ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnModifyMemberCardListener']/method[@name='onModifyMemberCardComplete' and count(parameter)=2 and parameter[1][@type='com.garteria.ecsdk.ECError'] and parameter[2][@type='com.garteria.ecsdk.im.ECGroupMember']]"
		[Register ("onModifyMemberCardComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroupMember;)V", "GetOnModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListenerInvoker, Garteria.Android")]
		void OnModifyMemberCardComplete (Com.Garteria.Ecsdk.ECError p0, Com.Garteria.Ecsdk.IM.ECGroupMember p1);

	}

	/// <summary>
	/// DoNotGenerateAcw keeps a Java-side callable wrapper from being produced; this type only
	/// wraps existing Java listener objects under the interface's Java name.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnModifyMemberCardListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnModifyMemberCardListenerInvoker : global::Java.Lang.Object, IECGroupManagerOnModifyMemberCardListener {

		/// <summary>
		/// Static lookup of the listener class, done once per process and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnModifyMemberCardListener");

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, valid from construction
		/// until Dispose, and the class used for every method ID lookup below.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a handle; transfer decides whether ownership of the JNI
		/// reference passes to that wrapper.
		/// </summary>
		public static IECGroupManagerOnModifyMemberCardListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECGroupManagerOnModifyMemberCardListener> (handle, transfer);
		}

		/// <summary>
		/// Evaluated before the base constructor runs, so a handle of the wrong Java type fails
		/// with InvalidCastException and no half-built wrapper is left behind.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnModifyMemberCardListener"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference only if it is still set, then clears it, so repeated
		/// Dispose calls stay harmless before the base cleanup runs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a frame-local reference, so a global copy is kept for later calls
		/// and the local one is deleted immediately.
		/// </summary>
		public IECGroupManagerOnModifyMemberCardListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the base object this wrapper's Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnModifyMemberCardListenerInvoker); }
		}

		/// <summary>
		/// Static so a single delegate serves every instance and is not collected while Java can
		/// still call into it.
		/// </summary>
		static Delegate cb_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name written in the interface's Register attribute to bind
		/// onModifyMemberCardComplete. It creates the wrapped delegate on first use and reuses it
		/// afterwards.
		/// </summary>
		static Delegate GetOnModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_Handler ()
		{
			if (cb_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ == null)
				cb_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_);
			return cb_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_;
		}

		/// <summary>
		/// Receives the JNI environment, the Java listener and the two argument handles, four
		/// IntPtr in all, matching the cast to Action&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt;.
		/// </summary>
		static void n_OnModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Looks up the managed object behind the Java listener; DoNotTransfer because the Java
			// caller still owns these references.
			IECGroupManagerOnModifyMemberCardListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnModifyMemberCardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.IM.ECGroupMember p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroupMember> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the wrapped ECError and ECGroupMember to the managed implementation.
			__this.OnModifyMemberCardComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache; it stays IntPtr.Zero until the first outbound call.
		/// </summary>
		IntPtr id_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_;
		public unsafe void OnModifyMemberCardComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroupMember p1)
		{
			// The signature string must match the Java method exactly, here (ECError,
			// ECGroupMember) returning void, or the lookup fails.
			if (id_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ == IntPtr.Zero)
				id_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_ = JNIEnv.GetMethodID (class_ref, "onModifyMemberCardComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroupMember;)V");
			// Stack-allocated argument array of two, in the same order as the JNI signature: error
			// first, member second.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Calls the Java method on the wrapped handle; as a virtual call, it runs the
			// implementation in the object's concrete class.
			JNIEnv.CallVoidMethod  (Handle, id_onModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_, __args);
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
		/// Handles onComplete from Java with three IntPtr values, one argument handle; the cast
		/// invokes it as the member declared on IOnBaseListener.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECGroupManagerOnModifyMemberCardListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnModifyMemberCardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// A separate cached ID because onComplete has its own name and signature.
		/// </summary>
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			// A single JValue slot holds the ECError argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
