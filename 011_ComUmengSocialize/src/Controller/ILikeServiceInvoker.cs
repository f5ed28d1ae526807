/*
 * Exposes a Java object implementing the LikeService interface to managed code through JNI, and
 * lets Java reach a managed ILikeService through static callbacks. The three operations,
 * likeChange, postLike and postUnLike, share one shape: a Context and a SocializeClientListener go
 * in, and nothing comes out. The constructor checks the handle against the interface class and
 * keeps a global reference to the object's runtime class. Each outgoing call resolves its method
 * ID against that class on first use, caches it, fills two stack-allocated JValue slots and
 * invokes CallVoidMethod on the wrapped handle. Dispose drops the class reference before base
 * cleanup.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller {
	/// <java-name>
	/// com/umeng/socialize/controller/LikeService
	/// </java-name>
	[Register ("com/umeng/socialize/controller/LikeService", DoNotGenerateAcw=true)]
	internal class ILikeServiceInvoker : Java.Lang.Object, ILikeService, Android.Runtime.IJavaObject {
		/// <summary>
		/// Looked up once at type initialisation; it serves only the instance check in Validate and
		/// is never used for method lookup.
		/// </summary>
		static System.IntPtr java_class_ref = Android.Runtime.JNIEnv.FindClass ("com/umeng/socialize/controller/LikeService");

		/// <summary>
		/// Global reference to the class the wrapped object actually belongs to; method IDs are
		/// resolved against it, and it outlives individual JNI calls until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Looks up or creates the managed ILikeService wrapper for handle; transfer states who
		/// owns the JNI reference afterwards.
		/// </summary>
		public static ILikeService GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject <ILikeService> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base-constructor argument, so a handle whose object is not a
		/// LikeService throws InvalidCastException before any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.LikeService"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deletion makes repeated Dispose calls harmless for this
		/// reference; the base call then handles the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference from GetObjectClass is valid only in the current JNI frame,
		/// hence the global copy and the immediate release of the local one.
		/// </summary>
		public ILikeServiceInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Tells the base class which Java class and managed type this wrapper stands for: the
		/// object's runtime class and this invoker.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (ILikeServiceInvoker); }
		}


#pragma warning disable 0169
		static Delegate cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning restore 0169
		/// <summary>
		/// Zero means not yet resolved; the first LikeChange call fills it, and every later call on
		/// this instance reuses it.
		/// </summary>
		IntPtr id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;

		/// <summary>
		/// Java-to-managed path: the receiver, Context and listener handles are wrapped without
		/// taking ownership, then LikeChange runs on the managed implementation.
		/// </summary>
		static void n_LikeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ILikeService __this = Java.Lang.Object.GetObject<ILikeService> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.LikeChange (p0, p1);
		}

		/// <summary>
		/// Wraps n_LikeChange in a delegate on first use and returns that same delegate afterwards.
		/// </summary>
		static Delegate GetLikeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			if (cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_LikeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// The descriptor (Context; SocializeClientListener)V means two reference arguments and no
		/// result, so two JValue slots are filled in parameter order.
		/// </summary>
		public unsafe void LikeChange (Android.Content.Context p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
		{
			if (id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "likeChange", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// postLike has its own delegate and method ID fields because each Java method name yields
		/// a separate ID, even though its signature matches likeChange.
		/// </summary>
		static Delegate cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning restore 0169

		IntPtr id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;

		/// <summary>
		/// Forwards a Java postLike call to the managed PostLike, wrapping both argument handles
		/// with DoNotTransfer so the Java side keeps its references.
		/// </summary>
		static void n_PostLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ILikeService __this = Java.Lang.Object.GetObject<ILikeService> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.PostLike (p0, p1);
		}

		/// <summary>
		/// Lazily builds and caches the postLike callback delegate.
		/// </summary>
		static Delegate GetPostLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			if (cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PostLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// Resolves postLike on class_ref once, then calls it with the Context and listener as the
		/// two JValue arguments.
		/// </summary>
		public unsafe void PostLike (Android.Content.Context p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
		{
			if (id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "postLike", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Callback delegate and method ID for postUnLike, kept separate from postLike for the same
		/// reason.
		/// </summary>
		static Delegate cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning restore 0169

		IntPtr id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;

		/// <summary>
		/// Bridges a Java postUnLike call to the managed PostUnLike in the same way as the other
		/// two callbacks.
		/// </summary>
		static void n_PostUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			ILikeService __this = Java.Lang.Object.GetObject<ILikeService> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.PostUnLike (p0, p1);
		}

		/// <summary>
		/// Returns the cached postUnLike delegate, creating it on the first request.
		/// </summary>
		static Delegate GetPostUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			if (cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_PostUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// Same marshalling as PostLike but against the postUnLike method ID; because lookup is
		/// lazy, a wrong name in the GetMethodID string fails only at the first call, not at
		/// construction.
		/// </summary>
		public unsafe void PostUnLike (Android.Content.Context p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
		{
			if (id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "postUnLike", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
		}

	}

}
