/*
 * Connects a Java listener that reports an ECError together with a java.util.List of ECGroupMember
 * when a group member query finishes. The C# interface presents that list as IList<ECGroupMember>,
 * so both directions convert between a Java list handle and a managed list. An internal invoker
 * wraps Java implementations: outbound calls resolve a cached method ID against the class
 * reference taken in the constructor and call through JNI, and inbound calls from Java arrive at
 * the static n_ methods through delegates the Handler methods build once. The inherited
 * onComplete(ECError) is bridged the same way.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnQueryGroupMembersListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListenerInvoker")]
	public interface IECGroupManagerOnQueryGroupMembersListener : ECManager.IOnBaseListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnQueryGroupMembersListener']/method[@name='onQueryGroupMembersComplete' and count(parameter)=2 and parameter[1][@type='com.garteria.ecsdk.ECError'] and parameter[2][@type='java.util.List']]"
		[Register ("onQueryGroupMembersComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V", "GetOnQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListenerInvoker, Garteria.Android")]
		void OnQueryGroupMembersComplete (Com.Garteria.Ecsdk.ECError p0, System.Collections.Generic.IList<Com.Garteria.Ecsdk.IM.ECGroupMember> p1);

	}

	/// <summary>
	/// Same Java name as the interface; DoNotGenerateAcw keeps a Java-side callable wrapper from
	/// being produced, since this type wraps existing Java listeners.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnQueryGroupMembersListenerInvoker : global::Java.Lang.Object, IECGroupManagerOnQueryGroupMembersListener {

		/// <summary>
		/// Resolved when the type is first initialized and shared by all instances, serving only as
		/// the target of the instance-of test in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener");

		/// <summary>
		/// Holds a global reference to the wrapped object's actual class for method ID lookups,
		/// from construction until Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IECGroupManagerOnQueryGroupMembersListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IECGroupManagerOnQueryGroupMembersListener> (handle, transfer);
		}

		/// <summary>
		/// Called as part of the base-constructor argument so a handle of the wrong Java type
		/// throws InvalidCastException, naming both classes, before the wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnQueryGroupMembersListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference once and zeroes it, so calling Dispose again skips the delete;
		/// base.Dispose always runs.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference from GetObjectClass would expire with the current native
		/// frame, so a global reference is kept and the local one is released right away.
		/// </summary>
		public IECGroupManagerOnQueryGroupMembersListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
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
			get { return typeof (IECGroupManagerOnQueryGroupMembersListenerInvoker); }
		}

		/// <summary>
		/// A static cache that builds the delegate once and keeps it alive while native code holds
		/// it.
		/// </summary>
		static Delegate cb_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Reached by the name given in the interface's Register attribute. On first use, it wraps
		/// n_OnQueryGroupMembersComplete with JNINativeWrapper.CreateDelegate; after that, it
		/// returns the cached delegate.
		/// </summary>
		static Delegate GetOnQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler ()
		{
			if (cb_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ == null)
				cb_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_);
			return cb_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-C# entry with four IntPtr parameters: environment, listener, error handle and
		/// list handle.
		/// </summary>
		static void n_OnQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer: the listener, error and list references stay owned by the Java
			// caller.
			IECGroupManagerOnQueryGroupMembersListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnQueryGroupMembersListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java list as an IList<ECGroupMember> through JavaList, so the managed
			// implementation reads the members through that wrapper.
			global::System.Collections.Generic.IList<Com.Garteria.Ecsdk.IM.ECGroupMember> p1 = global::Android.Runtime.JavaList<global::Com.Garteria.Ecsdk.IM.ECGroupMember>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnQueryGroupMembersComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; IntPtr.Zero until the first call from C#.
		/// </summary>
		IntPtr id_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
		public unsafe void OnQueryGroupMembersComplete (global::Com.Garteria.Ecsdk.ECError p0, global::System.Collections.Generic.IList<Com.Garteria.Ecsdk.IM.ECGroupMember> p1)
		{
			// The signature declares the raw java.util.List type, because the element type does
			// not appear in the JNI descriptor.
			if (id_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ == IntPtr.Zero)
				id_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onQueryGroupMembersComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V");
			// Converts the managed list into a Java list and returns a local reference that this
			// method now owns.
			IntPtr native_p1 = JavaList<global::Com.Garteria.Ecsdk.IM.ECGroupMember>.ToLocalJniHandle (p1);
			// Two slots in signature order: the error at index 0 and the native list handle at
			// index 1, not the managed p1.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_, __args);
			// Deletes the local list reference after the call returns, because this method created
			// it in ToLocalJniHandle; the Java side has finished with the argument by then.
			JNIEnv.DeleteLocalRef (native_p1);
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
		/// Bridges onComplete from Java with three IntPtr values, a single ECError handle; the cast
		/// dispatches through the member inherited from IOnBaseListener.
		/// </summary>
		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IECGroupManagerOnQueryGroupMembersListener __this = global::Java.Lang.Object.GetObject<IECGroupManagerOnQueryGroupMembersListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			((ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached separately from the query callback's ID because the name and signature differ.
		/// </summary>
		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
		{
			// Looked up on class_ref with a signature taking one ECError and returning void.
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			// A one-slot stack array for the ECError argument; no JNI reference is created here,
			// so nothing is deleted afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
