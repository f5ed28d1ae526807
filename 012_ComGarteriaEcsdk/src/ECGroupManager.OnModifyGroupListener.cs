/*
 * Exposes a Java listener, which reports an ECError and the changed ECGroup when a group
 * modification finishes, as a C# interface, together with an internal invoker that lets C# code
 * call a Java object implementing it. The interface inherits IOnBaseListener, so the invoker also
 * bridges onComplete(ECError). Calls flow both ways. When Java calls a managed implementation, the
 * runtime fetches a delegate from the static Handler methods, and their n_ targets wrap the raw
 * JNI handles before forwarding to the interface method. When C# calls the invoker, it resolves
 * the Java method ID once against the class reference taken in the constructor, then calls through
 * JNI on the wrapped handle.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnModifyGroupListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnModifyGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListenerInvoker")]
	public interface IECGroupManagerOnModifyGroupListener : ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnModifyGroupListener']/method[@name='onModifyGroupComplete' and count(parameter)=2 and parameter[1][@type='com.garteria.ecsdk.ECError'] and parameter[2][@type='com.garteria.ecsdk.im.ECGroup']]"
		[Register ("onModifyGroupComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroup;)V", "GetOnModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListenerInvoker, Garteria.Android")]
		void OnModifyGroupComplete (Com.Garteria.Ecsdk.ECError p0, Com.Garteria.Ecsdk.IM.ECGroup p1);

	}

	/// <summary>
	/// Registered under the same Java name as the interface, and DoNotGenerateAcw keeps a Java-side
	/// callable wrapper from being produced, because this type only wraps Java objects that already
	/// exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnModifyGroupListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnModifyGroupListenerInvoker : global::Java.Lang.Object, IECGroupManagerOnModifyGroupListener {

		/// <summary>
		/// Resolved once when the type is first initialized and shared by every instance; Validate
		/// tests incoming handles against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnModifyGroupListener");

		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which can be a subclass of
		/// the listener; method IDs are looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static IECGroupManagerOnModifyGroupListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECGroupManagerOnModifyGroupListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle that is not an instance of the
		/// listener throws InvalidCastException before any wrapper exists; the message names the
		/// handle's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnModifyGroupListener"));
			return handle;
		}

		/// <summary>
		/// The field is zeroed after the delete, so a second Dispose skips DeleteGlobalRef instead
		/// of freeing the same reference twice; base.Dispose runs either way.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECGroupManagerOnModifyGroupListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame, so it is promoted to a global one that lasts across calls, and the local is
			// freed at once so it does not hold a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports this wrapper's Java class and managed type to the base Java.Lang.Object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnModifyGroupListenerInvoker); }
		}

		/// <summary>
		/// Kept in a static field so the delegate is built once and stays reachable for as long as
		/// native code may call it.
		/// </summary>
		static Delegate cb_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the interface method's Register attribute, so the runtime reaches it by that
		/// string. The first call wraps n_OnModifyGroupComplete with
		/// JNINativeWrapper.CreateDelegate, and later calls return the same instance.
		/// </summary>
		static Delegate GetOnModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_Handler ()
		{
			if (cb_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_ == null)
				cb_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_);
			return cb_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_;
		}

		/// <summary>
		/// Java-to-C# entry point that receives four IntPtr values: jnienv and native__this, then
		/// one handle per Java parameter, matching the Action cast above.
		/// </summary>
		static void n_OnModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer leaves the references owned by the Java caller, so the wrappers
			// neither take them over nor delete them.
			IECGroupManagerOnModifyGroupListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnModifyGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.IM.ECGroup p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroup> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnModifyGroupComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; IntPtr.Zero means the method has not been looked up yet.
		/// </summary>
		IntPtr id_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_;
		public unsafe void OnModifyGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroup p1)
		{
			// Looked up on class_ref using the JNI signature for (ECError, ECGroup) returning
			// void.
			if (id_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_ == IntPtr.Zero)
				id_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_ = JNIEnv.GetMethodID (class_ref, "onModifyGroupComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroup;)V");
			// Two slots on the stack, with p0 at index 0 and p1 at index 1 in signature order, so
			// nothing has to be freed afterwards.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// A virtual call on the wrapped object, so an override in its class is the one that
			// runs.
			JNIEnv.CallVoidMethod  (Handle, id_onModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_, __args);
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
		/// The same path as the group callback with three IntPtr values, because onComplete has one
		/// Java parameter; the cast reaches the member inherited from IOnBaseListener.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECGroupManagerOnModifyGroupListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnModifyGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
		{
			// Resolved separately from the group callback's ID because the name and signature
			// differ: one ECError, returning void.
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			// A single slot for the lone ECError argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
