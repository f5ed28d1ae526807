/*
 * Lets managed code call a Java ShareService object through JNI, and lets Java call back into a
 * managed IShareService implementation. Calls from managed code go through the public members.
 * Each one resolves its Java method ID once against the per-instance class reference from the
 * constructor, packs its arguments into a stack-allocated JValue array in the Java signature's
 * order, and invokes the method on Handle. Calls from Java enter through the static n_ methods,
 * which wrap the incoming JNI references as managed objects and forward to the managed
 * implementation. The constructor must validate the handle and capture class_ref before any member
 * runs, and Dispose releases that reference.
 */
using System;

using Com.Umeng.Socialize.Bean;
using Android.Content;
using Java.Lang;
using Com.Umeng.Socialize.Common;
using Android.App;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller
{
    /// <summary>
    /// Binds this managed type to the Java class name given here; DoNotGenerateAcw tells the
    /// Android build not to produce a Java callable wrapper for it, so the existing Java class is
    /// used as is.
    /// </summary>
    [Register("com/umeng/socialize/controller/ShareService", DoNotGenerateAcw = true)]
    internal class IShareServiceInvoker : Java.Lang.Object, IShareService
    {
        /// <summary>
        /// Looked up once, when the type is first initialized, using the slash-separated JNI class
        /// name. In the shown code only Validate reads it, to check that a handle really is a
        /// ShareService before it is wrapped.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass("com/umeng/socialize/controller/ShareService");

        /// <summary>
        /// Global reference to the runtime class of the wrapped object, which can be ShareService
        /// or a subclass of it. Every id_ method ID below is resolved against this class, so it
        /// must be set before any member is called; Dispose frees it and sets it back to zero.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns the managed wrapper for a JNI handle through the runtime's object lookup;
        /// transfer states whether ownership of that JNI reference passes to the wrapper.
        /// </summary>
        public static IShareService GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IShareService>(handle, transfer);
        }

        /// <summary>
        /// Runs inside the constructor's base-call argument, so the check finishes before the base
        /// class takes the handle. A handle whose object is not an instance of ShareService raises
        /// InvalidCastException, naming both its actual class and the expected one, and no wrapper
        /// is built.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.umeng.socialize.controller.ShareService"));
            return handle;
        }

        /// <summary>
        /// Releases this instance's global class reference before the base class disposes the
        /// object handle itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The zero check means a wrapper whose constructor never set class_ref, or one already
            // disposed, does not pass a zero reference to DeleteGlobalRef.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            // Zeroing the field makes a second Dispose call skip the delete instead of freeing the
            // same global reference twice.
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate runs before the base constructor, so an object of another Java class is
        /// rejected before the base class stores its handle.
        /// </summary>
        public IShareServiceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid in the current JNI
            // frame. It is promoted to a global reference so the method lookups in later calls can
            // use it, and the local reference is then deleted so its slot in the local reference
            // table is freed at once.
            IntPtr localRef = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(localRef);
            JNIEnv.DeleteLocalRef(localRef);
        }

        /// <summary>
        /// Exposes the runtime class captured in the constructor to the Java.Lang.Object base
        /// class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Reports the invoker type itself as the managed type that goes with ThresholdClass.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(IShareServiceInvoker); }
        }

        // isOpenShareBoard()
        static Delegate cb_isOpenShareBoard;
        /// <summary>
        /// Builds the JNI callback delegate on first use and caches it in the static field, so
        /// every later request returns the same delegate. The Func type matches the two JNI
        /// arguments (environment pointer and Java this) and the boolean result of the Java method.
        /// </summary>
        static Delegate GetIsOpenShareBoardHandler()
        {
            if (cb_isOpenShareBoard == null)
                cb_isOpenShareBoard = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsOpenShareBoard);
            return cb_isOpenShareBoard;
        }

        /// <summary>
        /// Entry point for calls made from Java. It finds the managed object behind the Java this
        /// with DoNotTransfer, because the reference belongs to the ongoing JNI call and must not
        /// be freed by the wrapper, then returns that object's property value to Java.
        /// </summary>
        static bool n_IsOpenShareBoard(IntPtr jnienv, IntPtr native__this)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsOpenShareBoard;
        }

        /// <summary>
        /// Per-instance cache of the Java method ID; zero means it has not been looked up yet.
        /// </summary>
        IntPtr id_isOpenShareBoard;
        public bool IsOpenShareBoard
        {
            get
            {
                // The signature "()Z" selects the Java method that takes no arguments and returns
                // a boolean, so the lookup happens only on the first read.
                if (id_isOpenShareBoard == IntPtr.Zero)
                    id_isOpenShareBoard = JNIEnv.GetMethodID(class_ref, "isOpenShareBoard", "()Z");
                // Calls the Java method on the wrapped object and returns its boolean result
                // straight to the caller.
                return JNIEnv.CallBooleanMethod(Handle, id_isOpenShareBoard);
            }
        }

        // directShare(Context, SHARE_MEDIA, SnsPostListener)
        static Delegate cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Caches the callback delegate for directShare. Its five IntPtr parameters are the JNI
        /// environment, the Java this and the three object arguments; the Action type reflects the
        /// void return.
        /// </summary>
        static Delegate GetDirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_DirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Rewraps each incoming JNI reference as its managed type, all with DoNotTransfer, and
        /// forwards the call to the managed implementation with the arguments in the same order.
        /// </summary>
        static void n_DirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            ShareMedia platform = Java.Lang.Object.GetObject<ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.ISnsPostListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.ISnsPostListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.DirectShare(context, platform, listener);
        }

        /// <summary>
        /// Each overload keeps its own ID field, because a JNI method ID is tied to one exact
        /// signature.
        /// </summary>
        IntPtr id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Passes the three arguments to the Java directShare method. The order in the JValue array
        /// must match the signature: Context, then SHARE_MEDIA, then SnsPostListener. If two were
        /// swapped, Java would receive objects of the wrong types.
        /// </summary>
        public unsafe void DirectShare(Context p0, ShareMedia p1, Listener.SocializeListeners.ISnsPostListener p2)
        {
            // In the signature, "$" marks SnsPostListener as a nested type of SocializeListeners,
            // and the final "V" marks a void return.
            if (id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "directShare", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // The array lives on the stack and is freed when the method returns; its length of 3
            // equals the Java method's parameter count.
            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(p2);
            JNIEnv.CallVoidMethod(Handle, id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, args);
        }

        // dismissShareBoard()
        static Delegate cb_dismissShareBoard;
        /// <summary>
        /// Caches the callback delegate for dismissShareBoard; Action&lt;IntPtr, IntPtr&gt; carries
        /// only the environment pointer and the Java this, because the method has no arguments and
        /// returns nothing.
        /// </summary>
        static Delegate GetDismissShareBoardHandler()
        {
            if (cb_dismissShareBoard == null)
                cb_dismissShareBoard = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_DismissShareBoard);
            return cb_dismissShareBoard;
        }

        /// <summary>
        /// Finds the managed object behind the Java this and forwards the no-argument call to it.
        /// </summary>
        static void n_DismissShareBoard(IntPtr jnienv, IntPtr native__this)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DismissShareBoard();
        }

        IntPtr id_dismissShareBoard;
        /// <summary>
        /// With no arguments there is no JValue array; the call uses the cached method ID and
        /// Handle alone.
        /// </summary>
        public void DismissShareBoard()
        {
            if (id_dismissShareBoard == IntPtr.Zero)
                id_dismissShareBoard = JNIEnv.GetMethodID(class_ref, "dismissShareBoard", "()V");
            JNIEnv.CallVoidMethod(Handle, id_dismissShareBoard);
        }

        // openShare(Activity, boolean)
        static Delegate cb_openShare_Landroid_app_Activity_Z;
        /// <summary>
        /// The bool parameter in the delegate type is the Java boolean, passed by value. Unlike
        /// object arguments it needs no reference lookup on the way in.
        /// </summary>
        static Delegate GetOpenShare_Landroid_app_Activity_ZHandler()
        {
            if (cb_openShare_Landroid_app_Activity_Z == null)
                cb_openShare_Landroid_app_Activity_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, bool>)n_OpenShare_Landroid_app_Activity_Z);
            return cb_openShare_Landroid_app_Activity_Z;
        }

        /// <summary>
        /// Only the Activity argument needs rewrapping; the boolean arrives as a plain value and is
        /// passed through unchanged.
        /// </summary>
        static void n_OpenShare_Landroid_app_Activity_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Activity activity = Java.Lang.Object.GetObject<Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OpenShare(activity, p1);
        }

        IntPtr id_openShare_Landroid_app_Activity_Z;
        /// <summary>
        /// For example, "(Landroid/app/Activity;Z)V" reads as an Activity object followed by a
        /// boolean (Z), with a void result. That signature is what tells this overload apart from
        /// the listener overload below, which has the same Java name but its own ID field.
        /// </summary>
        public unsafe void OpenShare(Activity p0, bool p1)
        {
            if (id_openShare_Landroid_app_Activity_Z == IntPtr.Zero)
                id_openShare_Landroid_app_Activity_Z = JNIEnv.GetMethodID(class_ref, "openShare", "(Landroid/app/Activity;Z)V");
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(p0);
            // JValue holds the bool as a primitive value, so no Java object is created for it.
            args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(Handle, id_openShare_Landroid_app_Activity_Z, args);
        }

        // openShare(Activity, SnsPostListener)
        static Delegate cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Caches the callback delegate for the listener overload of openShare; it takes four
        /// IntPtr values because both arguments are object references.
        /// </summary>
        static Delegate GetOpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// The listener is wrapped through the managed ISnsPostListener interface type, so any Java
        /// object that implements the listener can reach managed code.
        /// </summary>
        static void n_OpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Activity activity = Java.Lang.Object.GetObject<Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.ISnsPostListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.ISnsPostListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OpenShare(activity, listener);
        }

        IntPtr id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Second openShare overload; it takes a post listener instead of a boolean and resolves
        /// its own method ID with the matching signature.
        /// </summary>
        public unsafe void OpenShare(Activity p0, Listener.SocializeListeners.ISnsPostListener p1)
        {
            if (id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "openShare", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            JValue* args = stackalloc JValue[2];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(Handle, id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, args);
        }

        // postShare(Context, SHARE_MEDIA, SnsPostListener)
        static Delegate cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Caches the callback delegate for the three-argument postShare overload; its shape
        /// matches the directShare callback.
        /// </summary>
        static Delegate GetPostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Rewraps Context, SHARE_MEDIA and listener and forwards them to the managed PostShare
        /// overload that takes no text.
        /// </summary>
        static void n_PostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            ShareMedia platform = Java.Lang.Object.GetObject<ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.ISnsPostListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.ISnsPostListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            __this.PostShare(context, platform, listener);
        }

        IntPtr id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Same argument layout as DirectShare, but it resolves and invokes the Java method named
        /// postShare, so the two stay separate calls on the Java side.
        /// </summary>
        public unsafe void PostShare(Context p0, ShareMedia p1, Listener.SocializeListeners.ISnsPostListener p2)
        {
            if (id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShare", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(p2);
            JNIEnv.CallVoidMethod(Handle, id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, args);
        }

        // postShare(Context, String, SHARE_MEDIA, SnsPostListener)
        static Delegate cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Caches the callback delegate for the postShare overload that takes text; six IntPtr
        /// values, because the string also arrives as a JNI reference.
        /// </summary>
        static Delegate GetPostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Java strings arrive as object references and are turned into managed strings, while the
        /// other arguments are rewrapped as Java objects.
        /// </summary>
        static void n_PostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string's characters into a new managed string;
            // DoNotTransfer leaves the caller's reference untouched.
            string text = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            ShareMedia platform = Java.Lang.Object.GetObject<ShareMedia>(native_p2, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.ISnsPostListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.ISnsPostListener>(native_p3, JniHandleOwnership.DoNotTransfer);
            __this.PostShare(context, text, platform, listener);
        }

        IntPtr id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Adds a text argument between Context and SHARE_MEDIA; this overload's signature includes
        /// java/lang/String, so it gets its own method ID.
        /// </summary>
        public unsafe void PostShare(Context p0, string p1, ShareMedia p2, Listener.SocializeListeners.ISnsPostListener p3)
        {
            if (id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShare", "(Landroid/content/Context;Ljava/lang/String;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // A managed string cannot go into a JValue directly, so a Java string is created
            // first; NewString returns a local reference that this method owns.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            JValue* args = stackalloc JValue[4];
            args[0] = new JValue(p0);
            args[1] = new JValue(native_p1);
            args[2] = new JValue(p2);
            args[3] = new JValue(p3);
            JNIEnv.CallVoidMethod(Handle, id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, args);
            // The Java method has returned by this point. The local string reference is released
            // so repeated calls do not fill the local reference table.
            JNIEnv.DeleteLocalRef(native_p1);
        }

        // postShareByCustomPlatform(Context, String, String, UMShareMsg, SnsPostListener)
        static Delegate cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Caches the callback delegate for postShareByCustomPlatform; seven IntPtr values cover
        /// the environment, the Java this and the five object arguments.
        /// </summary>
        static Delegate GetPostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Turns the two Java strings into managed strings and wraps the UMShareMsg and listener
        /// before forwarding them in their original order.
        /// </summary>
        static void n_PostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string first = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string second = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            UMShareMsg message = Java.Lang.Object.GetObject<UMShareMsg>(native_p3, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.ISnsPostListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.ISnsPostListener>(native_p4, JniHandleOwnership.DoNotTransfer);
            __this.PostShareByCustomPlatform(context, first, second, message, listener);
        }

        IntPtr id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Sends two strings, a UMShareMsg and a listener to the Java method. Both strings are
        /// turned into Java strings before the call and released after it.
        /// </summary>
        public unsafe void PostShareByCustomPlatform(Context p0, string p1, string p2, UMShareMsg p3, Listener.SocializeListeners.ISnsPostListener p4)
        {
            if (id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShareByCustomPlatform", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/umeng/socialize/bean/UMShareMsg;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Both Java strings must exist before the JValue array is filled, because args[1] and
            // args[2] hold their references.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            JValue* args = stackalloc JValue[5];
            args[0] = new JValue(p0);
            args[1] = new JValue(native_p1);
            args[2] = new JValue(native_p2);
            args[3] = new JValue(p3);
            args[4] = new JValue(p4);
            JNIEnv.CallVoidMethod(Handle, id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, args);
            // Releases the two local string references in the order they were created, after the
            // Java call has returned.
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
        }

        // postShareByID(Context, String, String, SHARE_MEDIA, SnsPostListener)
        static Delegate cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Caches the callback delegate for postShareByID; it has the same seven-IntPtr shape as
        /// the custom-platform callback.
        /// </summary>
        static Delegate GetPostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            if (cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Same unpacking as the custom-platform callback, except that argument four is wrapped as
        /// ShareMedia instead of UMShareMsg.
        /// </summary>
        static void n_PostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            string first = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            string second = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            ShareMedia platform = Java.Lang.Object.GetObject<ShareMedia>(native_p3, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.ISnsPostListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.ISnsPostListener>(native_p4, JniHandleOwnership.DoNotTransfer);
            __this.PostShareByID(context, first, second, platform, listener);
        }

        IntPtr id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Same layout as PostShareByCustomPlatform, with a SHARE_MEDIA value in place of the
        /// message object at index 3.
        /// </summary>
        public unsafe void PostShareByID(Context p0, string p1, string p2, ShareMedia p3, Listener.SocializeListeners.ISnsPostListener p4)
        {
            if (id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShareByID", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Each string gets its own local reference; both are deleted after the call.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewString(p2);
            JValue* args = stackalloc JValue[5];
            args[0] = new JValue(p0);
            args[1] = new JValue(native_p1);
            args[2] = new JValue(native_p2);
            args[3] = new JValue(p3);
            args[4] = new JValue(p4);
            JNIEnv.CallVoidMethod(Handle, id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, args);
            JNIEnv.DeleteLocalRef(native_p1);
            JNIEnv.DeleteLocalRef(native_p2);
        }

        // postShareMulti(Context, MulStatusListener, SHARE_MEDIA...)
        static Delegate cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        /// <summary>
        /// Caches the callback delegate for postShareMulti; the platform array arrives as a single
        /// JNI array reference.
        /// </summary>
        static Delegate GetPostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Handler()
        {
            if (cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
                cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_);
            return cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        }

        /// <summary>
        /// Takes the Java platform array into a managed array, lets the managed implementation use
        /// it, and then writes the elements back so that changes made in managed code reach the
        /// Java caller's array.
        /// </summary>
        static void n_PostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.IMulStatusListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.IMulStatusListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            // GetArray with typeof(ShareMedia) builds a managed ShareMedia[] whose elements wrap
            // the Java array's objects.
            ShareMedia[] platforms = (ShareMedia[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(ShareMedia));
            __this.PostShareMulti(context, listener, platforms);
            // The copy back only runs when an array arrived; with a null Java array there is
            // nothing to write to.
            if (platforms != null)
                JNIEnv.CopyArray<ShareMedia>(platforms, native_p2);
        }

        IntPtr id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        /// <summary>
        /// With params, a call such as PostShareMulti(ctx, listener, a, b) yields a two-element p2,
        /// which becomes a two-element Java SHARE_MEDIA array; the "[" in the signature marks that
        /// array parameter.
        /// </summary>
        public unsafe void PostShareMulti(Context p0, Listener.SocializeListeners.IMulStatusListener p1, params ShareMedia[] p2)
        {
            if (id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
                id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID(class_ref, "postShareMulti", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
            // Builds a new Java array from the managed elements; it is a separate copy, not a view
            // of p2.
            IntPtr native_p2 = JNIEnv.NewArray<ShareMedia>(p2);
            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(native_p2);
            JNIEnv.CallVoidMethod(Handle, id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_, args);
            // Only a non-null p2 has its contents copied back and its local array reference
            // released. The copy back makes any element changes made by the Java method visible in
            // the caller's managed array.
            if (p2 != null)
            {
                JNIEnv.CopyArray<ShareMedia>(native_p2, p2);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        // setShareBoardListener(UMShareBoardListener)
        static Delegate cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_;
        /// <summary>
        /// Caches the callback delegate for setShareBoardListener, which has one object argument
        /// and no result.
        /// </summary>
        static Delegate GetSetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_Handler()
        {
            if (cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ == null)
                cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_);
            return cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_;
        }

        /// <summary>
        /// Wraps the incoming board listener through its managed interface type and passes it to
        /// the managed implementation.
        /// </summary>
        static void n_SetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Listener.SocializeListeners.IUMShareBoardListener listener = Java.Lang.Object.GetObject<Listener.SocializeListeners.IUMShareBoardListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetShareBoardListener(listener);
        }

        IntPtr id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_;
        /// <summary>
        /// Hands the board listener to the Java object through a one-element JValue array.
        /// </summary>
        public unsafe void SetShareBoardListener(Listener.SocializeListeners.IUMShareBoardListener p0)
        {
            if (id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ == IntPtr.Zero)
                id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ = JNIEnv.GetMethodID(class_ref, "setShareBoardListener", "(Lcom/umeng/socialize/controller/listener/SocializeListeners$UMShareBoardListener;)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_, args);
        }

        // shareEmail(Context)
        static Delegate cb_shareEmail_Landroid_content_Context_;
        /// <summary>
        /// Caches the callback delegate for shareEmail; the single IntPtr after this is the
        /// Context.
        /// </summary>
        static Delegate GetShareEmail_Landroid_content_Context_Handler()
        {
            if (cb_shareEmail_Landroid_content_Context_ == null)
                cb_shareEmail_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ShareEmail_Landroid_content_Context_);
            return cb_shareEmail_Landroid_content_Context_;
        }

        /// <summary>
        /// Wraps the Context and forwards it to the managed ShareEmail.
        /// </summary>
        static void n_ShareEmail_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ShareEmail(context);
        }

        IntPtr id_shareEmail_Landroid_content_Context_;
        /// <summary>
        /// Calls the Java shareEmail with the given Context; the signature
        /// "(Landroid/content/Context;)V" takes one Context and returns nothing.
        /// </summary>
        public unsafe void ShareEmail(Context p0)
        {
            if (id_shareEmail_Landroid_content_Context_ == IntPtr.Zero)
                id_shareEmail_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "shareEmail", "(Landroid/content/Context;)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_shareEmail_Landroid_content_Context_, args);
        }

        // shareSms(Context)
        static Delegate cb_shareSms_Landroid_content_Context_;
        /// <summary>
        /// Caches the callback delegate for shareSms; it has the same shape as the shareEmail
        /// callback.
        /// </summary>
        static Delegate GetShareSms_Landroid_content_Context_Handler()
        {
            if (cb_shareSms_Landroid_content_Context_ == null)
                cb_shareSms_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ShareSms_Landroid_content_Context_);
            return cb_shareSms_Landroid_content_Context_;
        }

        /// <summary>
        /// Wraps the Context and forwards it to the managed ShareSms.
        /// </summary>
        static void n_ShareSms_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Context context = Java.Lang.Object.GetObject<Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.ShareSms(context);
        }

        IntPtr id_shareSms_Landroid_content_Context_;
        /// <summary>
        /// Same pattern as ShareEmail, aimed at the Java method named shareSms.
        /// </summary>
        public unsafe void ShareSms(Context p0)
        {
            if (id_shareSms_Landroid_content_Context_ == IntPtr.Zero)
                id_shareSms_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "shareSms", "(Landroid/content/Context;)V");
            JValue* args = stackalloc JValue[1];
            args[0] = new JValue(p0);
            JNIEnv.CallVoidMethod(Handle, id_shareSms_Landroid_content_Context_, args);
        }

        // shareTo(Activity, SHARE_MEDIA, String, byte[])
        static Delegate cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB;
        /// <summary>
        /// Caches the callback delegate for the four-argument shareTo; the byte array also arrives
        /// as one JNI reference.
        /// </summary>
        static Delegate GetShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayBHandler()
        {
            if (cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB == null)
                cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB);
            return cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Unpacks an Activity, a platform, a string and a byte array, forwards them, then copies
        /// the bytes back into the Java array so that changes made by the managed implementation
        /// reach Java.
        /// </summary>
        static void n_ShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Activity activity = Java.Lang.Object.GetObject<Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            ShareMedia platform = Java.Lang.Object.GetObject<ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            string text = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // GetArray with typeof(byte) copies the Java byte array into a new managed byte[] of
            // the same length.
            byte[] data = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.ShareTo(activity, platform, text, data);
            // A null Java array leaves data null, so the copy back is skipped.
            if (data != null)
                JNIEnv.CopyArray(data, native_p3);
        }

        IntPtr id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB;
        /// <summary>
        /// The signature ends in "[B)V": a Java byte array as the last argument and a void return.
        /// The string and the bytes are both turned into Java objects before the call.
        /// </summary>
        public unsafe void ShareTo(Activity p0, ShareMedia p1, string p2, byte[] p3)
        {
            if (id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB == IntPtr.Zero)
                id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB = JNIEnv.GetMethodID(class_ref, "shareTo", "(Landroid/app/Activity;Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;[B)V");
            // The string and the array each get a local reference, created before the JValue array
            // is filled.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            JValue* args = stackalloc JValue[4];
            args[0] = new JValue(p0);
            args[1] = new JValue(p1);
            args[2] = new JValue(native_p2);
            args[3] = new JValue(native_p3);
            JNIEnv.CallVoidMethod(Handle, id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB, args);
            // The string reference is always released after the call, whether or not p3 was null.
            JNIEnv.DeleteLocalRef(native_p2);
            // For a non-null p3, the bytes are copied back after the call. For example, if Java
            // overwrote element 0 of a 3-byte array, p3[0] holds the new value afterwards, and
            // then the local array reference is released.
            if (p3 != null)
            {
                JNIEnv.CopyArray(native_p3, p3);
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        // shareTo(Activity, String, byte[])
        static Delegate cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB;
        /// <summary>
        /// Caches the callback delegate for the three-argument shareTo, which has no platform
        /// argument.
        /// </summary>
        static Delegate GetShareTo_Landroid_app_Activity_Ljava_lang_String_arrayBHandler()
        {
            if (cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB == null)
                cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ShareTo_Landroid_app_Activity_Ljava_lang_String_arrayB);
            return cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Same unpacking as the four-argument callback without the platform: Activity, text and
        /// bytes, with the bytes copied back after the managed call.
        /// </summary>
        static void n_ShareTo_Landroid_app_Activity_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IShareService __this = Java.Lang.Object.GetObject<IShareService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Activity activity = Java.Lang.Object.GetObject<Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            string text = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Copies the incoming Java byte array into a managed byte[] before the managed
            // implementation runs.
            byte[] data = (byte[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            __this.ShareTo(activity, text, data);
            if (data != null)
                JNIEnv.CopyArray(data, native_p2);
        }

        IntPtr id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB;
        /// <summary>
        /// Resolves shareTo with the signature "(Landroid/app/Activity;Ljava/lang/String;[B)V".
        /// Because that signature differs from the four-argument one, the two overloads need
        /// separate method IDs even though they share a Java name.
        /// </summary>
        public unsafe void ShareTo(Activity p0, string p1, byte[] p2)
        {
            if (id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB == IntPtr.Zero)
                id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB = JNIEnv.GetMethodID(class_ref, "shareTo", "(Landroid/app/Activity;Ljava/lang/String;[B)V");
            // The string and the byte array are turned into Java objects first, because args[1]
            // and args[2] must hold their references.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            JValue* args = stackalloc JValue[3];
            args[0] = new JValue(p0);
            args[1] = new JValue(native_p1);
            args[2] = new JValue(native_p2);
            JNIEnv.CallVoidMethod(Handle, id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB, args);
            // Releases the local string reference once the Java call has returned.
            JNIEnv.DeleteLocalRef(native_p1);
            // The copy back and the release of the array reference only happen for a non-null p2,
            // so Java-side changes to the bytes become visible in the caller's array.
            if (p2 != null)
            {
                JNIEnv.CopyArray(native_p2, p2);
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }
    }
}
