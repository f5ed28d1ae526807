/*
 * Wraps a Java object that implements the CommentService interface so managed code can call its
 * getComments, openComment and postComment methods through JNI. It also supplies the static
 * callbacks through which Java can reach a managed ICommentService. Construction checks the handle
 * against the interface class, then keeps a global reference to the object's own runtime class.
 * Each outgoing call resolves its method ID against that class once, caches it in an instance
 * field, packs arguments into a stack-allocated JValue array and invokes CallVoidMethod. Incoming
 * calls go the other way: an n_ method turns each JNI handle into a managed wrapper and forwards
 * to the implementation, and Dispose releases the global class reference.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller {
	/// <java-name>
	/// com/umeng/socialize/controller/CommentService
	/// </java-name>
	[Register ("com/umeng/socialize/controller/CommentService", DoNotGenerateAcw=true)]
	internal class ICommentServiceInvoker : Java.Lang.Object, ICommentService, Android.Runtime.IJavaObject {
		/// <summary>
		/// Resolved once at type initialisation and shared by all instances; only Validate uses it,
		/// to test whether an incoming handle implements the interface.
		/// </summary>
		static System.IntPtr java_class_ref = Android.Runtime.JNIEnv.FindClass ("com/umeng/socialize/controller/CommentService");

		/// <summary>
		/// Global reference to the runtime class of the wrapped object, not the interface class, so
		/// GetMethodID resolves against the implementing class. It must stay valid across JNI
		/// calls, which a local reference would not, and it is released in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed wrapper for a handle; transfer decides whether the wrapper takes
		/// ownership of that JNI reference.
		/// </summary>
		public static ICommentService GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject <ICommentService> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor sees the handle, so a wrong object fails here with
		/// InvalidCastException. The message names both the actual Java class and the expected
		/// interface, instead of the call failing later at the first method lookup.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.CommentService"));
			return handle;
		}

		/// <summary>
		/// The global reference is deleted only when set and zeroed afterwards, so a second Dispose
		/// does not delete it again; base disposal follows so the object handle is still released.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass yields a local reference; it is promoted to a global one and the local is
		/// deleted at once, so the constructor leaves no reference behind in the current JNI frame.
		/// </summary>
		public ICommentServiceInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (((Java.Lang.Object) this).Handle);
			this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports to the base class the wrapped object's runtime class held in class_ref, and,
		/// below, this invoker as the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (ICommentServiceInvoker); }
		}


#pragma warning disable 0169
		static Delegate cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J;
#pragma warning restore 0169
		/// <summary>
		/// JNI method ID for getComments, zero until the first call looks it up against class_ref;
		/// cached per instance because class_ref can differ between wrapped objects.
		/// </summary>
		IntPtr id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J;

		/// <summary>
		/// Entry point for Java calling into a managed implementation: each handle is wrapped with
		/// DoNotTransfer because the JNI caller still owns those references, and the long passes
		/// through unchanged.
		/// </summary>
		static void n_GetComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
		{
			ICommentService __this = Java.Lang.Object.GetObject<ICommentService> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener p1 = Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener> (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.GetComments (p0, p1, p2);
		}

		/// <summary>
		/// Creates the delegate through JNINativeWrapper.CreateDelegate on the first request and
		/// returns the cached one on every later request.
		/// </summary>
		static Delegate GetGetComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_JHandler ()
		{
			if (cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J == null)
				cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, long>) n_GetComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J);
			return cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J;
		}

		/// <summary>
		/// The descriptor (Context, FetchCommetsListener, long) returning void dictates three
		/// JValue slots in that order, with the long as the J entry. Changing a parameter means
		/// changing the descriptor, the slot count and the slot order together.
		/// </summary>
		public unsafe void GetComments (Android.Content.Context p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener p1, long p2)
		{
			if (id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J == IntPtr.Zero)
				id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J = JNIEnv.GetMethodID (class_ref, "getComments", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$FetchCommetsListener;J)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J, __args);
		}

#pragma warning disable 0169
		static Delegate cb_openComment_Landroid_content_Context_Z;
#pragma warning restore 0169

		IntPtr id_openComment_Landroid_content_Context_Z;

		/// <summary>
		/// Same bridge for openComment; the bool arrives as a managed value, matching Z in the
		/// descriptor used by OpenComment.
		/// </summary>
		static void n_OpenComment_Landroid_content_Context_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			ICommentService __this = Java.Lang.Object.GetObject<ICommentService> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OpenComment (p0, p1);
		}

		static Delegate GetOpenComment_Landroid_content_Context_ZHandler ()
		{
			if (cb_openComment_Landroid_content_Context_Z == null)
				cb_openComment_Landroid_content_Context_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OpenComment_Landroid_content_Context_Z);
			return cb_openComment_Landroid_content_Context_Z;
		}

		/// <summary>
		/// Two JValue slots match the descriptor (Context; Z)V: a Context and a boolean, with a
		/// void return.
		/// </summary>
		public unsafe void OpenComment (Android.Content.Context p0, bool p1)
		{
			if (id_openComment_Landroid_content_Context_Z == IntPtr.Zero)
				id_openComment_Landroid_content_Context_Z = JNIEnv.GetMethodID (class_ref, "openComment", "(Landroid/content/Context;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_openComment_Landroid_content_Context_Z, __args);
		}

#pragma warning disable 0169
		static Delegate cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
#pragma warning restore 0169
		IntPtr id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;

		/// <summary>
		/// The Java array is turned into a managed ShareMedia[] for the call, then written back
		/// when p3 is not null, so element changes made by the managed implementation reach the
		/// Java caller.
		/// </summary>
		static void n_PostComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			ICommentService __this = Java.Lang.Object.GetObject<ICommentService> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Android.Content.Context p0 = Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Bean.UMComment p1 = Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.UMComment> (native_p1, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2 = Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener> (native_p2, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			Com.Umeng.Socialize.Bean.ShareMedia[] p3 = (Com.Umeng.Socialize.Bean.ShareMedia[]) JNIEnv.GetArray (native_p3, Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (Com.Umeng.Socialize.Bean.ShareMedia));
			__this.PostComment (p0, p1, p2, p3);
			if (p3 != null)
				JNIEnv.CopyArray (p3, native_p3);
		}

		static Delegate GetPostComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
		{
			if (cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
				cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_PostComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_);
			return cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
		}

		/// <summary>
		/// p3 is marshalled to a new Java array passed as the fourth argument. After the call, its
		/// contents are copied back into p3, so element changes made on the Java side are visible
		/// to the caller, and the local array reference is then deleted. When p3 is null, the
		/// copy-back and the deletion are skipped. For example, passing two ShareMedia values
		/// yields a two-element Java array, and both managed elements are refreshed from it on
		/// return.
		/// </summary>
		public unsafe void PostComment (Android.Content.Context p0, Com.Umeng.Socialize.Bean.UMComment p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2, params Com.Umeng.Socialize.Bean.ShareMedia[] p3)
		{
			if (id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
				id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "postComment", "(Landroid/content/Context;Lcom/umeng/socialize/bean/UMComment;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (native_p3);
			JNIEnv.CallVoidMethod  (Handle, id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

	}

}
