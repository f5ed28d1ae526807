/*
 * Lets C# code call four group-manager listener objects that live in Java, and lets Java call back
 * into C# implementations of the same interfaces. Each invoker class checks in its constructor
 * that the Java object implements the expected interface, then keeps a global reference to the
 * object's concrete class. Outgoing methods look up a JNI method ID on that class the first time
 * they run, pack the arguments into JValues and call the Java method. Static n_ methods go the
 * other way: they turn raw JNI handles back into managed objects and pass the call to the managed
 * implementation. Every class carries its own completion callback plus the shared
 * onComplete(ECError) callback, and the class reference must stay alive from construction until
 * Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnQueryOwnGroupsListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnQueryOwnGroupsListenerInvoker : Java.Lang.Object, IECGroupManagerOnQueryOwnGroupsListener {
		/// <summary>
		/// Global reference to the wrapped object's concrete runtime class, not to the listener
		/// interface, so method lookups resolve against the real implementation; it is set once in
		/// the constructor and must stay nonzero until Dispose, because every outgoing call looks
		/// up its method on it.
		/// </summary>
		nint class_ref;

		/// <summary>
		/// Resolved once, when the type is first used, and shared by every instance; Validate
		/// checks incoming handles against this interface class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener");

		/// <summary>
		/// Returns the managed peer for a Java handle, reusing one already registered for it;
		/// transfer states whether the caller's reference passes to that peer or stays with the
		/// caller.
		/// </summary>
		public static IECGroupManagerOnQueryOwnGroupsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject <IECGroupManagerOnQueryOwnGroupsListener> (handle, transfer);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Style", "IDE0060:RemoveUnusedParameters", Justification = "<Pending>")]
		static IntPtr Validate (IntPtr handle)
		{
			// This runs inside the base constructor call, before any peer exists, so a handle
			// whose Java object does not implement OnQueryOwnGroupsListener throws
			// InvalidCastException naming the object's actual Java class instead of yielding a
			// half-built wrapper.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnQueryOwnGroupsListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the global class reference, then zeroes the field so a second Dispose skips
			// the delete; the base class is disposed afterward and deals with the object reference
			// itself.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECGroupManagerOnQueryOwnGroupsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global reference for the peer's lifetime and the local
			// one is dropped at once to free its slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Exposes the cached concrete class and this invoker type to the base class as the Java
		/// and managed types this peer stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnQueryOwnGroupsListenerInvoker); }
		}

		/// <summary>
		/// Delegate built lazily and shared by all instances; it stays null until the handler
		/// getter first runs, after which that same delegate is returned each time.
		/// </summary>
		static Delegate cb_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_OnQueryOwnGroupsComplete in a delegate whose four IntPtr arguments are the JNI
		/// environment, the Java receiver and the two Java arguments.
		/// </summary>
		static Delegate GetOnQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler ()
		{
			if (cb_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ == null)
				cb_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_);
			return cb_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
		}

		static void n_OnQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Each handle is borrowed from the Java caller, hence DoNotTransfer: the receiver maps
			// to its managed listener, the error to an ECError peer and the java.util.List to a
			// JavaList of ECGroup, and the managed implementation then handles the call.
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Android.Runtime.JavaList<Com.Garteria.Ecsdk.IM.ECGroup>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnQueryOwnGroupsComplete (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID; zero means not yet looked up, and the first
		/// call fills it from class_ref using the exact Java signature, so later calls skip the
		/// lookup.
		/// </summary>
		IntPtr id_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
		public unsafe void OnQueryOwnGroupsComplete (Com.Garteria.Ecsdk.ECError p0, System.Collections.Generic.IList<Com.Garteria.Ecsdk.IM.ECGroup> p1)
		{
			if (id_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ == IntPtr.Zero)
				id_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onQueryOwnGroupsComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V");
			// The managed list becomes a local Java list reference that this method owns; the
			// DeleteLocalRef after the call frees it, otherwise each call would leave one more
			// entry in the local reference table.
			IntPtr native_p1 = global::Android.Runtime.JavaList<Com.Garteria.Ecsdk.IM.ECGroup>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			// p0 goes across as its existing object handle, so only the list argument needs a
			// reference of its own.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_, __args);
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

		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// onComplete belongs to the base listener interface, so the receiver is cast to
			// ECManager.IOnBaseListener before dispatch; a receiver that does not implement that
			// interface makes the cast throw InvalidCastException.
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			((Com.Garteria.Ecsdk.ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			// Calls the Java onComplete with a single ECError argument; unlike the list callback
			// it creates no local reference, so nothing needs freeing afterward.
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnQuitGroupListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnQuitGroupListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnQuitGroupListenerInvoker : Java.Lang.Object, IECGroupManagerOnQuitGroupListener {
		/// <summary>
		/// Follows the same lifetime rule as the other invokers: a global reference to the concrete
		/// class, taken in the constructor and released in Dispose.
		/// </summary>
		nint class_ref;

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnQuitGroupListener");

		public static IECGroupManagerOnQuitGroupListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject <IECGroupManagerOnQuitGroupListener> (handle, transfer);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Style", "IDE0060:RemoveUnusedParameters", Justification = "<Pending>")]
		static IntPtr Validate (IntPtr handle)
		{
			// Rejects any handle that is not an OnQuitGroupListener before the peer is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnQuitGroupListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECGroupManagerOnQuitGroupListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// class_ref has to be set here, before any callback runs, because both outgoing
			// methods resolve their method IDs from it.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnQuitGroupListenerInvoker); }
		}

		static Delegate cb_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler ()
		{
			// Built on the first request only; later requests get the cached delegate.
			if (cb_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == null)
				cb_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_);
			return cb_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		}

		static void n_OnQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string by JNIEnv.GetString, while the
			// reference itself stays with the Java caller.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnQuitGroupComplete (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		public unsafe void OnQuitGroupComplete (Com.Garteria.Ecsdk.ECError p0, string p1)
		{
			if (id_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == IntPtr.Zero)
				id_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onQuitGroupComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V");
			// NewString makes a local Java string from p1 that this method owns; it is released
			// right after CallVoidMethod returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_, __args);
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

		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The error handle is borrowed from the Java caller and wrapped without taking
			// ownership, and the call then goes through the base listener interface.
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			((Com.Garteria.Ecsdk.ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			// Looked up at most once per instance while the field is zero; the ID is reused for
			// every later onComplete call on this object.
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnSearchPublicGroupsListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnSearchPublicGroupsListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnSearchPublicGroupsListenerInvoker : Java.Lang.Object, IECGroupManagerOnSearchPublicGroupsListener {
		nint class_ref;

		/// <summary>
		/// Interface class that Validate uses to check handles for OnSearchPublicGroupsListener.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnSearchPublicGroupsListener");

		public static IECGroupManagerOnSearchPublicGroupsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject <IECGroupManagerOnSearchPublicGroupsListener> (handle, transfer);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Style", "IDE0060:RemoveUnusedParameters", Justification = "<Pending>")]
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnSearchPublicGroupsListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate throws before the base constructor runs, so a failed check never leaves a peer
		/// holding the handle or a global reference to delete.
		/// </summary>
		public IECGroupManagerOnSearchPublicGroupsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnSearchPublicGroupsListenerInvoker); }
		}

		static Delegate cb_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetOnSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler ()
		{
			// The cached delegate takes four IntPtr arguments: environment, receiver, error and
			// result list.
			if (cb_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ == null)
				cb_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_);
			return cb_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
		}

		static void n_OnSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Search results arrive as a java.util.List; FromJniHandle wraps it as a managed IList
			// of ECGroup, borrowing the handle rather than taking it.
			var p1 = global::Android.Runtime.JavaList<Com.Garteria.Ecsdk.IM.ECGroup>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSearchPublicGroupsComplete (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_;
		public unsafe void OnSearchPublicGroupsComplete (Com.Garteria.Ecsdk.ECError p0, System.Collections.Generic.IList<Com.Garteria.Ecsdk.IM.ECGroup> p1)
		{
			if (id_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ == IntPtr.Zero)
				id_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "onSearchPublicGroupsComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V");
			IntPtr native_p1 = global::Android.Runtime.JavaList<Com.Garteria.Ecsdk.IM.ECGroup>.ToLocalJniHandle (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_, __args);
			// Frees the local list reference created above once the Java method has returned.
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

		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same as in the other invokers: a borrowed error handle, then dispatch through
			// ECManager.IOnBaseListener.
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			((Com.Garteria.Ecsdk.ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			// Needs only one JValue slot, because onComplete takes just the error object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.garteria.ecsdk']/interface[@name='ECGroupManager.OnSetGroupMessageOptionListener']"
	[Register ("com/garteria/ecsdk/ECGroupManager$OnSetGroupMessageOptionListener", DoNotGenerateAcw=true)]
	internal class IECGroupManagerOnSetGroupMessageOptionListenerInvoker : Java.Lang.Object, IECGroupManagerOnSetGroupMessageOptionListener {
		/// <summary>
		/// Global reference to the concrete Java class behind this OnSetGroupMessageOptionListener,
		/// used for method lookups until Dispose clears it.
		/// </summary>
		nint class_ref;

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager$OnSetGroupMessageOptionListener");

		public static IECGroupManagerOnSetGroupMessageOptionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject <IECGroupManagerOnSetGroupMessageOptionListener> (handle, transfer);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Style", "IDE0060:RemoveUnusedParameters", Justification = "<Pending>")]
		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose object is not an OnSetGroupMessageOptionListener throws here, before
			// the base constructor stores it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager.OnSetGroupMessageOptionListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarding on zero keeps a repeated Dispose from deleting the same global reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IECGroupManagerOnSetGroupMessageOptionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is deleted right after the global one is created, so the
			// constructor leaves no local reference behind.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IECGroupManagerOnSetGroupMessageOptionListenerInvoker); }
		}

		static Delegate cb_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler ()
		{
			if (cb_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == null)
				cb_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_);
			return cb_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		}

		static void n_OnSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second argument arrives as a Java string and is copied to a managed string
			// before the managed listener is called.
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSetGroupMessageOptionComplete (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_;
		public unsafe void OnSetGroupMessageOptionComplete (Com.Garteria.Ecsdk.ECError p0, string p1)
		{
			if (id_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ == IntPtr.Zero)
				id_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSetGroupMessageOptionComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V");
			// p1 becomes a fresh local Java string owned by this method and is deleted after the
			// call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_, __args);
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

		static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The error handle is borrowed, not owned, and onComplete is reached through the base
			// listener interface.
			var p0 = global::Java.Lang.Object.GetObject<Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
			((Com.Garteria.Ecsdk.ECManager.IOnBaseListener) __this).OnComplete (p0);
		}
#pragma warning restore 0169

		IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
		public unsafe void OnComplete (Com.Garteria.Ecsdk.ECError p0)
		{
			// The first call resolves and stores the method ID; as long as class_ref is valid,
			// later calls reuse it.
			if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
				id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
		}

	}
}
