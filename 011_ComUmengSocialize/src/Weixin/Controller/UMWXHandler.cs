/*
 * Exposes a Java sharing-handler class and its nested background task to managed code by
 * forwarding members across JNI. A call from C# looks up and caches a Java method ID, packs the
 * arguments into a stack-allocated JValue array and invokes the Java method. The call is virtual
 * when the object is exactly this managed type, and nonvirtual on the bound class when it is a
 * managed subclass. Java calls reach managed overrides through the n_ static methods, whose
 * delegates the Get...Handler methods create once and the Register attributes name. Static fields
 * cache the class reference, method IDs and delegates for the whole process and are shared by
 * every instance.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Text;

namespace Com.Umeng.Socialize.Weixin.Controller
{
    /// <summary>
    /// Binds this managed type to the named Java class; DoNotGenerateAcw means no extra Java
    /// wrapper class is produced for this type itself, because the Java class already exists.
    /// </summary>
    [Register("com/umeng/socialize/weixin/controller/UMWXHandler", DoNotGenerateAcw = true)]
    public class UMWXHandler : Com.Umeng.Socialize.Sso.UMSsoHandler
    {
        /// <summary>
        /// Cached global class reference, filled on the first read of class_ref and reused
        /// afterwards; zero means the class has not been looked up yet.
        /// </summary>
        internal static IntPtr java_class_handle;

        /// <summary>
        /// FindClass receives the cache by ref, so only the first access pays for the lookup and
        /// later accesses return the stored handle.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/umeng/socialize/weixin/controller/UMWXHandler", ref java_class_handle); }
        }

        /// <summary>
        /// Together with ThresholdType this decides dispatch in every bound member: when the
        /// runtime type equals ThresholdType the Java method is called virtually, otherwise it is
        /// called nonvirtually against this class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared against GetType() in each member; a managed subclass never equals this value,
        /// which sends its calls down the nonvirtual branch.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(UMWXHandler); }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one returned from a Java call; transfer
        /// says whether the wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected UMWXHandler(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Constructor method ID for the (Context, String, String) overload, looked up once on the
        /// first direct construction of this exact type.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe UMWXHandler(Android.Content.Context p0, string p1, string p2)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already attached, for example when the Java
            // side created the object and the managed peer is being activated for it; creating a
            // second Java object would orphan the first.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become Java local references before any call, and the finally block
            // releases them whichever branch returns, so a failing constructor call does not leak
            // them.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                // The argument array lives on the stack only for this call; Java receives copies
                // of the references, not the array.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(native_p1);
                __args[2] = new JValue(native_p2);
                // For a managed subclass, the Java object must be an instance of the Java class
                // registered for that subclass, not of the bound class, so that Java calls on it
                // reach the subclass overrides; StartCreateInstance with the runtime type and the
                // constructor signature resolves that class.
                if (GetType() != typeof(UMWXHandler))
                {
                    // TransferLocalRef hands the new local reference to this wrapper, which then
                    // owns it; the Java constructor runs only in the following
                    // FinishCreateInstance call.
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", __args);
                    return;
                }

                // Only the direct-type path caches the constructor ID, because it is always taken
                // from class_ref; the subclass path resolves its class from GetType() on each
                // construction.
                if (id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
                // Allocation and the constructor call are split into two steps so that the handle
                // is set on this wrapper before the Java constructor runs and possibly calls back
                // into managed code.
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
            }
            finally
            {
                // The string references are only arguments; the Java constructor keeps any values
                // it needs through its own references, so freeing them here is required to avoid
                // filling the local reference table.
                JNIEnv.DeleteLocalRef(native_p1);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        /// <summary>
        /// Constructor method ID for the (Context, String) overload, cached separately from the
        /// three-argument one because each signature has its own ID.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_Ljava_lang_String_;

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
        public unsafe UMWXHandler(Android.Content.Context p0, string p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same early exit as the three-argument constructor: an already attached Java object
            // is kept instead of a second one being made.
            if (Handle != IntPtr.Zero)
                return;

            // Only the string argument needs conversion; the Context is already a Java object and
            // goes into the JValue array directly.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(native_p1);
                // Subclass construction, as in the other overload: a managed type derived from
                // this one creates its own registered Java class, with the same two-argument
                // signature.
                if (GetType() != typeof(UMWXHandler))
                {
                    SetHandle(
                        JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Ljava/lang/String;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Ljava/lang/String;)V", __args);
                    return;
                }

                // Cached lazily; the first construction of this exact type sets it and every later
                // one skips the lookup.
                if (id_ctor_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
                    id_ctor_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Ljava/lang/String;)V");
                SetHandle(
                    JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args),
                    JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Ljava_lang_String_, __args);
            }
            finally
            {
                // Released in every case, including when the Java constructor throws.
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        /// <summary>
        /// Delegate that Java uses to call a managed override of IsClientInstalled; stays null
        /// until the getter below first runs.
        /// </summary>
        static Delegate cb_isClientInstalled;

        /// <summary>
        /// The Register attribute on the getter names this method, so it is the route by which a
        /// managed subclass's override is hooked into the Java method; the delegate is built once
        /// and reused.
        /// </summary>
        static Delegate GetIsClientInstalledHandler()
        {
            if (cb_isClientInstalled == null)
                cb_isClientInstalled = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsClientInstalled);
            return cb_isClientInstalled;
        }

        /// <summary>
        /// Entry point from Java: resolves the managed peer of the Java object and returns the
        /// managed property value as the Java boolean.
        /// </summary>
        static bool n_IsClientInstalled(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the calling Java frame; the wrapper
            // must not free it.
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsClientInstalled;
        }

        /// <summary>
        /// Cached method ID for isClientInstalled, looked up against class_ref on first use.
        /// </summary>
        static IntPtr id_isClientInstalled;

        public override bool IsClientInstalled
        {
            [Register("isClientInstalled", "()Z", "GetIsClientInstalledHandler")]
            get
            {
                // Zero means not looked up yet; after the first call the stored ID is reused for
                // every instance.
                if (id_isClientInstalled == IntPtr.Zero)
                    id_isClientInstalled = JNIEnv.GetMethodID(class_ref, "isClientInstalled", "()Z");
                try
                {
                    // Example: for a managed subclass that overrides this property and calls base,
                    // GetType() is the subclass, so the nonvirtual branch runs; a virtual call
                    // would reach the Java override that forwards into the managed override and
                    // recurse.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallBooleanMethod(Handle, id_isClientInstalled);
                    // The nonvirtual branch looks up the method ID on every call instead of
                    // reusing the cached one.
                    return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isClientInstalled", "()Z"));
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of RequstCode, created on first request.
        /// </summary>
        static Delegate cb_getRequstCode;

        static Delegate GetGetRequstCodeHandler()
        {
            if (cb_getRequstCode == null)
                cb_getRequstCode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetRequstCode);
            return cb_getRequstCode;
        }

        /// <summary>
        /// Converts the managed override's int result straight into the Java int return; no
        /// reference handling is needed for a primitive.
        /// </summary>
        static int n_GetRequstCode(IntPtr jnienv, IntPtr native__this)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.RequstCode;
        }

        static IntPtr id_getRequstCode;

        /// <summary>
        /// Reads the Java getRequstCode value; the same exact-type versus subclass dispatch as the
        /// other members applies.
        /// </summary>
        public override int RequstCode
        {
            [Register("getRequstCode", "()I", "GetGetRequstCodeHandler")]
            get
            {
                // The ID is taken from class_ref, so it names this class's method even when a
                // subclass calls virtually.
                if (id_getRequstCode == IntPtr.Zero)
                    id_getRequstCode = JNIEnv.GetMethodID(class_ref, "getRequstCode", "()I");
                try
                {
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getRequstCode);
                    return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getRequstCode", "()I"));
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of the WXApi getter, created once.
        /// </summary>
        static Delegate cb_getWXApi;

        static Delegate GetGetWXApiHandler()
        {
            if (cb_getWXApi == null)
                cb_getWXApi = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetWXApi);
            return cb_getWXApi;
        }

        /// <summary>
        /// The managed result is turned into a new local JNI reference, which is what Java expects
        /// as the returned object.
        /// </summary>
        static IntPtr n_GetWXApi(IntPtr jnienv, IntPtr native__this)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.WXApi);
        }

        static IntPtr id_getWXApi;

        /// <summary>
        /// Returns a managed wrapper for the Java API object the handler holds; the Java side
        /// decides what object comes back.
        /// </summary>
        public virtual Com.Tencent.MM.Sdk.Openapi.IWXAPI WXApi
        {
            [Register("getWXApi", "()Lcom/tencent/mm/sdk/openapi/IWXAPI;", "GetGetWXApiHandler")]
            get
            {
                // Cached method ID for getWXApi, resolved on the first read.
                if (id_getWXApi == IntPtr.Zero)
                    id_getWXApi = JNIEnv.GetMethodID(class_ref, "getWXApi", "()Lcom/tencent/mm/sdk/openapi/IWXAPI;");
                try
                {
                    // TransferLocalRef lets the returned wrapper own the local reference from the
                    // call, so no reference is left behind for this method to delete.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Openapi.IWXAPI>(
                            JNIEnv.CallObjectMethod(Handle, id_getWXApi), JniHandleOwnership.TransferLocalRef);
                    return Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Openapi.IWXAPI>(
                        JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getWXApi", "()Lcom/tencent/mm/sdk/openapi/IWXAPI;")),
                        JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of the event-handler getter.
        /// </summary>
        static Delegate cb_getWXEventHandler;

        static Delegate GetGetWXEventHandlerHandler()
        {
            if (cb_getWXEventHandler == null)
                cb_getWXEventHandler = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetWXEventHandler);
            return cb_getWXEventHandler;
        }

        /// <summary>
        /// Entry from Java; the object the managed getter returns is passed back as a fresh local
        /// reference.
        /// </summary>
        static IntPtr n_GetWXEventHandler(IntPtr jnienv, IntPtr native__this)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.WXEventHandler);
        }

        static IntPtr id_getWXEventHandler;

        /// <summary>
        /// Wraps the Java event handler object this handler exposes; each read calls into Java
        /// again rather than caching a value.
        /// </summary>
        public virtual Com.Tencent.MM.Sdk.Openapi.IWXAPIEventHandler WXEventHandler
        {
            [Register("getWXEventHandler", "()Lcom/tencent/mm/sdk/openapi/IWXAPIEventHandler;", "GetGetWXEventHandlerHandler")]
            get
            {
                // Method ID for getWXEventHandler, looked up once and then reused.
                if (id_getWXEventHandler == IntPtr.Zero)
                    id_getWXEventHandler = JNIEnv.GetMethodID(class_ref, "getWXEventHandler", "()Lcom/tencent/mm/sdk/openapi/IWXAPIEventHandler;");
                try
                {
                    // Virtual dispatch for the exact type; ownership of the returned local
                    // reference passes to the wrapper in both branches.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Openapi.IWXAPIEventHandler>(
                            JNIEnv.CallObjectMethod(Handle, id_getWXEventHandler), JniHandleOwnership.TransferLocalRef);
                    return Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Openapi.IWXAPIEventHandler>(
                        JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getWXEventHandler", "()Lcom/tencent/mm/sdk/openapi/IWXAPIEventHandler;")),
                        JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Delegate through which Java reaches a managed override of Authorize.
        /// </summary>
        static Delegate cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;

        /// <summary>
        /// Named by the Register attribute on Authorize; builds the wrapper delegate only on the
        /// first request.
        /// </summary>
        static Delegate GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler()
        {
            if (cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == null)
                cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ =
                    JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_);
            return cb_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
        }

        /// <summary>
        /// Entry from Java: wraps the this object, the Activity and the listener without taking
        /// their references, then calls the managed Authorize.
        /// </summary>
        static void n_Authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Activity and listener references are owned by the Java caller, hence
            // DoNotTransfer on each.
            Android.App.Activity activity = Java.Lang.Object.GetObject<Android.App.Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener listener =
                Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.Authorize(activity, listener);
        }

        static IntPtr id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;

        /// <summary>
        /// Calls the Java authorize method with the activity and listener; any result is delivered
        /// through the listener, since the method returns nothing.
        /// </summary>
        [Register("authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V", "GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler")]
        public override unsafe void Authorize(Android.App.Activity p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p1)
        {
            // Cached ID for authorize, shared by every instance after the first call.
            if (id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == IntPtr.Zero)
                id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ =
                    JNIEnv.GetMethodID(class_ref, "authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V");
            try
            {
                // Two JValue slots, in the order of the Java signature: Activity first, listener
                // second.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);

                // The same exact-type check: the cached ID is used only for the virtual call,
                // while the subclass branch resolves the ID from ThresholdClass.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass,
                        JNIEnv.GetMethodID(ThresholdClass, "authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V"),
                        __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of AuthorizeCallBack.
        /// </summary>
        static Delegate cb_authorizeCallBack_IILandroid_content_Intent_;

        static Delegate GetAuthorizeCallBack_IILandroid_content_Intent_Handler()
        {
            if (cb_authorizeCallBack_IILandroid_content_Intent_ == null)
                cb_authorizeCallBack_IILandroid_content_Intent_ =
                    JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, IntPtr>)n_AuthorizeCallBack_IILandroid_content_Intent_);
            return cb_authorizeCallBack_IILandroid_content_Intent_;
        }

        /// <summary>
        /// Entry from Java; the two ints arrive as plain values and only the Intent needs wrapping.
        /// </summary>
        static void n_AuthorizeCallBack_IILandroid_content_Intent_(IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Intent reference stays with the Java caller, so the wrapper must not free it.
            Android.Content.Intent intent = Java.Lang.Object.GetObject<Android.Content.Intent>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.AuthorizeCallBack(p0, p1, intent);
        }

        static IntPtr id_authorizeCallBack_IILandroid_content_Intent_;

        /// <summary>
        /// Passes two ints and an Intent to the Java authorizeCallBack, in the same order as its
        /// signature.
        /// </summary>
        [Register("authorizeCallBack", "(IILandroid/content/Intent;)V", "GetAuthorizeCallBack_IILandroid_content_Intent_Handler")]
        public override unsafe void AuthorizeCallBack(int p0, int p1, Android.Content.Intent p2)
        {
            if (id_authorizeCallBack_IILandroid_content_Intent_ == IntPtr.Zero)
                id_authorizeCallBack_IILandroid_content_Intent_ = JNIEnv.GetMethodID(class_ref, "authorizeCallBack", "(IILandroid/content/Intent;)V");
            try
            {
                // Three slots: both ints, then the Intent; the order must match the signature
                // string or Java reads the wrong values.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_authorizeCallBack_IILandroid_content_Intent_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass,
                        JNIEnv.GetMethodID(ThresholdClass, "authorizeCallBack", "(IILandroid/content/Intent;)V"),
                        __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached ID for createNewPlatform.
        /// </summary>
        static IntPtr id_createNewPlatform;

        /// <summary>
        /// The empty third Register argument means no Java-to-managed route exists for this method,
        /// and sealed means no managed subclass can override it; that is why there is no threshold
        /// check.
        /// </summary>
        [Register("createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;", "")]
        protected sealed override Com.Umeng.Socialize.Bean.CustomPlatform CreateNewPlatform()
        {
            if (id_createNewPlatform == IntPtr.Zero)
                id_createNewPlatform = JNIEnv.GetMethodID(class_ref, "createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;");
            try
            {
                // Always a virtual call on the Java object; the returned platform wrapper owns the
                // local reference.
                return Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.CustomPlatform>(
                    JNIEnv.CallObjectMethod(Handle, id_createNewPlatform), JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of HandleOnClick.
        /// </summary>
        static Delegate cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;

        static Delegate GetHandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ =
                    JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_HandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Entry from Java: wraps the platform, entity and post listener without taking ownership
        /// and calls the managed HandleOnClick.
        /// </summary>
        static void n_HandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Com.Umeng.Socialize.Bean.CustomPlatform platform =
                Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.CustomPlatform>(native_p0, JniHandleOwnership.DoNotTransfer);
            Com.Umeng.Socialize.Bean.SocializeEntity entity =
                Java.Lang.Object.GetObject<Com.Umeng.Socialize.Bean.SocializeEntity>(native_p1, JniHandleOwnership.DoNotTransfer);
            Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener listener =
                Java.Lang.Object.GetObject<Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.HandleOnClick(platform, entity, listener);
        }

        static IntPtr id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;

        /// <summary>
        /// Forwards the platform, entity and listener to the Java handleOnClick method.
        /// </summary>
        [Register("handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetHandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler")]
        protected override unsafe void HandleOnClick(Com.Umeng.Socialize.Bean.CustomPlatform p0, Com.Umeng.Socialize.Bean.SocializeEntity p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
        {
            // The ID is resolved once against class_ref and then kept for all later calls.
            if (id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ =
                    JNIEnv.GetMethodID(class_ref, "handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            try
            {
                // Slots follow the Java signature: platform, entity, listener.
                JValue* __args = stackalloc JValue[3];
                __args[0] = new JValue(p0);
                __args[1] = new JValue(p1);
                __args[2] = new JValue(p2);

                // A managed subclass takes the nonvirtual branch, so the Java handleOnClick of
                // this class runs instead of dispatching back into the subclass.
                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass,
                        JNIEnv.GetMethodID(ThresholdClass, "handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V"),
                        __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of HaveCallback.
        /// </summary>
        static Delegate cb_haveCallback_Landroid_content_Context_;

        static Delegate GetHaveCallback_Landroid_content_Context_Handler()
        {
            if (cb_haveCallback_Landroid_content_Context_ == null)
                cb_haveCallback_Landroid_content_Context_ =
                    JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_HaveCallback_Landroid_content_Context_);
            return cb_haveCallback_Landroid_content_Context_;
        }

        /// <summary>
        /// Entry from Java; wraps the Context and returns the managed boolean result unchanged.
        /// </summary>
        static bool n_HaveCallback_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Content.Context context = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            bool __ret = __this.HaveCallback(context);
            return __ret;
        }

        static IntPtr id_haveCallback_Landroid_content_Context_;

        /// <summary>
        /// Declared virtual here rather than override, so this class is where managed code first
        /// gets this member.
        /// </summary>
        [Register("haveCallback", "(Landroid/content/Context;)Z", "GetHaveCallback_Landroid_content_Context_Handler")]
        protected virtual unsafe bool HaveCallback(Android.Content.Context p0)
        {
            // Cached ID for haveCallback.
            if (id_haveCallback_Landroid_content_Context_ == IntPtr.Zero)
                id_haveCallback_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "haveCallback", "(Landroid/content/Context;)Z");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                // The result is collected from either branch and returned once.
                bool __ret;
                if (GetType() == ThresholdType)
                    __ret = JNIEnv.CallBooleanMethod(Handle, id_haveCallback_Landroid_content_Context_, __args);
                else
                    __ret = JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass,
                        JNIEnv.GetMethodID(ThresholdClass, "haveCallback", "(Landroid/content/Context;)Z"),
                        __args);
                return __ret;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of SendReport.
        /// </summary>
        static Delegate cb_sendReport_Z;

        static Delegate GetSendReport_ZHandler()
        {
            if (cb_sendReport_Z == null)
                cb_sendReport_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SendReport_Z);
            return cb_sendReport_Z;
        }

        /// <summary>
        /// Entry from Java; the boolean arrives by value and is passed straight to the managed
        /// method.
        /// </summary>
        static void n_SendReport_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SendReport(p0);
        }

        static IntPtr id_sendReport_Z;

        /// <summary>
        /// Passes the flag to the Java sendReport method.
        /// </summary>
        [Register("sendReport", "(Z)V", "GetSendReport_ZHandler")]
        protected override unsafe void SendReport(bool p0)
        {
            // Cached ID, resolved on first call.
            if (id_sendReport_Z == IntPtr.Zero)
                id_sendReport_Z = JNIEnv.GetMethodID(class_ref, "sendReport", "(Z)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_sendReport_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "sendReport", "(Z)V"), __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of SetRefreshTokenAvailable.
        /// </summary>
        static Delegate cb_setRefreshTokenAvailable_Z;

        static Delegate GetSetRefreshTokenAvailable_ZHandler()
        {
            if (cb_setRefreshTokenAvailable_Z == null)
                cb_setRefreshTokenAvailable_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetRefreshTokenAvailable_Z);
            return cb_setRefreshTokenAvailable_Z;
        }

        /// <summary>
        /// Entry from Java that forwards the flag to the managed setter.
        /// </summary>
        static void n_SetRefreshTokenAvailable_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetRefreshTokenAvailable(p0);
        }

        static IntPtr id_setRefreshTokenAvailable_Z;

        /// <summary>
        /// Passes the flag to the Java setRefreshTokenAvailable method; no value is read back.
        /// </summary>
        [Register("setRefreshTokenAvailable", "(Z)V", "GetSetRefreshTokenAvailable_ZHandler")]
        public virtual unsafe void SetRefreshTokenAvailable(bool p0)
        {
            // Cached ID for setRefreshTokenAvailable.
            if (id_setRefreshTokenAvailable_Z == IntPtr.Zero)
                id_setRefreshTokenAvailable_Z = JNIEnv.GetMethodID(class_ref, "setRefreshTokenAvailable", "(Z)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setRefreshTokenAvailable_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setRefreshTokenAvailable", "(Z)V"), __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of SetSecret.
        /// </summary>
        static Delegate cb_setSecret_Ljava_lang_String_;

        static Delegate GetSetSecret_Ljava_lang_String_Handler()
        {
            if (cb_setSecret_Ljava_lang_String_ == null)
                cb_setSecret_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetSecret_Ljava_lang_String_);
            return cb_setSecret_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry from Java; the Java string is converted to a managed string before the managed
        /// method runs.
        /// </summary>
        static void n_SetSecret_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer converts the string without freeing the caller's reference.
            string secret = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetSecret(secret);
        }

        static IntPtr id_setSecret_Ljava_lang_String_;

        /// <summary>
        /// Converts the managed string to a Java string, calls setSecret with it, then frees the
        /// temporary reference.
        /// </summary>
        [Register("setSecret", "(Ljava/lang/String;)V", "GetSetSecret_Ljava_lang_String_Handler")]
        public virtual unsafe void SetSecret(string p0)
        {
            if (id_setSecret_Ljava_lang_String_ == IntPtr.Zero)
                id_setSecret_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setSecret", "(Ljava/lang/String;)V");
            // Created before the try so that the finally block can always release it, even when
            // the Java call throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setSecret_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setSecret", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                // Freed because the Java string is only an argument; Java keeps its own reference
                // if it stores the value.
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of SetTitle.
        /// </summary>
        static Delegate cb_setTitle_Ljava_lang_String_;

        static Delegate GetSetTitle_Ljava_lang_String_Handler()
        {
            if (cb_setTitle_Ljava_lang_String_ == null)
                cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetTitle_Ljava_lang_String_);
            return cb_setTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry from Java; the title is converted to a managed string without taking the caller's
        /// reference.
        /// </summary>
        static void n_SetTitle_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string title = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetTitle(title);
        }

        static IntPtr id_setTitle_Ljava_lang_String_;

        /// <summary>
        /// Same string round trip as SetSecret: create the Java string, call setTitle, release it
        /// in finally.
        /// </summary>
        [Register("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
        public virtual unsafe void SetTitle(string p0)
        {
            if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
                id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setTitle", "(Ljava/lang/String;)V");
            // Local reference that is released at the end of the call whatever happens.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setTitle_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setTitle", "(Ljava/lang/String;)V"), __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of SetToCircle; its signature returns a
        /// reference, unlike the other boolean setters.
        /// </summary>
        static Delegate cb_setToCircle_Z;

        static Delegate GetSetToCircle_ZHandler()
        {
            if (cb_setToCircle_Z == null)
                cb_setToCircle_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetToCircle_Z);
            return cb_setToCircle_Z;
        }

        /// <summary>
        /// Entry from Java; the handler returned by the managed override is passed back to Java as
        /// a new local reference.
        /// </summary>
        static IntPtr n_SetToCircle_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.SetToCircle(p0));
        }

        static IntPtr id_setToCircle_Z;

        /// <summary>
        /// Calls setToCircle with the flag and wraps the handler object Java returns, which makes
        /// chained calls possible on the result.
        /// </summary>
        [Register("setToCircle", "(Z)Lcom/umeng/socialize/weixin/controller/UMWXHandler;", "GetSetToCircle_ZHandler")]
        public virtual unsafe UMWXHandler SetToCircle(bool p0)
        {
            // Cached ID for setToCircle.
            if (id_setToCircle_Z == IntPtr.Zero)
                id_setToCircle_Z = JNIEnv.GetMethodID(class_ref, "setToCircle", "(Z)Lcom/umeng/socialize/weixin/controller/UMWXHandler;");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                // The returned wrapper owns the local reference from the call, in both branches.
                if (GetType() == ThresholdType)
                    return Java.Lang.Object.GetObject<UMWXHandler>(
                        JNIEnv.CallObjectMethod(Handle, id_setToCircle_Z, __args), JniHandleOwnership.TransferLocalRef);
                return Java.Lang.Object.GetObject<UMWXHandler>(
                    JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass,
                        JNIEnv.GetMethodID(ThresholdClass, "setToCircle", "(Z)Lcom/umeng/socialize/weixin/controller/UMWXHandler;"),
                        __args),
                    JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of SetWXSceneFavorite.
        /// </summary>
        static Delegate cb_setWXSceneFavorite_Z;

        static Delegate GetSetWXSceneFavorite_ZHandler()
        {
            if (cb_setWXSceneFavorite_Z == null)
                cb_setWXSceneFavorite_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetWXSceneFavorite_Z);
            return cb_setWXSceneFavorite_Z;
        }

        /// <summary>
        /// Entry from Java; forwards the flag unchanged to the managed method.
        /// </summary>
        static void n_SetWXSceneFavorite_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetWXSceneFavorite(p0);
        }

        static IntPtr id_setWXSceneFavorite_Z;

        /// <summary>
        /// Passes the flag to the Java setWXSceneFavorite method.
        /// </summary>
        [Register("setWXSceneFavorite", "(Z)V", "GetSetWXSceneFavorite_ZHandler")]
        public virtual unsafe void SetWXSceneFavorite(bool p0)
        {
            // Cached ID, looked up on the first call only.
            if (id_setWXSceneFavorite_Z == IntPtr.Zero)
                id_setWXSceneFavorite_Z = JNIEnv.GetMethodID(class_ref, "setWXSceneFavorite", "(Z)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_setWXSceneFavorite_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setWXSceneFavorite", "(Z)V"), __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of ShareTo.
        /// </summary>
        static Delegate cb_shareTo;

        static Delegate GetShareToHandler()
        {
            if (cb_shareTo == null)
                cb_shareTo = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_ShareTo);
            return cb_shareTo;
        }

        /// <summary>
        /// Entry from Java; returns the managed ShareTo result as the Java boolean.
        /// </summary>
        static bool n_ShareTo(IntPtr jnienv, IntPtr native__this)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ShareTo();
        }

        static IntPtr id_shareTo;

        /// <summary>
        /// Runs the Java shareTo method and returns its boolean result; it takes no arguments, so
        /// no JValue array is built.
        /// </summary>
        [Register("shareTo", "()Z", "GetShareToHandler")]
        public override bool ShareTo()
        {
            if (id_shareTo == IntPtr.Zero)
                id_shareTo = JNIEnv.GetMethodID(class_ref, "shareTo", "()Z");
            try
            {
                // A managed subclass calling base.ShareTo reaches the nonvirtual branch and runs
                // this class's Java code.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_shareTo);
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "shareTo", "()Z"));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Delegate for Java calls into a managed override of ShowCompressToast.
        /// </summary>
        static Delegate cb_showCompressToast_Z;

        static Delegate GetShowCompressToast_ZHandler()
        {
            if (cb_showCompressToast_Z == null)
                cb_showCompressToast_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_ShowCompressToast_Z);
            return cb_showCompressToast_Z;
        }

        /// <summary>
        /// Entry from Java that forwards the flag to the managed method.
        /// </summary>
        static void n_ShowCompressToast_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            UMWXHandler __this = Java.Lang.Object.GetObject<UMWXHandler>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShowCompressToast(p0);
        }

        static IntPtr id_showCompressToast_Z;

        /// <summary>
        /// Passes the flag to the Java showCompressToast method.
        /// </summary>
        [Register("showCompressToast", "(Z)V", "GetShowCompressToast_ZHandler")]
        public virtual unsafe void ShowCompressToast(bool p0)
        {
            // Cached ID for showCompressToast.
            if (id_showCompressToast_Z == IntPtr.Zero)
                id_showCompressToast_Z = JNIEnv.GetMethodID(class_ref, "showCompressToast", "(Z)V");
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);

                if (GetType() == ThresholdType)
                    JNIEnv.CallVoidMethod(Handle, id_showCompressToast_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "showCompressToast", "(Z)V"), __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Binds the nested Java task class, which has its own class reference, method IDs and
        /// dispatch threshold, separate from the outer class.
        /// </summary>
        [Register("com/umeng/socialize/weixin/controller/UMWXHandler$LoadResourceTask", DoNotGenerateAcw = true)]
        public class LoadResourceTask : Com.Umeng.Socialize.Common.UMAsyncTask
        {
            /// <summary>
            /// Class reference cache for the nested class; it is separate from the outer field of
            /// the same name because each class's static fields are its own.
            /// </summary>
            internal static IntPtr java_class_handle;

            internal static IntPtr class_ref
            {
                get { return JNIEnv.FindClass("com/umeng/socialize/weixin/controller/UMWXHandler$LoadResourceTask", ref java_class_handle); }
            }

            /// <summary>
            /// Dispatch threshold for the task: calls from a managed subclass of the task go
            /// nonvirtual against this nested Java class.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            protected override Type ThresholdType
            {
                get { return typeof(LoadResourceTask); }
            }

            /// <summary>
            /// Only this handle-wrapping constructor exists here, so managed code gets task
            /// wrappers from Java objects rather than creating new Java tasks itself.
            /// </summary>
            protected LoadResourceTask(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Delegate for Java calls into a managed override of DoInBackground.
            /// </summary>
            static Delegate cb_doInBackground;

            static Delegate GetDoInBackgroundHandler()
            {
                if (cb_doInBackground == null)
                    cb_doInBackground = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_DoInBackground);
                return cb_doInBackground;
            }

            /// <summary>
            /// Entry from Java; the managed result is returned as a new local reference for Java's
            /// caller.
            /// </summary>
            static IntPtr n_DoInBackground(IntPtr jnienv, IntPtr native__this)
            {
                LoadResourceTask __this = Java.Lang.Object.GetObject<LoadResourceTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.DoInBackground());
            }

            static IntPtr id_doInBackground;

            /// <summary>
            /// The Java method returns a media message, while the managed override is typed as a
            /// plain Java object to match the base task, so callers cast the result.
            /// </summary>
            [Register("doInBackground", "()Lcom/tencent/mm/sdk/modelmsg/WXMediaMessage;", "GetDoInBackgroundHandler")]
            protected override Java.Lang.Object DoInBackground()
            {
                // Cached ID for the task's doInBackground, resolved against the nested class
                // reference.
                if (id_doInBackground == IntPtr.Zero)
                    id_doInBackground = JNIEnv.GetMethodID(class_ref, "doInBackground", "()Lcom/tencent/mm/sdk/modelmsg/WXMediaMessage;");
                try
                {
                    // The wrapper owns the returned local reference; the exact-type check is the
                    // same as in the outer class.
                    if (GetType() == ThresholdType)
                        return Java.Lang.Object.GetObject<Java.Lang.Object>(
                            JNIEnv.CallObjectMethod(Handle, id_doInBackground), JniHandleOwnership.TransferLocalRef);
                    return Java.Lang.Object.GetObject<Java.Lang.Object>(
                        JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "doInBackground", "()Lcom/tencent/mm/sdk/modelmsg/WXMediaMessage;")),
                        JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Delegate for Java calls into a managed override of the task's OnPostExecute.
            /// </summary>
            static Delegate cb_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_;

            static Delegate GetOnPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_Handler()
            {
                if (cb_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_ == null)
                    cb_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_ =
                        JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_);
                return cb_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_;
            }

            /// <summary>
            /// Entry from Java; wraps the message without taking the caller's reference, then calls
            /// the managed OnPostExecute.
            /// </summary>
            static void n_OnPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                LoadResourceTask __this = Java.Lang.Object.GetObject<LoadResourceTask>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                Com.Tencent.MM.Sdk.Modelmsg.WXMediaMessage message =
                    Java.Lang.Object.GetObject<Com.Tencent.MM.Sdk.Modelmsg.WXMediaMessage>(native_p0, JniHandleOwnership.DoNotTransfer);
                __this.OnPostExecute(message);
            }

            static IntPtr id_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_;

            /// <summary>
            /// Passes the message to the Java onPostExecute; this is a new virtual member with the
            /// message parameter type, not an override of a base member.
            /// </summary>
            [Register("onPostExecute", "(Lcom/tencent/mm/sdk/modelmsg/WXMediaMessage;)V", "GetOnPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_Handler")]
            protected virtual unsafe void OnPostExecute(Com.Tencent.MM.Sdk.Modelmsg.WXMediaMessage p0)
            {
                // Cached ID for onPostExecute on the nested class.
                if (id_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_ == IntPtr.Zero)
                    id_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_ =
                        JNIEnv.GetMethodID(class_ref, "onPostExecute", "(Lcom/tencent/mm/sdk/modelmsg/WXMediaMessage;)V");
                try
                {
                    JValue* __args = stackalloc JValue[1];
                    // A single slot holding the message reference; the method returns nothing, so
                    // nothing is wrapped afterwards.
                    __args[0] = new JValue(p0);

                    if (GetType() == ThresholdType)
                        JNIEnv.CallVoidMethod(Handle, id_onPostExecute_Lcom_tencent_mm_sdk_modelmsg_WXMediaMessage_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass,
                            JNIEnv.GetMethodID(ThresholdClass, "onPostExecute", "(Lcom/tencent/mm/sdk/modelmsg/WXMediaMessage;)V"),
                            __args);
                }
                finally
                {
                }
            }
        }
    }
}
