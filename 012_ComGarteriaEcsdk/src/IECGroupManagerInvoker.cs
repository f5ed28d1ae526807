/*
 * Wraps a Java object that implements ECGroupManager so managed code can call it through
 * IECGroupManager, and routes calls coming from Java back into a managed implementation. In the
 * managed-to-Java direction, each public method looks up the JNI method ID on the instance's
 * runtime class and caches it. It then turns strings and arrays into JNI local references, packs
 * every argument into a stack-allocated JValue array in signature order, calls the void Java
 * method and releases the temporary references. In the Java-to-managed direction, each static n_
 * method turns raw JNI handles back into managed values without taking ownership and forwards them
 * to the interface method of the same name; the matching Get...Handler method builds and caches a
 * delegate for it. The constructor must validate the handle and take a global reference to its
 * class before any call, because every method ID lookup reads class_ref, and Dispose releases that
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Garteria.Ecsdk {
	/// <summary>
	/// Ties this wrapper to the Java type named in the attribute, so the runtime can use it when a
	/// Java reference needs an IECGroupManager view. DoNotGenerateAcw=true means no Java-side peer
	/// class exists for it, so every instance wraps an object the Java side created.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager", DoNotGenerateAcw=true)]
	internal class IECGroupManagerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.IECGroupManager {

		/// <summary>
		/// Hides the inherited GetObject so callers get the interface type directly. transfer says
		/// whether the caller's reference to handle is handed over to the wrapper or stays with the
		/// caller. The work is done by Java.Lang.Object.GetObject, which may return an already
		/// registered managed peer instead of a new invoker.
		/// </summary>
		public static new global::Com.Garteria.Ecsdk.IECGroupManager GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base-call argument, so the type check happens before the
		/// base class adopts the handle. A handle whose Java object is not an instance of the class
		/// in java_class_ref is rejected here, instead of failing later at some method call.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The message names both the object's actual Java class and the expected one; for
			// example, a handle to a java.lang.String would be reported as 'java.lang.String' next
			// to the ECGroupManager class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECGroupManager"));
			// On success the handle passes through unchanged, so the ownership given by transfer
			// is still applied by the base constructor.
			return handle;
		}

		/// <summary>
		/// Releases this instance's global class reference first, then lets the base class release
		/// the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check lets Dispose run more than once: the first call deletes the reference
			// and zeroes the field, and later calls skip the delete instead of freeing an already
			// released reference.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroed on both paths, so the field never keeps a global reference that has already
			// been deleted.
			class_ref = IntPtr.Zero;
			// Runs whether disposing is true or false, just as the class_ref release above does;
			// the base class handles the wrapped object's own reference.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, one per instance. Every
		/// GetMethodID call below resolves against it, so method IDs come from the object's actual
		/// class and not from the static java_class_ref. It is valid from the end of construction
		/// until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Order matters here: Validate checks the handle, the base constructor stores it as
		/// Handle, and only after that can the body ask for its class.
		/// </summary>
		public IECGroupManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid in the current JNI
			// frame and cannot be kept in a field.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets class_ref survive across calls and threads
			// until Dispose deletes it.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is freed at once, because the global one now keeps the class
			// alive; without this line each construction would hold on to one local-reference
			// slot.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives Java.Lang.Object this instance's own class reference. The base class reads
		/// ThresholdClass together with ThresholdType when it dispatches calls to the Java object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// Names this invoker as the managed type at the dispatch boundary, paired with the class
		/// reference returned by ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get {
				return typeof (IECGroupManagerInvoker);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to ackInviteJoinGroupRequest. It is static, so one
		/// delegate serves every instance and stays referenced for as long as the type is loaded.
		/// </summary>
		static Delegate cb_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_;
		/// <summary>
		/// Returns the cached delegate and builds it on the first request, so later requests get
		/// the same object.
		/// </summary>
		static Delegate GetAckInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the matching n_ method for calls that arrive
			// from Java. The Action has six IntPtr parameters: the JNI environment, the Java this,
			// and one for each of the four Java arguments.
			if (cb_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_ == null)
				cb_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AckInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_);
			return cb_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_;
		}

		/// <summary>
		/// Entry point when Java calls ackInviteJoinGroupRequest on an object whose managed side
		/// implements IECGroupManager. Each raw handle is turned into its managed form in argument
		/// order, then a single forwarding call is made.
		/// </summary>
		static void n_AckInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			// DoNotTransfer is used throughout because these handles are local references owned by
			// the calling Java frame, and the managed wrappers must not delete them.
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string's characters become a managed string, so the string arguments need
			// no cleanup in this method.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ECAckType arrives as a Java object handle and is wrapped as the managed ECAckType
			// type rather than turned into a primitive.
			global::Com.Garteria.Ecsdk.IM.ECAckType p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener p3 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Forwards to the managed implementation. Nothing is returned, which matches the V
			// return type in the Java signature.
			__this.AckInviteJoinGroupRequest (p0, p1, p2, p3);
		}

		/// <summary>
		/// Per-instance cache of the JNI method ID, where IntPtr.Zero means it has not been looked
		/// up yet. Because it is an instance field, each new wrapper does the lookup once on its
		/// first call.
		/// </summary>
		IntPtr id_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_;
		/// <summary>
		/// Calls the Java ackInviteJoinGroupRequest on the wrapped object. Both strings are turned
		/// into Java strings, and the ECAckType and listener are passed as their existing Java
		/// handles.
		/// </summary>
		public unsafe void AckInviteJoinGroupRequest (string p0, global::Com.Garteria.Ecsdk.IM.ECAckType p1, string p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnAckInviteJoinGroupRequestListener p3)
		{
			// The signature string must match the Java method exactly in parameter types and
			// order, or GetMethodID fails. The $ marks the listener as a type nested inside
			// ECGroupManager.
			if (id_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_ == IntPtr.Zero)
				id_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_ = JNIEnv.GetMethodID (class_ref, "ackInviteJoinGroupRequest", "(Ljava/lang/String;Lcom/garteria/ecsdk/im/ECAckType;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnAckInviteJoinGroupRequestListener;)V");
			// Each NewString result is a local reference that this method owns and frees after the
			// call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Four slots, one per Java parameter: slot 0 holds the string for p0, slot 1 the
			// handle of p1, slot 2 the string for p2 and slot 3 the listener, in signature order.
			// The array lives on the stack and goes away when the method returns.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			// Only the order and types in __args tie this call to the signature string; nothing
			// checks that they agree until the JVM receives the call.
			JNIEnv.CallVoidMethod  (Handle, id_ackInviteJoinGroupRequest_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnAckInviteJoinGroupRequestListener_, __args);
			// Both string references are released once the Java method returns, which frees their
			// local-reference slots in the current frame.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate cache for Java calls to ackJoinGroupRequest. It is kept apart from the one
		/// above because the argument order differs: two strings first, then ECAckType, then the
		/// listener.
		/// </summary>
		static Delegate cb_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_;
		/// <summary>
		/// Lazy getter for that delegate, using the same create-once pattern as the other
		/// Get...Handler methods.
		/// </summary>
		static Delegate GetAckJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_Handler ()
		{
			// The Action has six IntPtr parameters: the environment, the Java this, and four
			// arguments that are all object references, so none arrives as a primitive.
			if (cb_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_ == null)
				cb_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_AckJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_);
			return cb_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_;
		}

		/// <summary>
		/// Receives the Java call and rebuilds p0 and p1 as managed strings, p2 as an ECAckType
		/// wrapper and p3 as a listener wrapper before forwarding.
		/// </summary>
		static void n_AckJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IM.ECAckType p2 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECAckType> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener p3 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The managed implementation gets the arguments in the same order the Java caller
			// passed them.
			__this.AckJoinGroupRequest (p0, p1, p2, p3);
		}

		/// <summary>
		/// Method ID for ackJoinGroupRequest on this instance's class, filled in by the first call.
		/// </summary>
		IntPtr id_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_;
		/// <summary>
		/// Managed-to-Java counterpart: two Java strings are created for the call, and the
		/// ECAckType and listener objects are passed by handle.
		/// </summary>
		public unsafe void AckJoinGroupRequest (string p0, string p1, global::Com.Garteria.Ecsdk.IM.ECAckType p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnAckJoinGroupRequestListener p3)
		{
			// This signature differs from ackInviteJoinGroupRequest's: String, String, ECAckType,
			// listener. Swapping the two would resolve no method.
			if (id_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_ == IntPtr.Zero)
				id_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_ = JNIEnv.GetMethodID (class_ref, "ackJoinGroupRequest", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/im/ECAckType;Lcom/garteria/ecsdk/ECGroupManager$OnAckJoinGroupRequestListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// With p0 and p1 both strings, slots 0 and 1 hold new local references, while slots 2
			// and 3 hold the existing handles of p2 and p3, which this method does not free.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_ackJoinGroupRequest_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ECAckType_Lcom_garteria_ecsdk_ECGroupManager_OnAckJoinGroupRequestListener_, __args);
			// Only the two references created in this method are deleted; the handles of p2 and p3
			// belong to their managed wrappers.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for createGroup callbacks. The Action takes four IntPtrs: environment,
		/// Java this, the ECGroup and the listener.
		/// </summary>
		static Delegate cb_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_;
		static Delegate GetCreateGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_Handler ()
		{
			if (cb_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_ == null)
				cb_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_);
			return cb_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_;
		}

		/// <summary>
		/// There are no strings here, so both arguments come back as managed wrappers of Java
		/// objects.
		/// </summary>
		static void n_CreateGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IM.ECGroup p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnCreateGroupListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnCreateGroupListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CreateGroup (p0, p1);
		}

		IntPtr id_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_;
		/// <summary>
		/// Both arguments are already Java-backed objects, so this method needs no conversion
		/// before the call and no cleanup after it.
		/// </summary>
		public unsafe void CreateGroup (global::Com.Garteria.Ecsdk.IM.ECGroup p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnCreateGroupListener p1)
		{
			if (id_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_ == IntPtr.Zero)
				id_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_ = JNIEnv.GetMethodID (class_ref, "createGroup", "(Lcom/garteria/ecsdk/im/ECGroup;Lcom/garteria/ecsdk/ECGroupManager$OnCreateGroupListener;)V");
			// Two slots: slot 0 holds the ECGroup handle and slot 1 the listener handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Nothing is released afterwards, because this method created no local references.
			JNIEnv.CallVoidMethod  (Handle, id_createGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnCreateGroupListener_, __args);
		}

		/// <summary>
		/// Delegate cache for deleteGroup calls arriving from Java.
		/// </summary>
		static Delegate cb_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_;
		static Delegate GetDeleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_Handler ()
		{
			if (cb_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_ == null)
				cb_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_);
			return cb_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_;
		}

		/// <summary>
		/// Turns the single string and the listener back into managed values, then forwards them.
		/// </summary>
		static void n_DeleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DeleteGroup (p0, p1);
		}

		IntPtr id_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_;
		/// <summary>
		/// One string is turned into a Java string for the call, and the listener goes across by
		/// handle.
		/// </summary>
		public unsafe void DeleteGroup (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupListener p1)
		{
			if (id_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_ == IntPtr.Zero)
				id_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_ = JNIEnv.GetMethodID (class_ref, "deleteGroup", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnDeleteGroupListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Two slots: the new string reference first, then the listener, matching the
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_deleteGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupListener_, __args);
			// Frees the single string reference created at the start of the method.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for deleteGroupMember. Its listener type is OnDeleteGroupMembersListener
		/// with a plural name, and the signature strings must spell it that way.
		/// </summary>
		static Delegate cb_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_;
		static Delegate GetDeleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_Handler ()
		{
			if (cb_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_ == null)
				cb_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_);
			return cb_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_;
		}

		/// <summary>
		/// Three Java arguments, two strings and the listener, so the callback delegate has five
		/// IntPtr parameters in all.
		/// </summary>
		static void n_DeleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupMembersListener p2 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupMembersListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.DeleteGroupMember (p0, p1, p2);
		}

		IntPtr id_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_;
		/// <summary>
		/// Creates two Java strings, calls deleteGroupMember, then frees both of them.
		/// </summary>
		public unsafe void DeleteGroupMember (string p0, string p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnDeleteGroupMembersListener p2)
		{
			if (id_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_ == IntPtr.Zero)
				id_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_ = JNIEnv.GetMethodID (class_ref, "deleteGroupMember", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnDeleteGroupMembersListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Slots 0 and 1 hold the converted strings for p0 and p1, and slot 2 holds the
			// listener.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_deleteGroupMember_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnDeleteGroupMembersListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for forbidMemberSpeakStatus, which carries an ESpeakStatus object in
		/// third position.
		/// </summary>
		static Delegate cb_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_;
		static Delegate GetForbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_Handler ()
		{
			if (cb_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_ == null)
				cb_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ForbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_);
			return cb_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_;
		}

		/// <summary>
		/// Two strings, an ESpeakStatus and a listener arrive as handles; the Action therefore has
		/// six IntPtr parameters.
		/// </summary>
		static void n_ForbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// ESpeakStatus arrives as a Java object handle and is wrapped, not read into a managed
			// primitive value.
			global::Com.Garteria.Ecsdk.IM.ESpeakStatus p2 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ESpeakStatus> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnForbidMemberSpeakStatusListener p3 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnForbidMemberSpeakStatusListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.ForbidMemberSpeakStatus (p0, p1, p2, p3);
		}

		IntPtr id_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_;
		/// <summary>
		/// Sends two strings, the ESpeakStatus object and the listener to the Java
		/// forbidMemberSpeakStatus method.
		/// </summary>
		public unsafe void ForbidMemberSpeakStatus (string p0, string p1, global::Com.Garteria.Ecsdk.IM.ESpeakStatus p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnForbidMemberSpeakStatusListener p3)
		{
			if (id_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_ == IntPtr.Zero)
				id_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_ = JNIEnv.GetMethodID (class_ref, "forbidMemberSpeakStatus", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/im/ESpeakStatus;Lcom/garteria/ecsdk/ECGroupManager$OnForbidMemberSpeakStatusListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Four slots in signature order: string, string, ESpeakStatus handle, listener handle.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_forbidMemberSpeakStatus_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_im_ESpeakStatus_Lcom_garteria_ecsdk_ECGroupManager_OnForbidMemberSpeakStatusListener_, __args);
			// The two string references are freed in the order they were created; the object
			// handles in slots 2 and 3 are left alone.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for getGroupDetail calls coming from Java.
		/// </summary>
		static Delegate cb_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_;
		static Delegate GetGetGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_Handler ()
		{
			if (cb_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_ == null)
				cb_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_);
			return cb_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_;
		}

		/// <summary>
		/// Rebuilds the string and the OnGetGroupDetailListener wrapper and hands both to the
		/// implementation.
		/// </summary>
		static void n_GetGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnGetGroupDetailListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnGetGroupDetailListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.GetGroupDetail (p0, p1);
		}

		IntPtr id_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_;
		/// <summary>
		/// Turns the one string into a Java string and calls getGroupDetail with it and the
		/// listener.
		/// </summary>
		public unsafe void GetGroupDetail (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnGetGroupDetailListener p1)
		{
			if (id_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_ == IntPtr.Zero)
				id_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_ = JNIEnv.GetMethodID (class_ref, "getGroupDetail", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnGetGroupDetailListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Two slots: the string reference, then the listener handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_getGroupDetail_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnGetGroupDetailListener_, __args);
			// Releases the string reference once getGroupDetail has returned.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for inviteJoinGroup, the only method here with a String[] parameter,
		/// which changes how its arguments are handled in both directions.
		/// </summary>
		static Delegate cb_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_;
		static Delegate GetInviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_Handler ()
		{
			if (cb_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_ == null)
				cb_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_InviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_);
			return cb_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_;
		}

		/// <summary>
		/// Rebuilds the strings, turns the Java String[] into a managed string[], passes the int
		/// through as it is, wraps the listener and forwards.
		/// </summary>
		static void n_InviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, IntPtr native_p4)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// GetArray fills a new managed array from the Java array, so changes the
			// implementation makes to p2 do not reach Java by themselves.
			string[] p2 = (string[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (string));
			global::Com.Garteria.Ecsdk.IECGroupManagerOnInviteJoinGroupListener p4 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnInviteJoinGroupListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			__this.InviteJoinGroup (p0, p1, p2, p3, p4);
			// Writes the managed array's elements back into the Java array after the call, so
			// changes made by the implementation are seen by the Java caller. This is skipped when
			// p2 is null.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}

		IntPtr id_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_;
		/// <summary>
		/// Calls Java inviteJoinGroup after turning both strings into Java strings and copying p2
		/// into a new Java String[]. The int goes across directly.
		/// </summary>
		public unsafe void InviteJoinGroup (string p0, string p1, string[] p2, int p3, global::Com.Garteria.Ecsdk.IECGroupManagerOnInviteJoinGroupListener p4)
		{
			if (id_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_ == IntPtr.Zero)
				id_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_ = JNIEnv.GetMethodID (class_ref, "inviteJoinGroup", "(Ljava/lang/String;Ljava/lang/String;[Ljava/lang/String;ILcom/garteria/ecsdk/ECGroupManager$OnInviteJoinGroupListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// NewArray fills a new Java String[] from the managed strings; a three-element p2
			// gives a Java array of three elements.
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (Handle, id_inviteJoinGroup_Ljava_lang_String_Ljava_lang_String_arrayLjava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnInviteJoinGroupListener_, __args);
			// The two string references are freed first; the array reference is kept until its
			// contents have been read back below.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			// Copies Java's array back into p2 so that changes the Java method made are seen by
			// the managed caller, then frees the array reference. Both steps are skipped when p2
			// is null.
			if (p2 != null) {
				// CopyArray must run before DeleteLocalRef, because it reads through native_p2.
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for joinGroup, whose Java form takes two strings and a listener.
		/// </summary>
		static Delegate cb_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_;
		static Delegate GetJoinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_Handler ()
		{
			if (cb_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_ == null)
				cb_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_JoinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_);
			return cb_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_;
		}

		/// <summary>
		/// Rebuilds both strings and the OnJoinGroupListener wrapper, then calls the managed
		/// JoinGroup.
		/// </summary>
		static void n_JoinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnJoinGroupListener p2 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnJoinGroupListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.JoinGroup (p0, p1, p2);
		}

		IntPtr id_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_;
		/// <summary>
		/// Creates Java strings for p0 and p1, calls joinGroup with them and the listener, then
		/// frees both strings.
		/// </summary>
		public unsafe void JoinGroup (string p0, string p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnJoinGroupListener p2)
		{
			if (id_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_ == IntPtr.Zero)
				id_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_ = JNIEnv.GetMethodID (class_ref, "joinGroup", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnJoinGroupListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Three slots: slot 0 holds the string for p0, slot 1 the string for p1, slot 2 the
			// listener.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_joinGroup_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnJoinGroupListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for modifyGroup, which takes an ECGroup and a listener.
		/// </summary>
		static Delegate cb_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_;
		static Delegate GetModifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_Handler ()
		{
			if (cb_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_ == null)
				cb_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ModifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_);
			return cb_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_;
		}

		/// <summary>
		/// Both arguments are object handles, so each becomes a managed wrapper with no string
		/// conversion.
		/// </summary>
		static void n_ModifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IM.ECGroup p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroup> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ModifyGroup (p0, p1);
		}

		IntPtr id_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_;
		/// <summary>
		/// Passes the ECGroup and listener handles straight to Java modifyGroup; no temporary
		/// references are created here.
		/// </summary>
		public unsafe void ModifyGroup (global::Com.Garteria.Ecsdk.IM.ECGroup p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListener p1)
		{
			if (id_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_ == IntPtr.Zero)
				id_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_ = JNIEnv.GetMethodID (class_ref, "modifyGroup", "(Lcom/garteria/ecsdk/im/ECGroup;Lcom/garteria/ecsdk/ECGroupManager$OnModifyGroupListener;)V");
			// Two slots in signature order: ECGroup first, then OnModifyGroupListener.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_modifyGroup_Lcom_garteria_ecsdk_im_ECGroup_Lcom_garteria_ecsdk_ECGroupManager_OnModifyGroupListener_, __args);
		}

		/// <summary>
		/// Delegate cache for modifyMemberCard, whose first argument is an ECGroupMember rather
		/// than an ECGroup.
		/// </summary>
		static Delegate cb_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_;
		static Delegate GetModifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_Handler ()
		{
			if (cb_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_ == null)
				cb_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ModifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_);
			return cb_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_;
		}

		/// <summary>
		/// Wraps the ECGroupMember and the listener handles and forwards them to ModifyMemberCard.
		/// </summary>
		static void n_ModifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IM.ECGroupMember p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroupMember> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ModifyMemberCard (p0, p1);
		}

		IntPtr id_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_;
		/// <summary>
		/// Like ModifyGroup, but the signature names ECGroupMember; passing an ECGroup here would
		/// not match the Java method.
		/// </summary>
		public unsafe void ModifyMemberCard (global::Com.Garteria.Ecsdk.IM.ECGroupMember p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListener p1)
		{
			if (id_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_ == IntPtr.Zero)
				id_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_ = JNIEnv.GetMethodID (class_ref, "modifyMemberCard", "(Lcom/garteria/ecsdk/im/ECGroupMember;Lcom/garteria/ecsdk/ECGroupManager$OnModifyMemberCardListener;)V");
			// Two object handles and no strings, so there is nothing to free after the call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_modifyMemberCard_Lcom_garteria_ecsdk_im_ECGroupMember_Lcom_garteria_ecsdk_ECGroupManager_OnModifyMemberCardListener_, __args);
		}

		/// <summary>
		/// Delegate cache for the two-argument queryGroupMembers overload. The overload below keeps
		/// its own cache because its Java signature differs.
		/// </summary>
		static Delegate cb_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_;
		static Delegate GetQueryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_Handler ()
		{
			if (cb_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ == null)
				cb_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_QueryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_);
			return cb_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_;
		}

		/// <summary>
		/// Handles Java calls to the single-string form and forwards to the matching managed
		/// overload.
		/// </summary>
		static void n_QueryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.QueryGroupMembers (p0, p1);
		}

		IntPtr id_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_;
		/// <summary>
		/// One string plus the listener; this overload resolves to the Java method with signature
		/// (String, listener).
		/// </summary>
		public unsafe void QueryGroupMembers (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener p1)
		{
			if (id_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ == IntPtr.Zero)
				id_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ = JNIEnv.GetMethodID (class_ref, "queryGroupMembers", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener;)V");
			// The only local reference made here is the string, freed once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_queryGroupMembers_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cache for the four-argument queryGroupMembers overload (String, String, int, listener).
		/// The Java name is shared, so only the signature tells the two apart.
		/// </summary>
		static Delegate cb_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_;
		static Delegate GetQueryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_Handler ()
		{
			// The Action's types are IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr: environment,
			// this, two strings, the int and the listener.
			if (cb_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ == null)
				cb_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr>) n_QueryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_);
			return cb_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_;
		}

		/// <summary>
		/// The int p2 arrives by value, so unlike the handle arguments it is used as it is.
		/// </summary>
		static void n_QueryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener p3 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.QueryGroupMembers (p0, p1, p2, p3);
		}

		IntPtr id_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_;
		/// <summary>
		/// Overload with an extra string and an int. The int goes into slot 2 by value, and the
		/// listener into slot 3.
		/// </summary>
		public unsafe void QueryGroupMembers (string p0, string p1, int p2, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListener p3)
		{
			// Same Java name as the overload above but a separate ID field, because GetMethodID
			// resolves by name and signature together.
			if (id_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ == IntPtr.Zero)
				id_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_ = JNIEnv.GetMethodID (class_ref, "queryGroupMembers", "(Ljava/lang/String;Ljava/lang/String;ILcom/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Four slots: the two new string references, then the int, then the listener handle.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_queryGroupMembers_Ljava_lang_String_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryGroupMembersListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate cache for queryMemberCard, which takes two strings and a listener.
		/// </summary>
		static Delegate cb_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_;
		static Delegate GetQueryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_Handler ()
		{
			if (cb_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_ == null)
				cb_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_QueryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_);
			return cb_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_;
		}

		/// <summary>
		/// Rebuilds p0 and p1 as managed strings and wraps the OnQueryMemberCardListener before
		/// forwarding.
		/// </summary>
		static void n_QueryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListener p2 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.QueryMemberCard (p0, p1, p2);
		}

		IntPtr id_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_;
		/// <summary>
		/// Creates Java strings for both string arguments, calls queryMemberCard, then frees them.
		/// </summary>
		public unsafe void QueryMemberCard (string p0, string p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListener p2)
		{
			if (id_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_ == IntPtr.Zero)
				id_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_ = JNIEnv.GetMethodID (class_ref, "queryMemberCard", "(Ljava/lang/String;Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnQueryMemberCardListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Three slots: two string references and the listener handle, in signature order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_queryMemberCard_Ljava_lang_String_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQueryMemberCardListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cache for the queryOwnGroups form whose only argument is the listener.
		/// </summary>
		static Delegate cb_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_;
		static Delegate GetQueryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_Handler ()
		{
			if (cb_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ == null)
				cb_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_QueryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_);
			return cb_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_;
		}

		/// <summary>
		/// The smallest callback here: environment, this and the listener handle, so the Action has
		/// three IntPtr parameters.
		/// </summary>
		static void n_QueryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QueryOwnGroups (p0);
		}

		IntPtr id_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_;
		/// <summary>
		/// A single argument means a one-slot array; no strings are created, so nothing is freed
		/// afterwards.
		/// </summary>
		public unsafe void QueryOwnGroups (global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener p0)
		{
			if (id_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ == IntPtr.Zero)
				id_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ = JNIEnv.GetMethodID (class_ref, "queryOwnGroups", "(Lcom/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_queryOwnGroups_Lcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_, __args);
		}

		/// <summary>
		/// Cache for the queryOwnGroups overload that takes a string and an int before the
		/// listener.
		/// </summary>
		static Delegate cb_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_;
		static Delegate GetQueryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_Handler ()
		{
			if (cb_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ == null)
				cb_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_QueryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_);
			return cb_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_;
		}

		/// <summary>
		/// Three Java arguments: the string handle, the int by value, and the listener handle.
		/// </summary>
		static void n_QueryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener p2 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.QueryOwnGroups (p0, p1, p2);
		}

		IntPtr id_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_;
		/// <summary>
		/// Same Java name as the one-argument form but its own ID, looked up with the (String, int,
		/// listener) signature.
		/// </summary>
		public unsafe void QueryOwnGroups (string p0, int p1, global::Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListener p2)
		{
			if (id_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ == IntPtr.Zero)
				id_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_ = JNIEnv.GetMethodID (class_ref, "queryOwnGroups", "(Ljava/lang/String;ILcom/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Three slots: slot 0 holds the string reference, slot 1 the int p1, slot 2 the
			// listener.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_queryOwnGroups_Ljava_lang_String_ILcom_garteria_ecsdk_ECGroupManager_OnQueryOwnGroupsListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for quitGroup, which takes one string and a listener.
		/// </summary>
		static Delegate cb_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_;
		static Delegate GetQuitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_Handler ()
		{
			if (cb_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_ == null)
				cb_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_QuitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_);
			return cb_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_;
		}

		/// <summary>
		/// Rebuilds the string and the OnQuitGroupListener wrapper, then calls the managed
		/// QuitGroup.
		/// </summary>
		static void n_QuitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.QuitGroup (p0, p1);
		}

		IntPtr id_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_;
		/// <summary>
		/// Turns p0 into a Java string, calls quitGroup and frees the string afterwards.
		/// </summary>
		public unsafe void QuitGroup (string p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListener p1)
		{
			if (id_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_ == IntPtr.Zero)
				id_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_ = JNIEnv.GetMethodID (class_ref, "quitGroup", "(Ljava/lang/String;Lcom/garteria/ecsdk/ECGroupManager$OnQuitGroupListener;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Two slots: the string reference and the listener handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_quitGroup_Ljava_lang_String_Lcom_garteria_ecsdk_ECGroupManager_OnQuitGroupListener_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for searchPublicGroups, whose first argument is an ECGroupMatch object.
		/// </summary>
		static Delegate cb_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_;
		static Delegate GetSearchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_Handler ()
		{
			if (cb_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_ == null)
				cb_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SearchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_);
			return cb_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_;
		}

		/// <summary>
		/// Wraps the ECGroupMatch and listener handles and forwards them unchanged in order.
		/// </summary>
		static void n_SearchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IM.ECGroupMatch p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroupMatch> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SearchPublicGroups (p0, p1);
		}

		IntPtr id_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_;
		/// <summary>
		/// Both arguments are Java-backed, so the method only fills two slots and makes the call.
		/// </summary>
		public unsafe void SearchPublicGroups (global::Com.Garteria.Ecsdk.IM.ECGroupMatch p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListener p1)
		{
			if (id_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_ == IntPtr.Zero)
				id_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_ = JNIEnv.GetMethodID (class_ref, "searchPublicGroups", "(Lcom/garteria/ecsdk/im/ECGroupMatch;Lcom/garteria/ecsdk/ECGroupManager$OnSearchPublicGroupsListener;)V");
			// Slot 0 holds the ECGroupMatch handle and slot 1 the OnSearchPublicGroupsListener
			// handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_searchPublicGroups_Lcom_garteria_ecsdk_im_ECGroupMatch_Lcom_garteria_ecsdk_ECGroupManager_OnSearchPublicGroupsListener_, __args);
		}

		/// <summary>
		/// Delegate cache for setGroupMessageOption, which takes an ECGroupOption and a listener.
		/// </summary>
		static Delegate cb_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_;
		static Delegate GetSetGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_Handler ()
		{
			if (cb_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_ == null)
				cb_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_);
			return cb_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_;
		}

		/// <summary>
		/// Wraps the ECGroupOption and listener handles, then forwards to SetGroupMessageOption.
		/// </summary>
		static void n_SetGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Garteria.Ecsdk.IECGroupManager __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IM.ECGroupOption p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IM.ECGroupOption> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListener p1 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetGroupMessageOption (p0, p1);
		}

		IntPtr id_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_;
		/// <summary>
		/// Passes the ECGroupOption and listener handles to Java setGroupMessageOption; no local
		/// references are made, so none are freed.
		/// </summary>
		public unsafe void SetGroupMessageOption (global::Com.Garteria.Ecsdk.IM.ECGroupOption p0, global::Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListener p1)
		{
			if (id_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_ == IntPtr.Zero)
				id_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_ = JNIEnv.GetMethodID (class_ref, "setGroupMessageOption", "(Lcom/garteria/ecsdk/im/ECGroupOption;Lcom/garteria/ecsdk/ECGroupManager$OnSetGroupMessageOptionListener;)V");
			// Two slots in signature order: ECGroupOption first, then the listener.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (Handle, id_setGroupMessageOption_Lcom_garteria_ecsdk_im_ECGroupOption_Lcom_garteria_ecsdk_ECGroupManager_OnSetGroupMessageOptionListener_, __args);
		}

		/// <summary>
		/// Class reference looked up by name when the type is first initialised. C# runs this
		/// initializer before any static member is used, so Validate can rely on it. Unlike
		/// class_ref it is static and refers to the declared ECGroupManager type, not to the
		/// runtime class of any one object.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECGroupManager");
	}
}
