/*
 * Lets managed code call a Java object that implements the Java AuthService interface through the
 * IAuthService interface, and lets Java calls reach managed implementations of it. An outgoing
 * call looks up a JNI method ID once against the wrapped object's own class, packs the arguments
 * into a stack-allocated JValue array and calls CallVoidMethod on the object's handle. An incoming
 * call enters a static n_ method, which wraps the raw handles as managed objects without taking
 * ownership and forwards them to the managed implementation. The Get...Handler methods build those
 * entry delegates lazily and cache them in static fields. The constructor creates class_ref, the
 * method ID lookups use it, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Com.Umeng.Socialize.Bean;
using Android.Content;

namespace Com.Umeng.Socialize.Controller
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller']"
    [global::Android.Runtime.Register("com/umeng/socialize/controller/AuthService", DoNotGenerateAcw=true)]
    internal class IAuthServiceInvoker : global::Java.Lang.Object, global::Com.Umeng.Socialize.Controller.IAuthService {

        /// <summary>
        /// Shared by all instances and found once, when the type is first initialized; only
        /// Validate uses it, to test that a handle's object implements AuthService.
        /// </summary>
        static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/AuthService");

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, which may be any class
        /// implementing the interface; method IDs are looked up against it, and it is reset to zero
        /// by Dispose.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns a managed wrapper for the handle; transfer states whether the caller's JNI
        /// reference passes to the wrapper or stays with the caller.
        /// </summary>
        public static Com.Umeng.Socialize.Controller.IAuthService GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.IAuthService> (handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base call, before the handle is stored, so no wrapper is
        /// built for a wrong object; for example, a handle to some unrelated Java class throws
        /// InvalidCastException naming that class and com.umeng.socialize.controller.AuthService.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.AuthService"));
            return handle;
        }

        /// <summary>
        /// Frees the global class reference before the base class disposes the object handle;
        /// setting the field to zero means a second Dispose skips DeleteGlobalRef instead of
        /// deleting the same reference twice.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate runs on the raw handle first, so the class lookup below only runs on an object
        /// already known to implement AuthService.
        /// </summary>
        public IAuthServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields a local reference that is only valid during the current native
            // frame, so it is promoted to a global reference for the wrapper's lifetime and the
            // local one is deleted at once.
            IntPtr local_ref = JNIEnv.GetObjectClass (this.Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Hands the base class the runtime class held in class_ref, so it is valid only until
        /// Dispose clears it.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return this.class_ref; }
        }

        /// <summary>
        /// Names this invoker as the managed type standing for the Java object.
        /// </summary>
        protected override Type ThresholdType {
            get { return typeof (IAuthServiceInvoker); }
        }

        /// <summary>
        /// Per-instance cache of the checkTokenExpired method ID; it stays zero until the first
        /// call because it depends on this instance's class_ref.
        /// </summary>
        IntPtr id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='AuthService']/method[@name='checkTokenExpired' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA[]'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMDataListener']]"
        [Register ("checkTokenExpired", "(Landroid/content/Context;[Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V", "GetCheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler")]
        public unsafe void CheckTokenExpired (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia[] p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2)
        {
            // The signature string must match the Java method exactly: a Context, a SHARE_MEDIA
            // array and a UMDataListener, returning void; any mismatch makes the lookup fail.
            if (id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == IntPtr.Zero)
                id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNIEnv.GetMethodID (class_ref, "checkTokenExpired", "(Landroid/content/Context;[Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V");
            // Copies the managed array into a new Java array, since Java cannot read a managed
            // array directly.
            IntPtr native_p1 = JNIEnv.NewArray (p1);
            // Three slots, filled in the same order as the parameters in the Java signature.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (native_p1);
            __args [2] = new JValue (p2);
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_, __args);
            // The Java method may have written into the array, so its elements are copied back
            // into p1 after the call and the temporary Java array's local reference is then freed;
            // both steps are skipped when p1 is null.
            if (p1 != null) {
                JNIEnv.CopyArray (native_p1, p1);
                JNIEnv.DeleteLocalRef (native_p1);
            }
        }
        /// <summary>
        /// One delegate shared by every instance, created on first request and kept so it is not
        /// built again.
        /// </summary>
        static Delegate cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
#pragma warning disable 0169
        /// <summary>
        /// Named as the connector in the Register attribute above; it returns the delegate that
        /// Java calls of checkTokenExpired are routed to.
        /// </summary>
        static Delegate GetCheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler ()
        {
            // The Action takes five handles: the JNI environment, the Java this object, and the
            // three Java arguments.
            if (cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == null)
                cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_);
            return cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        }

        /// <summary>
        /// Entry point for Java calls of checkTokenExpired; every handle is borrowed with
        /// DoNotTransfer, so the wrappers made here never delete references that belong to the Java
        /// caller.
        /// </summary>
        static void n_CheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Umeng.Socialize.Controller.IAuthService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IAuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Builds a managed ShareMedia array from the Java array, so changes made by the
            // managed method are not seen by Java until the copy back below.
            global::Com.Umeng.Socialize.Bean.ShareMedia[] p1 = (global::Com.Umeng.Socialize.Bean.ShareMedia[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Umeng.Socialize.Bean.ShareMedia));
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.CheckTokenExpired (p0, p1, p2);
            // Writes the managed array's elements back into the Java array so the Java caller sees
            // any changes; nothing is copied when the incoming array came through as null.
            if (p1 != null)
                JNIEnv.CopyArray (p1, native_p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the deleteOauth method ID, zero until the first call.
        /// </summary>
        IntPtr id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='AuthService']/method[@name='deleteOauth' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
        [Register ("deleteOauth", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetDeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler")]
        public unsafe void DeleteOauth (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
        {
            // Looked up once per instance against class_ref; the signature takes a single
            // SHARE_MEDIA object rather than an array.
            if (id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "deleteOauth", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // The single SHARE_MEDIA value goes in as an object reference, so unlike
            // CheckTokenExpired there is no array to create, copy back or free.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            // The call returns nothing; any result of the operation reaches the caller only
            // through the listener in p2.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }
        /// <summary>
        /// Delegate for deleteOauth, shared by all instances and created once on demand.
        /// </summary>
        static Delegate cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the deleteOauth Register attribute; it wraps n_DeleteOauth the first
        /// time it is requested.
        /// </summary>
        static Delegate GetDeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
        {
            if (cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Entry point for Java calls of deleteOauth; the environment, Java this and three argument
        /// handles are all borrowed, not owned.
        /// </summary>
        static void n_DeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Umeng.Socialize.Controller.IAuthService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IAuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The SHARE_MEDIA argument is wrapped as a single object; no copy back is needed
            // because nothing is converted into a separate managed array.
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed IAuthService implementation behind the Java object.
            __this.DeleteOauth (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the doOauthVerify method ID, zero until the first call.
        /// </summary>
        IntPtr id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='AuthService']/method[@name='doOauthVerify' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMAuthListener']]"
        [Register ("doOauthVerify", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V", "GetDoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler")]
        public unsafe void DoOauthVerify (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p2)
        {
            // Resolved on first use; the third parameter type in the signature is UMAuthListener,
            // which sets this method apart from deleteOauth.
            if (id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == IntPtr.Zero)
                id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNIEnv.GetMethodID (class_ref, "doOauthVerify", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V");
            // One slot for each of the Context, SHARE_MEDIA and UMAuthListener arguments, in that
            // order.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            // Nothing is returned; any outcome reaches the caller only through the UMAuthListener
            // in p2.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_, __args);
        }
        /// <summary>
        /// Delegate for doOauthVerify, shared by all instances and created once on demand.
        /// </summary>
        static Delegate cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the doOauthVerify Register attribute; it wraps n_DoOauthVerify on the
        /// first request.
        /// </summary>
        static Delegate GetDoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler ()
        {
            if (cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == null)
                cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_);
            return cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
        }

        /// <summary>
        /// Entry point for Java calls of doOauthVerify; it wraps the borrowed handles and forwards
        /// them to the managed implementation.
        /// </summary>
        static void n_DoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Umeng.Socialize.Controller.IAuthService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IAuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.DoOauthVerify (p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the getPlatformKeys method ID; this method takes two parameters
        /// instead of three.
        /// </summary>
        IntPtr id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='AuthService']/method[@name='getPlatformKeys' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMDataListener']]"
        [Register ("getPlatformKeys", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V", "GetGetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler")]
        public unsafe void GetPlatformKeys (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p1)
        {
            // The signature has only a Context and a UMDataListener, so the argument array below
            // has two slots.
            if (id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == IntPtr.Zero)
                id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNIEnv.GetMethodID (class_ref, "getPlatformKeys", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V");
            // Two slots, Context then listener, matching the Java parameter order.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            // Nothing is returned here; any data reaches the caller only through the listener in
            // p1.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_, __args);
        }
        /// <summary>
        /// Delegate for getPlatformKeys, shared by all instances and created once on demand.
        /// </summary>
        static Delegate cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the getPlatformKeys Register attribute; it returns the cached
        /// delegate and creates it the first time.
        /// </summary>
        static Delegate GetGetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler ()
        {
            // Four handles this time: the JNI environment, Java this, and the two Java arguments.
            if (cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == null)
                cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_);
            return cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        }

        /// <summary>
        /// Entry point for Java calls of getPlatformKeys; it borrows both argument handles and
        /// forwards them to the managed implementation.
        /// </summary>
        static void n_GetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            global::Com.Umeng.Socialize.Controller.IAuthService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IAuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener> (native_p1, JniHandleOwnership.DoNotTransfer);
            __this.GetPlatformKeys (p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Per-instance cache of the uploadToken method ID, zero until the first call.
        /// </summary>
        IntPtr id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='AuthService']/method[@name='uploadToken' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.UMToken'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
        [Register ("uploadToken", "(Landroid/content/Context;Lcom/umeng/socialize/bean/UMToken;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetUploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler")]
        public unsafe void UploadToken (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.UMToken p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
        {
            // Resolved once; the second parameter in the signature is a UMToken object rather than
            // a SHARE_MEDIA.
            if (id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "uploadToken", "(Landroid/content/Context;Lcom/umeng/socialize/bean/UMToken;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Three slots, in order: the Context, the UMToken and the SocializeClientListener.
            JValue* __args = stackalloc JValue [3];
            __args [0] = new JValue (p0);
            __args [1] = new JValue (p1);
            __args [2] = new JValue (p2);
            // Nothing is returned; any result reaches the caller only through the listener in p2.
            JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }
        /// <summary>
        /// Delegate for uploadToken, shared by all instances and created once on demand.
        /// </summary>
        static Delegate cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Connector named in the uploadToken Register attribute; it wraps n_UploadToken on the
        /// first request.
        /// </summary>
        static Delegate GetUploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
        {
            if (cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Entry point for Java calls of uploadToken; every handle is borrowed with DoNotTransfer,
        /// so the Java caller keeps ownership.
        /// </summary>
        static void n_UploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            global::Com.Umeng.Socialize.Controller.IAuthService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IAuthService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            // The UMToken handle is wrapped as a managed UMToken without taking ownership of its
            // reference.
            global::Com.Umeng.Socialize.Bean.UMToken p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.UMToken> (native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p2, JniHandleOwnership.DoNotTransfer);
            __this.UploadToken (p0, p1, p2);
        }
#pragma warning restore 0169

    }
}
