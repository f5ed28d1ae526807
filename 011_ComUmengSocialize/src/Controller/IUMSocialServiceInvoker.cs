/*
 * Wraps a Java object that implements the UMSocialService interface, so managed code can call it
 * through IUMSocialService and the five service interfaces this class lists, and so Java can reach
 * managed implementations of the same members. Each outbound call looks up a JNI method ID on the
 * instance's runtime class and caches it, then packs the arguments into a stack-allocated JValue
 * block and invokes the Java method. Afterwards it deletes any temporary string or array
 * references and copies arrays back into the caller's managed array. Inbound, each static n_
 * method turns raw JNI handles into managed objects, calls the matching member on the managed
 * object behind the Java receiver, and converts any result back; each paired Get...Handler builds
 * a delegate for its n_ method once and caches it. The constructor must finish first, because it
 * validates the handle and takes the class reference that every method-ID lookup resolves against;
 * Dispose releases that reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Android.App;
using Android.Content;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Media;

namespace Com.Umeng.Socialize.Controller
{
    /// <summary>
    /// Binds this managed type to the Java interface name. DoNotGenerateAcw tells the Android build
    /// not to emit a Java callable wrapper for it, because it only wraps Java objects that already
    /// exist rather than being created from Java.
    /// </summary>
    [Register("com/umeng/socialize/controller/UMSocialService", DoNotGenerateAcw = true)]
    internal class IUMSocialServiceInvoker : global::Java.Lang.Object, IUMSocialService, IAuthService, ICommentService, ILikeService, IShareService, IUserCenterService
    {
        /// <summary>
        /// Class reference resolved once, when the type is first initialized, from the interface's
        /// JNI name. It is shared by all instances and used only by Validate, which tests every
        /// incoming handle against it.
        /// </summary>
        private static IntPtr java_class_ref = JNIEnv.FindClass("com/umeng/socialize/controller/UMSocialService");
        /// <summary>
        /// Global reference to the runtime class of the particular wrapped object, set in the
        /// constructor. Every GetMethodID lookup below resolves against it, so method IDs come from
        /// the concrete class. Zero means not yet set or already released by Dispose.
        /// </summary>
        private IntPtr class_ref;

        /// <summary>
        /// Static helper returning the managed interface for a raw handle. Ownership follows
        /// transfer: TransferLocalRef hands a local reference to the wrapper, while DoNotTransfer
        /// leaves the caller responsible for releasing it.
        /// </summary>
        public static IUMSocialService GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            // Defers to the base lookup, typed as the interface, so callers receive
            // IUMSocialService without casting.
            return global::Java.Lang.Object.GetObject<IUMSocialService>(handle, transfer);
        }

        /// <summary>
        /// Runs as the argument to the base constructor, so a handle whose object does not
        /// implement the Java interface is rejected before any wrapper state exists.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            // JNI IsInstanceOf also accepts any class implementing the interface or a
            // subinterface. A handle to a plain java.lang.String would fail here, and the message
            // would name java.lang.String as the source type and the interface as the target.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
            {
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance(handle), "com.umeng.socialize.controller.UMSocialService"));
            }
            // The handle passes through unchanged, which lets the check sit inline in the
            // constructor chain.
            return handle;
        }

        /// <summary>
        /// Frees the class reference before the base class releases the object handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The zero test skips an instance whose reference was never set or was already
            // deleted, so a second Dispose does not delete the same global reference twice.
            if (class_ref != IntPtr.Zero) JNIEnv.DeleteGlobalRef(class_ref);
            // Resetting to zero also makes later method-ID lookups see no class rather than a
            // dangling reference.
            class_ref = IntPtr.Zero;
            // The base call releases the wrapped object handle itself and runs after this type's
            // own cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Validate runs in the base call, so by the time the body runs Handle is known to
        /// implement the interface.
        /// </summary>
        public IUMSocialServiceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is valid only in the current JNI
            // frame, while class_ref must live as long as this wrapper.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            // Promoting to a global reference keeps the class usable across calls and threads
            // until Dispose deletes it.
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            // The local reference is dropped at once so it does not occupy a slot in the frame's
            // local reference table.
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Reports the wrapped object's runtime class to the Java.Lang.Object base; it is the same
        /// reference the method lookups use.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            // Returns zero after Dispose, because Dispose clears class_ref.
            get { return class_ref; }
        }

        /// <summary>
        /// Reports this invoker type to the base class, paired with ThresholdClass.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(IUMSocialServiceInvoker); }
        }

        /// <summary>
        /// Cached delegate for the getConfig callback; null until GetGetConfigHandler first runs,
        /// then reused.
        /// </summary>
        static Delegate cb_getConfig;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first request and returns the same one afterwards. The static
        /// field keeps that delegate reachable, so the garbage collector cannot reclaim it while
        /// native code may still hold its function pointer.
        /// </summary>
        static Delegate GetGetConfigHandler()
        {
            // The cast to Func picks the exact delegate shape: environment pointer, receiver
            // handle, and an object handle returned.
            if (cb_getConfig == null)
                cb_getConfig = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetConfig);
            return cb_getConfig;
        }

        /// <summary>
        /// Shaped as a JNI native entry point: the environment pointer and the receiver handle come
        /// first, then any arguments.
        /// </summary>
        static IntPtr n_GetConfig(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the receiver reference belongs to the JNI caller; the managed
            // wrapper must not delete it.
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives the Config value back as a new local reference that the Java
            // side then owns.
            return JNIEnv.ToLocalJniHandle(__this.Config);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the setConfig callback, which takes one object argument and returns
        /// nothing.
        /// </summary>
        static Delegate cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy pattern as the getter's handler, but with an Action because setConfig has a
        /// void return.
        /// </summary>
        static Delegate GetSetConfig_Lcom_umeng_socialize_bean_SocializeConfig_Handler()
        {
            // Action with three handles: environment, receiver, and the SocializeConfig argument.
            if (cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ == null)
                cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetConfig_Lcom_umeng_socialize_bean_SocializeConfig_);
            return cb_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
        }

        /// <summary>
        /// Receives the SocializeConfig as a raw handle alongside the receiver.
        /// </summary>
        static void n_SetConfig_Lcom_umeng_socialize_bean_SocializeConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming config without taking ownership, since the caller still holds
            // that reference.
            SocializeConfig p0 = global::Java.Lang.Object.GetObject<SocializeConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Goes through the managed Config setter, so a managed implementation receives the
            // same object Java passed.
            __this.Config = p0;
        }
#pragma warning restore 0169

        /// <summary>
        /// Method IDs are cached per instance, not statically, because they come from class_ref,
        /// the runtime class of this particular object. IntPtr.Zero marks an ID that has not been
        /// looked up yet.
        /// </summary>
        IntPtr id_getConfig;
        /// <summary>
        /// The setter keeps its own cached ID because setConfig is a separate Java method with a
        /// different signature.
        /// </summary>
        IntPtr id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
        /// <summary>
        /// Getter and setter map to the separate Java methods getConfig and setConfig, and each is
        /// resolved the first time it is used.
        /// </summary>
        public unsafe SocializeConfig Config
        {
            get
            {
                // First read resolves getConfig with the JNI signature
                // ()Lcom/umeng/socialize/bean/SocializeConfig; meaning no arguments and an object
                // return; later reads skip the lookup.
                if (id_getConfig == IntPtr.Zero)
                    id_getConfig = JNIEnv.GetMethodID(class_ref, "getConfig", "()Lcom/umeng/socialize/bean/SocializeConfig;");
                // CallObjectMethod returns a local reference, and TransferLocalRef lets the
                // wrapper take it over so it is released with that wrapper rather than left in the
                // frame.
                return global::Java.Lang.Object.GetObject<SocializeConfig>(JNIEnv.CallObjectMethod(Handle, id_getConfig), JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                // The signature (L...SocializeConfig;)V marks one object argument and a void
                // result.
                if (id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ == IntPtr.Zero)
                    id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_ = JNIEnv.GetMethodID(class_ref, "setConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V");
                // A single JValue slot holds the Java handle of value. stackalloc keeps the block
                // on the stack, so it vanishes when the setter returns and needs no freeing.
                JValue* __args = stackalloc JValue[1];
                // JValue wraps the managed object's underlying handle, so Java receives the same
                // Java object.
                __args[0] = new JValue(value);
                // Void call: nothing comes back, so no reference needs releasing afterwards.
                JNIEnv.CallVoidMethod(Handle, id_setConfig_Lcom_umeng_socialize_bean_SocializeConfig_, __args);
            }
        }

        /// <summary>
        /// Cached delegate for the getEntity callback; there is no setter counterpart.
        /// </summary>
        static Delegate cb_getEntity;
#pragma warning disable 0169
        /// <summary>
        /// Built once, on the first request, and the same delegate is returned on every call after
        /// that.
        /// </summary>
        static Delegate GetGetEntityHandler()
        {
            if (cb_getEntity == null)
                cb_getEntity = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetEntity);
            return cb_getEntity;
        }

        /// <summary>
        /// Resolves the receiver, reads the managed Entity, and hands it back as a fresh local
        /// reference for the Java caller.
        /// </summary>
        static IntPtr n_GetEntity(IntPtr jnienv, IntPtr native__this)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The returned handle is a new local reference created by ToLocalJniHandle, not one
            // owned by the managed wrapper.
            return JNIEnv.ToLocalJniHandle(__this.Entity);
        }
#pragma warning restore 0169

        /// <summary>
        /// Only a getter exists for Entity, so only the getEntity ID is cached.
        /// </summary>
        IntPtr id_getEntity;
        /// <summary>
        /// Read-only view of the Java getEntity result; each read makes a new JNI call rather than
        /// returning a stored value.
        /// </summary>
        public unsafe SocializeEntity Entity
        {
            get
            {
                // The signature ()Lcom/umeng/socialize/bean/SocializeEntity; means no arguments
                // and an entity object returned.
                if (id_getEntity == IntPtr.Zero)
                    id_getEntity = JNIEnv.GetMethodID(class_ref, "getEntity", "()Lcom/umeng/socialize/bean/SocializeEntity;");
                // TransferLocalRef hands the returned local reference to the wrapper so it is not
                // left open in the frame.
                return global::Java.Lang.Object.GetObject<SocializeEntity>(JNIEnv.CallObjectMethod(Handle, id_getEntity), JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the hasShareContent callback, which returns a boolean.
        /// </summary>
        static Delegate cb_hasShareContent;
#pragma warning disable 0169
        /// <summary>
        /// Func with a bool result, so the managed answer goes straight back to Java as a JNI
        /// boolean.
        /// </summary>
        static Delegate GetHasShareContentHandler()
        {
            if (cb_hasShareContent == null)
                cb_hasShareContent = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_HasShareContent);
            return cb_hasShareContent;
        }

        /// <summary>
        /// Reads HasShareContent from the managed implementation and returns it unchanged.
        /// </summary>
        static bool n_HasShareContent(IntPtr jnienv, IntPtr native__this)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasShareContent;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for hasShareContent on this instance's runtime class.
        /// </summary>
        IntPtr id_hasShareContent;
        /// <summary>
        /// Queries Java on every read; the value is never cached on the managed side, so it always
        /// reflects current Java state.
        /// </summary>
        public unsafe bool HasShareContent
        {
            get
            {
                // ()Z: no arguments and a boolean return, so CallBooleanMethod runs without an
                // argument block.
                if (id_hasShareContent == IntPtr.Zero)
                    id_hasShareContent = JNIEnv.GetMethodID(class_ref, "hasShareContent", "()Z");
                // The JNI boolean comes back already converted to a C# bool.
                return JNIEnv.CallBooleanMethod(Handle, id_hasShareContent);
            }
        }

        /// <summary>
        /// Cached delegate for the hasShareImage callback.
        /// </summary>
        static Delegate cb_hasShareImage;
#pragma warning disable 0169
        /// <summary>
        /// Built on first use, with the same shape as the hasShareContent handler: environment,
        /// receiver, bool result.
        /// </summary>
        static Delegate GetHasShareImageHandler()
        {
            if (cb_hasShareImage == null)
                cb_hasShareImage = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_HasShareImage);
            return cb_hasShareImage;
        }

        /// <summary>
        /// Returns the managed HasShareImage value to Java.
        /// </summary>
        static bool n_HasShareImage(IntPtr jnienv, IntPtr native__this)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.HasShareImage;
        }
#pragma warning restore 0169

        /// <summary>
        /// Separate cached ID for hasShareImage; it shares the ()Z signature with hasShareContent
        /// but is a different method.
        /// </summary>
        IntPtr id_hasShareImage;
        /// <summary>
        /// Like HasShareContent, each read is a fresh Java call.
        /// </summary>
        public unsafe bool HasShareImage
        {
            get
            {
                // Resolved by name hasShareImage; the ()Z signature alone would not tell the two
                // boolean getters apart.
                if (id_hasShareImage == IntPtr.Zero)
                    id_hasShareImage = JNIEnv.GetMethodID(class_ref, "hasShareImage", "()Z");
                // No arguments, so no JValue block is allocated for this call.
                return JNIEnv.CallBooleanMethod(Handle, id_hasShareImage);
            }
        }

        /// <summary>
        /// Cached delegate for the follow callback, which carries four arguments including a String
        /// array.
        /// </summary>
        static Delegate cb_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Returns the one delegate for follow, building it the first time.
        /// </summary>
        static Delegate GetFollow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_Handler()
        {
            // Six handles in the Action: environment, receiver, then context, platform, status
            // listener and the String array.
            if (cb_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_ == null)
                cb_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_);
            return cb_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_;
        }

        /// <summary>
        /// Unpacks four Java arguments before calling the managed Follow.
        /// </summary>
        static void n_Follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Each object argument is wrapped with DoNotTransfer, because the JNI caller still
            // owns these references.
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java String[] into a new managed string[], so the managed side
            // works on a copy, not on the Java array itself.
            string[] p3 = (string[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(string));
            // The managed implementation may change elements of p3 during this call.
            __this.Follow(p0, p1, p2, p3);
            // When the copy produced no managed array there is nothing to write back. Otherwise
            // CopyArray pushes the managed elements into the Java array, so changes reach the Java
            // caller.
            if (p3 != null)
                JNIEnv.CopyArray(p3, native_p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for follow with its full Context, SHARE_MEDIA, MulStatusListener and String[]
        /// signature.
        /// </summary>
        IntPtr id_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_;
        /// <summary>
        /// params lets callers list strings inline. For example, Follow(ctx, media, listener, "a",
        /// "b") builds a two-element array for p3.
        /// </summary>
        public unsafe void Follow(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2, params string[] p3)
        {
            // The signature's final [Ljava/lang/String; marks the String array, and $ in
            // SocializeListeners$MulStatusListener marks a nested Java type.
            if (id_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_ == IntPtr.Zero)
                id_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_ = JNIEnv.GetMethodID(class_ref, "follow", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Ljava/lang/String;)V");
            // NewArray creates a Java String[] holding copies of p3's elements, as a local
            // reference; the Java method sees that copy, not the managed array.
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            // Four slots, filled in the signature's order: context, platform, listener, then the
            // array handle.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // The array goes in as its raw handle, not as a managed object.
            __args[3] = new JValue(native_p3);
            // Blocks until the Java follow method returns, and only then is the array read back.
            JNIEnv.CallVoidMethod(Handle, id_follow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_, __args);
            // Only a non-null p3 has a Java copy to read back.
            if (p3 != null)
            {
                // Copies any element changes made on the Java side back into the caller's array.
                // In the two-string example above, both managed entries are refreshed from the
                // Java array.
                JNIEnv.CopyArray(native_p3, p3);
                // The local array reference is released once its contents have been read back.
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        /// <summary>
        /// Cached delegate for the getFriends callback.
        /// </summary>
        static Delegate cb_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates the getFriends delegate and keeps it in the static field.
        /// </summary>
        static Delegate GetGetFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler()
        {
            // Action taking environment, receiver, and three argument handles.
            if (cb_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
                cb_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_GetFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
            return cb_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
        }

        /// <summary>
        /// The argument order here is context, listener, platform. The handle positions must follow
        /// the Java signature, which differs from methods that pass the platform second.
        /// </summary>
        static void n_GetFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The fetch-friends listener is wrapped by its managed interface type; DoNotTransfer
            // leaves the reference owned by the caller.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p2, JniHandleOwnership.DoNotTransfer);
            // Passes the three wrapped values to the managed GetFriends in the same order they
            // arrived.
            __this.GetFriends(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for getFriends; it resolves against class_ref on first use.
        /// </summary>
        IntPtr id_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
        /// <summary>
        /// Forwards to Java getFriends. Results presumably arrive through the listener, since the
        /// method itself returns void.
        /// </summary>
        public unsafe void GetFriends(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener p1, global::Com.Umeng.Socialize.Bean.ShareMedia p2)
        {
            // The signature lists Context, FetchFriendsListener and SHARE_MEDIA, with a void
            // return.
            if (id_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
                id_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID(class_ref, "getFriends", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$FetchFriendsListener;Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
            // Three slots matching the signature order: the platform is last here.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // All three arguments are object handles owned by their managed wrappers, so nothing
            // needs deleting after the call.
            JNIEnv.CallVoidMethod(Handle, id_getFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
        }

        /// <summary>
        /// Cached delegate for the getPlatformInfo callback.
        /// </summary>
        static Delegate cb_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getPlatformInfo delegate on first request.
        /// </summary>
        static Delegate GetGetPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler()
        {
            // Five-handle Action: environment, receiver, context, platform, data listener.
            if (cb_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == null)
                cb_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_GetPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_);
            return cb_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        }

        /// <summary>
        /// The order here is context, platform, listener, with the platform second, unlike
        /// getFriends.
        /// </summary>
        static void n_GetPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The data listener is wrapped through its managed interface without taking ownership.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            // The managed GetPlatformInfo receives the arguments in Java order.
            __this.GetPlatformInfo(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for getPlatformInfo on this instance's class.
        /// </summary>
        IntPtr id_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        /// <summary>
        /// Void Java call; any information comes back through p2 rather than a return value.
        /// </summary>
        public unsafe void GetPlatformInfo(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2)
        {
            // Context, SHARE_MEDIA and UMDataListener in the signature, with a void result.
            if (id_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == IntPtr.Zero)
                id_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNIEnv.GetMethodID(class_ref, "getPlatformInfo", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V");
            // Three argument slots, with the platform in the second position.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Only object handles are passed, so nothing is released afterwards.
            JNIEnv.CallVoidMethod(Handle, id_getPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the getUserInfo callback.
        /// </summary>
        static Delegate cb_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getUserInfo delegate on first use.
        /// </summary>
        static Delegate GetGetUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_Handler()
        {
            // Four-handle Action: environment, receiver, context and user listener.
            if (cb_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_ == null)
                cb_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_);
            return cb_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_;
        }

        /// <summary>
        /// Takes only a context and a fetch-user listener; no platform is passed.
        /// </summary>
        static void n_GetUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The listener handle is wrapped as IFetchUserListener and still owned by the caller.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Forwards both wrapped arguments to the managed GetUserInfo.
            __this.GetUserInfo(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the two-argument getUserInfo.
        /// </summary>
        IntPtr id_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_;
        /// <summary>
        /// Two-argument void call into Java.
        /// </summary>
        public unsafe void GetUserInfo(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener p1)
        {
            // The signature pairs Context with FetchUserListener, which is nested in
            // SocializeListeners, as the $ shows.
            if (id_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_ == IntPtr.Zero)
                id_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_ = JNIEnv.GetMethodID(class_ref, "getUserInfo", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$FetchUserListener;)V");
            // Two slots: context first, listener second.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Void call; nothing is returned to convert.
            JNIEnv.CallVoidMethod(Handle, id_getUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the initEntity callback.
        /// </summary>
        static Delegate cb_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Creates and caches the initEntity delegate.
        /// </summary>
        static Delegate GetInitEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Action over environment, receiver, context and client listener.
            if (cb_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_InitEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Receives a context and a client listener.
        /// </summary>
        static void n_InitEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The SocializeClientListener handle becomes its managed interface wrapper without
            // taking ownership.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Calls the managed InitEntity with both arguments.
            __this.InitEntity(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for initEntity.
        /// </summary>
        IntPtr id_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Forwards to Java initEntity.
        /// </summary>
        public unsafe void InitEntity(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
        {
            // Context plus SocializeClientListener, void return.
            if (id_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "initEntity", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Two argument slots in signature order.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // No temporary references are created, so there is nothing to clean up afterwards.
            JNIEnv.CallVoidMethod(Handle, id_initEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the one-argument registerListener callback.
        /// </summary>
        static Delegate cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the listener-only overload.
        /// </summary>
        static Delegate GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler()
        {
            // The Func returns bool, so the registration result passes straight back to Java.
            if (cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
                cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
            return cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
        }

        /// <summary>
        /// CallbackConfig.ICallbackListener is a nested type; in JNI names it appears as
        /// CallbackConfig$ICallbackListener.
        /// </summary>
        static bool n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the listener handle without taking it over.
            global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed RegisterListener decides the boolean result, which is returned as is.
            bool __ret = __this.RegisterListener(p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the one-argument registerListener overload; the int overload below keeps
        /// its own.
        /// </summary>
        IntPtr id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
        /// <summary>
        /// Registers a callback listener on the Java object and returns Java's boolean answer.
        /// </summary>
        public unsafe bool RegisterListener(global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0)
        {
            // The signature ends in )Z, so Java returns a boolean.
            if (id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
                id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID(class_ref, "registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z");
            // One slot holds the listener handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // CallBooleanMethod converts the JNI boolean into a C# bool.
            bool __ret = JNIEnv.CallBooleanMethod(Handle, id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the registerListener overload that also takes an int.
        /// </summary>
        static Delegate cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the listener-plus-int overload.
        /// </summary>
        static Delegate GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_IHandler()
        {
            // The Func mixes handle and value parameters: the int stays an int across the
            // boundary.
            if (cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I == null)
                cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, int, bool>)n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I);
            return cb_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
        }

        /// <summary>
        /// The int arrives by value, so it needs no conversion and no ownership handling.
        /// </summary>
        static bool n_RegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Passes both the listener and the int to the managed overload.
            bool __ret = __this.RegisterListener(p0, p1);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Both overloads share the Java name registerListener; only the signature ending in I)Z
        /// picks this one, which is why each keeps its own cached ID.
        /// </summary>
        IntPtr id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I;
        /// <summary>
        /// Same registration as above, plus an int argument whose meaning the code here does not
        /// show.
        /// </summary>
        public unsafe bool RegisterListener(global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0, int p1)
        {
            // Lookup by name and full signature: (L...ICallbackListener;I)Z.
            if (id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I == IntPtr.Zero)
                id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I = JNIEnv.GetMethodID(class_ref, "registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z");
            // Two slots: the listener handle, then the int value.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Returns the boolean result from Java unchanged.
            bool __ret = JNIEnv.CallBooleanMethod(Handle, id_registerListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_I, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the two-argument setAppWebSite callback.
        /// </summary>
        static Delegate cb_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the platform-plus-string overload.
        /// </summary>
        static Delegate GetSetAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_Handler()
        {
            // Action with four handles: environment, receiver, platform and string.
            if (cb_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_ == null)
                cb_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_);
            return cb_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_;
        }

        /// <summary>
        /// Converts both Java arguments before calling the managed overload.
        /// </summary>
        static void n_SetAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p0, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a managed string; DoNotTransfer leaves the JNI
            // reference with the caller.
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // The overload taking a ShareMedia first is chosen by the argument types.
            __this.SetAppWebSite(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the two-argument setAppWebSite; the one-string overload keeps its own ID.
        /// </summary>
        IntPtr id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_;
        /// <summary>
        /// Sets a website string for one platform on the Java object.
        /// </summary>
        public unsafe void SetAppWebSite(global::Com.Umeng.Socialize.Bean.ShareMedia p0, string p1)
        {
            // The signature (L...SHARE_MEDIA;Ljava/lang/String;)V distinguishes this overload from
            // the one-string form.
            if (id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_ == IntPtr.Zero)
                id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAppWebSite", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;)V");
            // NewString makes a Java string from p1 as a local reference that this method owns.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // Two slots: the platform object, then the new string handle.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            // The Java string must stay alive until this call returns, which is why it is deleted
            // only after the call.
            JNIEnv.CallVoidMethod(Handle, id_setAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_, __args);
            // Deleting the local reference frees its slot in the JNI frame; the Java side keeps
            // its own reference if it stored the string.
            JNIEnv.DeleteLocalRef(native_p1);
        }

        /// <summary>
        /// Cached delegate for the one-string setAppWebSite callback.
        /// </summary>
        static Delegate cb_setAppWebSite_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the overload with only a string.
        /// </summary>
        static Delegate GetSetAppWebSite_Ljava_lang_String_Handler()
        {
            // Action over environment, receiver and one string handle.
            if (cb_setAppWebSite_Ljava_lang_String_ == null)
                cb_setAppWebSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetAppWebSite_Ljava_lang_String_);
            return cb_setAppWebSite_Ljava_lang_String_;
        }

        /// <summary>
        /// Only a string arrives here; no platform is passed.
        /// </summary>
        static void n_SetAppWebSite_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into managed memory.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Calls the single-argument managed overload.
            __this.SetAppWebSite(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the (Ljava/lang/String;)V overload of setAppWebSite.
        /// </summary>
        IntPtr id_setAppWebSite_Ljava_lang_String_;
        /// <summary>
        /// Sets a website string without naming a platform.
        /// </summary>
        public unsafe void SetAppWebSite(string p0)
        {
            // Same Java name as the two-argument form; the signature selects this one.
            if (id_setAppWebSite_Ljava_lang_String_ == IntPtr.Zero)
                id_setAppWebSite_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setAppWebSite", "(Ljava/lang/String;)V");
            // Temporary Java string owned by this method until the call completes.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            // One argument slot for the string handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            JNIEnv.CallVoidMethod(Handle, id_setAppWebSite_Ljava_lang_String_, __args);
            // Releases the temporary string after the call returns.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        /// <summary>
        /// Cached delegate for the setCustomId callback.
        /// </summary>
        static Delegate cb_setCustomId_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the setCustomId delegate on first request.
        /// </summary>
        static Delegate GetSetCustomId_Ljava_lang_String_Handler()
        {
            // Action with environment, receiver and a string handle.
            if (cb_setCustomId_Ljava_lang_String_ == null)
                cb_setCustomId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetCustomId_Ljava_lang_String_);
            return cb_setCustomId_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives one Java string to forward as the custom id.
        /// </summary>
        static void n_SetCustomId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the string to managed form with DoNotTransfer.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Forwards the managed string to SetCustomId.
            __this.SetCustomId(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setCustomId.
        /// </summary>
        IntPtr id_setCustomId_Ljava_lang_String_;
        /// <summary>
        /// Passes a custom id string to Java.
        /// </summary>
        public unsafe void SetCustomId(string p0)
        {
            // One String argument, void return.
            if (id_setCustomId_Ljava_lang_String_ == IntPtr.Zero)
                id_setCustomId_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setCustomId", "(Ljava/lang/String;)V");
            // The Java string copy lives only for this call.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            // Void call with a single string argument.
            JNIEnv.CallVoidMethod(Handle, id_setCustomId_Ljava_lang_String_, __args);
            // The temporary string is deleted once Java has returned.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        /// <summary>
        /// Cached delegate for the setEntityName callback.
        /// </summary>
        static Delegate cb_setEntityName_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setEntityName delegate on first use.
        /// </summary>
        static Delegate GetSetEntityName_Ljava_lang_String_Handler()
        {
            // Three-handle Action: environment, receiver and the name string.
            if (cb_setEntityName_Ljava_lang_String_ == null)
                cb_setEntityName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetEntityName_Ljava_lang_String_);
            return cb_setEntityName_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the entity name as a Java string.
        /// </summary>
        static void n_SetEntityName_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Managed copy of the name.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Hands the name to the managed SetEntityName.
            __this.SetEntityName(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setEntityName.
        /// </summary>
        IntPtr id_setEntityName_Ljava_lang_String_;
        /// <summary>
        /// Sends an entity name to the Java object.
        /// </summary>
        public unsafe void SetEntityName(string p0)
        {
            // Signature (Ljava/lang/String;)V.
            if (id_setEntityName_Ljava_lang_String_ == IntPtr.Zero)
                id_setEntityName_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setEntityName", "(Ljava/lang/String;)V");
            // Local string reference owned by this method.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            // The string handle stays valid for the whole call.
            JNIEnv.CallVoidMethod(Handle, id_setEntityName_Ljava_lang_String_, __args);
            // Freed straight after the call.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        /// <summary>
        /// Cached delegate for the setGlobalConfig callback.
        /// </summary>
        static Delegate cb_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
#pragma warning disable 0169
        /// <summary>
        /// Creates the setGlobalConfig delegate on first use.
        /// </summary>
        static Delegate GetSetGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_Handler()
        {
            // Action with environment, receiver and a SocializeConfig handle.
            if (cb_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_ == null)
                cb_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_);
            return cb_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
        }

        /// <summary>
        /// Takes one SocializeConfig from Java, like the Config setter callback, but targets a
        /// separate method.
        /// </summary>
        static void n_SetGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the config without taking ownership of the caller's reference.
            SocializeConfig p0 = global::Java.Lang.Object.GetObject<SocializeConfig>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Calls SetGlobalConfig, not the Config property setter; these are distinct members.
            __this.SetGlobalConfig(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setGlobalConfig, separate from setConfig.
        /// </summary>
        IntPtr id_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_;
        /// <summary>
        /// Passes a SocializeConfig to Java setGlobalConfig; unlike the Config setter, this is a
        /// method call.
        /// </summary>
        public unsafe void SetGlobalConfig(global::Com.Umeng.Socialize.Bean.SocializeConfig p0)
        {
            // Same argument type as setConfig but a different Java method name.
            if (id_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_ == IntPtr.Zero)
                id_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_ = JNIEnv.GetMethodID(class_ref, "setGlobalConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V");
            // One slot for the config's handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void call; the config handle belongs to its managed wrapper, so nothing is released
            // here.
            JNIEnv.CallVoidMethod(Handle, id_setGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_, __args);
        }

        /// <summary>
        /// Cached delegate for the setShareContent callback.
        /// </summary>
        static Delegate cb_setShareContent_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setShareContent delegate on first use.
        /// </summary>
        static Delegate GetSetShareContent_Ljava_lang_String_Handler()
        {
            // Action over environment, receiver and a content string.
            if (cb_setShareContent_Ljava_lang_String_ == null)
                cb_setShareContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShareContent_Ljava_lang_String_);
            return cb_setShareContent_Ljava_lang_String_;
        }

        /// <summary>
        /// Receives the share text as a Java string.
        /// </summary>
        static void n_SetShareContent_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copied into a managed string.
            string p0 = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            // Forwards the text to SetShareContent.
            __this.SetShareContent(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setShareContent.
        /// </summary>
        IntPtr id_setShareContent_Ljava_lang_String_;
        /// <summary>
        /// Sets the share text on the Java object; HasShareContent reads state on the same Java
        /// object.
        /// </summary>
        public unsafe void SetShareContent(string p0)
        {
            // (Ljava/lang/String;)V: one string, void result.
            if (id_setShareContent_Ljava_lang_String_ == IntPtr.Zero)
                id_setShareContent_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setShareContent", "(Ljava/lang/String;)V");
            // Temporary Java copy of the text.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(native_p0);
            // The call completes before the temporary string is removed.
            JNIEnv.CallVoidMethod(Handle, id_setShareContent_Ljava_lang_String_, __args);
            // Releases the temporary string reference.
            JNIEnv.DeleteLocalRef(native_p0);
        }

        /// <summary>
        /// Cached delegate for the setShareImage callback.
        /// </summary>
        static Delegate cb_setShareImage_Lcom_umeng_socialize_media_UMImage_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setShareImage delegate on first use.
        /// </summary>
        static Delegate GetSetShareImage_Lcom_umeng_socialize_media_UMImage_Handler()
        {
            // Action with environment, receiver and an image handle.
            if (cb_setShareImage_Lcom_umeng_socialize_media_UMImage_ == null)
                cb_setShareImage_Lcom_umeng_socialize_media_UMImage_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShareImage_Lcom_umeng_socialize_media_UMImage_);
            return cb_setShareImage_Lcom_umeng_socialize_media_UMImage_;
        }

        /// <summary>
        /// Receives one UMImage object.
        /// </summary>
        static void n_SetShareImage_Lcom_umeng_socialize_media_UMImage_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The image is wrapped as a UMImage without taking ownership.
            global::Com.Umeng.Socialize.Media.UMImage p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.UMImage>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Calls the managed SetShareImage.
            __this.SetShareImage(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setShareImage.
        /// </summary>
        IntPtr id_setShareImage_Lcom_umeng_socialize_media_UMImage_;
        /// <summary>
        /// Sets a share image on the Java object; HasShareImage reads state on the same Java
        /// object.
        /// </summary>
        public unsafe void SetShareImage(global::Com.Umeng.Socialize.Media.UMImage p0)
        {
            // The argument type UMImage lives in the media package, as the signature shows.
            if (id_setShareImage_Lcom_umeng_socialize_media_UMImage_ == IntPtr.Zero)
                id_setShareImage_Lcom_umeng_socialize_media_UMImage_ = JNIEnv.GetMethodID(class_ref, "setShareImage", "(Lcom/umeng/socialize/media/UMImage;)V");
            // One slot for the image handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void call with an object argument owned by its managed wrapper.
            JNIEnv.CallVoidMethod(Handle, id_setShareImage_Lcom_umeng_socialize_media_UMImage_, __args);
        }

        /// <summary>
        /// Cached delegate for the setShareMedia callback, which returns a boolean.
        /// </summary>
        static Delegate cb_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setShareMedia delegate on first use.
        /// </summary>
        static Delegate GetSetShareMedia_Lcom_umeng_socialize_media_UMediaObject_Handler()
        {
            // Func with a bool result: the managed answer is returned to Java.
            if (cb_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_ == null)
                cb_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_SetShareMedia_Lcom_umeng_socialize_media_UMediaObject_);
            return cb_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_;
        }

        /// <summary>
        /// The argument is typed by the media-object interface, not a concrete class.
        /// </summary>
        static bool n_SetShareMedia_Lcom_umeng_socialize_media_UMediaObject_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped as IUMediaObject, so any Java object implementing UMediaObject fits.
            global::Com.Umeng.Socialize.Media.IUMediaObject p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Returns whatever the managed SetShareMedia reports.
            bool __ret = __this.SetShareMedia(p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setShareMedia.
        /// </summary>
        IntPtr id_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_;
        /// <summary>
        /// Unlike setShareImage, this call returns a boolean from Java.
        /// </summary>
        public unsafe bool SetShareMedia(global::Com.Umeng.Socialize.Media.IUMediaObject p0)
        {
            // The signature (L...UMediaObject;)Z ends in Z for the boolean return.
            if (id_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
                id_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID(class_ref, "setShareMedia", "(Lcom/umeng/socialize/media/UMediaObject;)Z");
            // Single slot for the media object handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // The JNI boolean is returned as a C# bool.
            bool __ret = JNIEnv.CallBooleanMethod(Handle, id_setShareMedia_Lcom_umeng_socialize_media_UMediaObject_, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the setShareType callback.
        /// </summary>
        static Delegate cb_setShareType_Lcom_umeng_socialize_bean_ShareType_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setShareType delegate on first use.
        /// </summary>
        static Delegate GetSetShareType_Lcom_umeng_socialize_bean_ShareType_Handler()
        {
            // Action over environment, receiver and one ShareType handle.
            if (cb_setShareType_Lcom_umeng_socialize_bean_ShareType_ == null)
                cb_setShareType_Lcom_umeng_socialize_bean_ShareType_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShareType_Lcom_umeng_socialize_bean_ShareType_);
            return cb_setShareType_Lcom_umeng_socialize_bean_ShareType_;
        }

        /// <summary>
        /// ShareType crosses JNI as an object handle, not as an int.
        /// </summary>
        static void n_SetShareType_Lcom_umeng_socialize_bean_ShareType_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the ShareType object without taking ownership.
            ShareType p0 = global::Java.Lang.Object.GetObject<ShareType>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Forwards to the managed SetShareType.
            __this.SetShareType(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setShareType.
        /// </summary>
        IntPtr id_setShareType_Lcom_umeng_socialize_bean_ShareType_;
        /// <summary>
        /// Passes a ShareType object to Java.
        /// </summary>
        public unsafe void SetShareType(global::Com.Umeng.Socialize.Bean.ShareType p0)
        {
            // (L...ShareType;)V.
            if (id_setShareType_Lcom_umeng_socialize_bean_ShareType_ == IntPtr.Zero)
                id_setShareType_Lcom_umeng_socialize_bean_ShareType_ = JNIEnv.GetMethodID(class_ref, "setShareType", "(Lcom/umeng/socialize/bean/ShareType;)V");
            // One object slot.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void call; nothing comes back.
            JNIEnv.CallVoidMethod(Handle, id_setShareType_Lcom_umeng_socialize_bean_ShareType_, __args);
        }

        /// <summary>
        /// Cached delegate for the unregisterListener callback.
        /// </summary>
        static Delegate cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the unregisterListener delegate on first use.
        /// </summary>
        static Delegate GetUnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler()
        {
            // Func with a bool result, mirroring registerListener.
            if (cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == null)
                cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, bool>)n_UnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_);
            return cb_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
        }

        /// <summary>
        /// Takes one callback listener, the same type registerListener accepts.
        /// </summary>
        static bool n_UnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped without taking ownership of the caller's reference.
            global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The managed UnregisterListener supplies the boolean result.
            bool __ret = __this.UnregisterListener(p0);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for unregisterListener.
        /// </summary>
        IntPtr id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_;
        /// <summary>
        /// Removes a listener on the Java side and returns Java's boolean answer.
        /// </summary>
        public unsafe bool UnregisterListener(global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0)
        {
            // (L...CallbackConfig$ICallbackListener;)Z.
            if (id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ == IntPtr.Zero)
                id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_ = JNIEnv.GetMethodID(class_ref, "unregisterListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z");
            // One slot holding the listener handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Returns the boolean unchanged.
            bool __ret = JNIEnv.CallBooleanMethod(Handle, id_unregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_, __args);
            return __ret;
        }

        /// <summary>
        /// Cached delegate for the checkTokenExpired callback, which carries an array of platforms.
        /// </summary>
        static Delegate cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the checkTokenExpired delegate on first use.
        /// </summary>
        static Delegate GetCheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler()
        {
            // Five handles: environment, receiver, context, platform array and data listener.
            if (cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == null)
                cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_CheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_);
            return cb_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        }

        /// <summary>
        /// The platform array sits in the middle position, between the context and the listener.
        /// </summary>
        static void n_CheckTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // GetArray converts the Java SHARE_MEDIA[] into a new managed ShareMedia[] of
            // wrappers, a copy rather than a view of the Java array.
            global::Com.Umeng.Socialize.Bean.ShareMedia[] p1 = (global::Com.Umeng.Socialize.Bean.ShareMedia[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(global::Com.Umeng.Socialize.Bean.ShareMedia));
            // The data listener is wrapped as IUMDataListener.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IAuthService)__this).CheckTokenExpired(p0, p1, p2);
            // Dispatches through the IAuthService view of the managed object, where a failing cast
            // would throw InvalidCastException; when an array was produced, its elements are then
            // written back to the Java array.
            if (p1 != null)
                JNIEnv.CopyArray(p1, native_p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for checkTokenExpired.
        /// </summary>
        IntPtr id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        /// <summary>
        /// Takes a plain array, not params, so callers build the platform array themselves.
        /// </summary>
        public unsafe void CheckTokenExpired(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia[] p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2)
        {
            // [Lcom/umeng/socialize/bean/SHARE_MEDIA; in the signature is an object array of
            // SHARE_MEDIA.
            if (id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == IntPtr.Zero)
                id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNIEnv.GetMethodID(class_ref, "checkTokenExpired", "(Landroid/content/Context;[Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V");
            // NewArray builds a Java SHARE_MEDIA[] from the managed wrappers' handles, as a local
            // reference.
            IntPtr native_p1 = JNIEnv.NewArray(p1);
            // Three slots: context, array handle, listener.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(p2);
            // The Java method may read or replace entries in the array copy.
            JNIEnv.CallVoidMethod(Handle, id_checkTokenExpired_Landroid_content_Context_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_, __args);
            // Only a non-null p1 had a Java array created that can be read back.
            if (p1 != null)
            {
                // Pulls any element changes back into the caller's array.
                JNIEnv.CopyArray(native_p1, p1);
                // Releases the local array reference after the copy-back.
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        /// <summary>
        /// Cached delegate for the deleteOauth callback.
        /// </summary>
        static Delegate cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the deleteOauth delegate on first use.
        /// </summary>
        static Delegate GetDeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Five-handle Action: environment, receiver, context, platform, client listener.
            if (cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_DeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Receives a context, one platform and a client listener.
        /// </summary>
        static void n_DeleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The single platform is wrapped as ShareMedia.
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The client listener is wrapped without taking ownership; the call then goes through
            // the IAuthService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IAuthService)__this).DeleteOauth(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for deleteOauth.
        /// </summary>
        IntPtr id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Forwards to Java deleteOauth for one platform.
        /// </summary>
        public unsafe void DeleteOauth(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
        {
            // Context, SHARE_MEDIA and SocializeClientListener, with a void return.
            if (id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "deleteOauth", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Three slots in signature order.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Void call; results, if any, reach p2 from the Java side.
            JNIEnv.CallVoidMethod(Handle, id_deleteOauth_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the doOauthVerify callback.
        /// </summary>
        static Delegate cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the doOauthVerify delegate on first use.
        /// </summary>
        static Delegate GetDoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler()
        {
            // Action over environment, receiver, context, platform and auth listener.
            if (cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == null)
                cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_DoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_);
            return cb_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
        }

        /// <summary>
        /// Same layout as deleteOauth except the listener type is UMAuthListener.
        /// </summary>
        static void n_DoOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Wrapped as IUMAuthListener; the call below goes through the IAuthService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IAuthService)__this).DoOauthVerify(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for doOauthVerify.
        /// </summary>
        IntPtr id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
        /// <summary>
        /// Starts the Java doOauthVerify for one platform.
        /// </summary>
        public unsafe void DoOauthVerify(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p2)
        {
            // The last signature element is SocializeListeners$UMAuthListener.
            if (id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == IntPtr.Zero)
                id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNIEnv.GetMethodID(class_ref, "doOauthVerify", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V");
            // Three argument slots.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Returns once the Java method returns; any later outcome is the listener's concern.
            JNIEnv.CallVoidMethod(Handle, id_doOauthVerify_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the getPlatformKeys callback.
        /// </summary>
        static Delegate cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getPlatformKeys delegate on first use.
        /// </summary>
        static Delegate GetGetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler()
        {
            // Four handles: environment, receiver, context and data listener.
            if (cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == null)
                cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_GetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_);
            return cb_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        }

        /// <summary>
        /// Takes a context and a data listener; no platform argument.
        /// </summary>
        static void n_GetPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The listener becomes IUMDataListener; the call is routed through IAuthService.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((IAuthService)__this).GetPlatformKeys(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for getPlatformKeys.
        /// </summary>
        IntPtr id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_;
        /// <summary>
        /// Two-argument void call into Java.
        /// </summary>
        public unsafe void GetPlatformKeys(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p1)
        {
            // (Landroid/content/Context;L...UMDataListener;)V.
            if (id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ == IntPtr.Zero)
                id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_ = JNIEnv.GetMethodID(class_ref, "getPlatformKeys", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V");
            // Two slots: context, listener.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Nothing to release after this call.
            JNIEnv.CallVoidMethod(Handle, id_getPlatformKeys_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the uploadToken callback.
        /// </summary>
        static Delegate cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the uploadToken delegate on first use.
        /// </summary>
        static Delegate GetUploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Five handles: environment, receiver, context, token and client listener.
            if (cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_UploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// The middle argument is a UMToken object rather than a platform.
        /// </summary>
        static void n_UploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Wraps the token without taking ownership.
            global::Com.Umeng.Socialize.Bean.UMToken p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.UMToken>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Client listener wrapped likewise; dispatch uses the IAuthService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IAuthService)__this).UploadToken(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for uploadToken.
        /// </summary>
        IntPtr id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Sends a UMToken to Java uploadToken.
        /// </summary>
        public unsafe void UploadToken(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.UMToken p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
        {
            // Context, UMToken and SocializeClientListener in the signature.
            if (id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "uploadToken", "(Landroid/content/Context;Lcom/umeng/socialize/bean/UMToken;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Three slots matching that order.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Void call with only object handles, so there is no cleanup.
            JNIEnv.CallVoidMethod(Handle, id_uploadToken_Landroid_content_Context_Lcom_umeng_socialize_bean_UMToken_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the getComments callback, whose last argument is a long.
        /// </summary>
        static Delegate cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J;
#pragma warning disable 0169
        /// <summary>
        /// Builds the getComments delegate on first use.
        /// </summary>
        static Delegate GetGetComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_JHandler()
        {
            // The Action ends in long, so that value crosses JNI by value rather than as a handle.
            if (cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J == null)
                cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, long>)n_GetComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J);
            return cb_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J;
        }

        /// <summary>
        /// p2 arrives as a 64-bit long and is passed on unchanged.
        /// </summary>
        static void n_GetComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The listener type is spelled FetchCommetsListener in both the Java and managed
            // names, and must stay spelled that way to match.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((ICommentService)__this).GetComments(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for getComments.
        /// </summary>
        IntPtr id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J;
        /// <summary>
        /// Forwards to Java getComments with a context, listener and a long.
        /// </summary>
        public unsafe void GetComments(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener p1, long p2)
        {
            // The trailing J in the signature is the JNI code for long.
            if (id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J == IntPtr.Zero)
                id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J = JNIEnv.GetMethodID(class_ref, "getComments", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$FetchCommetsListener;J)V");
            // Three slots; the third holds the long value directly.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // JValue stores p2 as a JNI long.
            __args[2] = new JValue(p2);
            // Dispatched as a void method.
            JNIEnv.CallVoidMethod(Handle, id_getComments_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchCommetsListener_J, __args);
        }

        /// <summary>
        /// Cached delegate for the openComment callback.
        /// </summary>
        static Delegate cb_openComment_Landroid_content_Context_Z;
#pragma warning disable 0169
        /// <summary>
        /// Builds the openComment delegate on first use.
        /// </summary>
        static Delegate GetOpenComment_Landroid_content_Context_ZHandler()
        {
            // The Action ends in bool, so the flag arrives as a value.
            if (cb_openComment_Landroid_content_Context_Z == null)
                cb_openComment_Landroid_content_Context_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, bool>)n_OpenComment_Landroid_content_Context_Z);
            return cb_openComment_Landroid_content_Context_Z;
        }

        /// <summary>
        /// The boolean flag needs no conversion; only the context is wrapped before the
        /// ICommentService call.
        /// </summary>
        static void n_OpenComment_Landroid_content_Context_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            ((ICommentService)__this).OpenComment(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for openComment.
        /// </summary>
        IntPtr id_openComment_Landroid_content_Context_Z;
        /// <summary>
        /// Calls Java openComment with a context and a boolean flag.
        /// </summary>
        public unsafe void OpenComment(global::Android.Content.Context p0, bool p1)
        {
            // Z after the context marks the boolean parameter.
            if (id_openComment_Landroid_content_Context_Z == IntPtr.Zero)
                id_openComment_Landroid_content_Context_Z = JNIEnv.GetMethodID(class_ref, "openComment", "(Landroid/content/Context;Z)V");
            // Two slots: context handle, then the flag.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            // JValue stores p1 as a JNI boolean.
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(Handle, id_openComment_Landroid_content_Context_Z, __args);
        }

        /// <summary>
        /// Cached delegate for the postComment callback, which carries a platform array.
        /// </summary>
        static Delegate cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the postComment delegate on first use.
        /// </summary>
        static Delegate GetPostComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Handler()
        {
            // Six handles: environment, receiver, context, comment, status listener, platform
            // array.
            if (cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
                cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_);
            return cb_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        }

        /// <summary>
        /// Unpacks a comment, a listener and a platform array from Java.
        /// </summary>
        static void n_PostComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The UMComment object is wrapped without taking ownership.
            global::Com.Umeng.Socialize.Bean.UMComment p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.UMComment>(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            // The SHARE_MEDIA[] is copied into a new managed ShareMedia[].
            global::Com.Umeng.Socialize.Bean.ShareMedia[] p3 = (global::Com.Umeng.Socialize.Bean.ShareMedia[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(global::Com.Umeng.Socialize.Bean.ShareMedia));
            ((ICommentService)__this).PostComment(p0, p1, p2, p3);
            // After the ICommentService call, a non-null copy is written back to the Java array.
            if (p3 != null)
                JNIEnv.CopyArray(p3, native_p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for postComment.
        /// </summary>
        IntPtr id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        /// <summary>
        /// params lets callers list platforms inline, e.g. PostComment(ctx, comment, listener, a,
        /// b) builds a two-element array.
        /// </summary>
        public unsafe void PostComment(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.UMComment p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2, params global::Com.Umeng.Socialize.Bean.ShareMedia[] p3)
        {
            // The array type [L...SHARE_MEDIA; is last in the signature.
            if (id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
                id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID(class_ref, "postComment", "(Landroid/content/Context;Lcom/umeng/socialize/bean/UMComment;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
            // Java copy of the platform array as a local reference.
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            // Four slots: context, comment, listener, array handle.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            __args[3] = new JValue(native_p3);
            // Java sees the array copy, not the managed array.
            JNIEnv.CallVoidMethod(Handle, id_postComment_Landroid_content_Context_Lcom_umeng_socialize_bean_UMComment_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
            // Read-back and cleanup happen only when p3 is non-null.
            if (p3 != null)
            {
                // Copies any element changes back into p3.
                JNIEnv.CopyArray(native_p3, p3);
                // Frees the local array reference.
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        /// <summary>
        /// Cached delegate for the likeChange callback.
        /// </summary>
        static Delegate cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the likeChange delegate on first use.
        /// </summary>
        static Delegate GetLikeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Four handles: environment, receiver, context, client listener.
            if (cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_LikeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Receives a context and a client listener.
        /// </summary>
        static void n_LikeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Wraps the listener, then calls through the ILikeService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((ILikeService)__this).LikeChange(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for likeChange.
        /// </summary>
        IntPtr id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Two-argument void call to Java likeChange.
        /// </summary>
        public unsafe void LikeChange(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
        {
            // Context and SocializeClientListener, void return.
            if (id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "likeChange", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Two slots in signature order.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // No temporary references to release.
            JNIEnv.CallVoidMethod(Handle, id_likeChange_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the postLike callback.
        /// </summary>
        static Delegate cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the postLike delegate on first use.
        /// </summary>
        static Delegate GetPostLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Same four-handle shape as likeChange.
            if (cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_PostLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Same arguments as likeChange but for a different Java method.
        /// </summary>
        static void n_PostLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped without ownership; dispatch uses ILikeService.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((ILikeService)__this).PostLike(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for postLike, distinct from likeChange and postUnLike.
        /// </summary>
        IntPtr id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Calls Java postLike.
        /// </summary>
        public unsafe void PostLike(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
        {
            // Resolved by name; the signature is the same as likeChange and postUnLike.
            if (id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "postLike", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Two slots.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_postLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the postUnLike callback.
        /// </summary>
        static Delegate cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the postUnLike delegate on first use.
        /// </summary>
        static Delegate GetPostUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Four-handle Action, like the other like-service callbacks.
            if (cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_PostUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Receives a context and client listener for postUnLike.
        /// </summary>
        static void n_PostUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Wrapped listener; the call goes through the ILikeService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((ILikeService)__this).PostUnLike(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for postUnLike.
        /// </summary>
        IntPtr id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Calls Java postUnLike.
        /// </summary>
        public unsafe void PostUnLike(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
        {
            // Note the capital L in postUnLike: the name must match the Java method exactly.
            if (id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "postUnLike", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Two argument slots.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Void call with no cleanup needed.
            JNIEnv.CallVoidMethod(Handle, id_postUnLike_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the isOpenShareBoard callback.
        /// </summary>
        static Delegate cb_isOpenShareBoard;
#pragma warning disable 0169
        /// <summary>
        /// Builds the isOpenShareBoard delegate on first use.
        /// </summary>
        static Delegate GetIsOpenShareBoardHandler()
        {
            // Func with only environment and receiver in, bool out.
            if (cb_isOpenShareBoard == null)
                cb_isOpenShareBoard = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsOpenShareBoard);
            return cb_isOpenShareBoard;
        }

        /// <summary>
        /// Reads the property through the IShareService view of the managed object.
        /// </summary>
        static bool n_IsOpenShareBoard(IntPtr jnienv, IntPtr native__this)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return ((IShareService)__this).IsOpenShareBoard;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for isOpenShareBoard.
        /// </summary>
        IntPtr id_isOpenShareBoard;
        /// <summary>
        /// Asks Java on every read; no value is stored on the managed side.
        /// </summary>
        public unsafe bool IsOpenShareBoard
        {
            get
            {
                // ()Z: no arguments, boolean result.
                if (id_isOpenShareBoard == IntPtr.Zero)
                    id_isOpenShareBoard = JNIEnv.GetMethodID(class_ref, "isOpenShareBoard", "()Z");
                // Called without an argument block.
                return JNIEnv.CallBooleanMethod(Handle, id_isOpenShareBoard);
            }
        }

        /// <summary>
        /// Cached delegate for the directShare callback.
        /// </summary>
        static Delegate cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the directShare delegate on first use.
        /// </summary>
        static Delegate GetDirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            // Five handles: environment, receiver, context, platform and post listener.
            if (cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_DirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Receives a context, a platform and an SnsPostListener.
        /// </summary>
        static void n_DirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // The post listener is wrapped as ISnsPostListener; dispatch uses the IShareService
            // cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).DirectShare(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for directShare.
        /// </summary>
        IntPtr id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Forwards to Java directShare for one platform.
        /// </summary>
        public unsafe void DirectShare(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
        {
            // Context, SHARE_MEDIA, SnsPostListener; void.
            if (id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "directShare", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Three slots.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Void call; outcomes go to p2.
            JNIEnv.CallVoidMethod(Handle, id_directShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the dismissShareBoard callback.
        /// </summary>
        static Delegate cb_dismissShareBoard;
#pragma warning disable 0169
        /// <summary>
        /// Builds the dismissShareBoard delegate on first use.
        /// </summary>
        static Delegate GetDismissShareBoardHandler()
        {
            // Action with only environment and receiver, since the Java method takes no arguments.
            if (cb_dismissShareBoard == null)
                cb_dismissShareBoard = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_DismissShareBoard);
            return cb_dismissShareBoard;
        }

        /// <summary>
        /// No arguments to convert; only the receiver is resolved.
        /// </summary>
        static void n_DismissShareBoard(IntPtr jnienv, IntPtr native__this)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).DismissShareBoard();
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for dismissShareBoard.
        /// </summary>
        IntPtr id_dismissShareBoard;
        /// <summary>
        /// Calls the no-argument Java dismissShareBoard.
        /// </summary>
        public unsafe void DismissShareBoard()
        {
            // ()V: no arguments, no result.
            if (id_dismissShareBoard == IntPtr.Zero)
                id_dismissShareBoard = JNIEnv.GetMethodID(class_ref, "dismissShareBoard", "()V");
            // With no arguments, the argument-less CallVoidMethod form is used and no JValue block
            // is allocated.
            JNIEnv.CallVoidMethod(Handle, id_dismissShareBoard);
        }

        /// <summary>
        /// Cached delegate for the openShare overload that takes an Activity and a boolean.
        /// </summary>
        static Delegate cb_openShare_Landroid_app_Activity_Z;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the Activity-plus-bool overload.
        /// </summary>
        static Delegate GetOpenShare_Landroid_app_Activity_ZHandler()
        {
            // Ends in bool: the flag crosses by value.
            if (cb_openShare_Landroid_app_Activity_Z == null)
                cb_openShare_Landroid_app_Activity_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, bool>)n_OpenShare_Landroid_app_Activity_Z);
            return cb_openShare_Landroid_app_Activity_Z;
        }

        /// <summary>
        /// The first argument is wrapped as an Activity, not a general Context.
        /// </summary>
        static void n_OpenShare_Landroid_app_Activity_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped with DoNotTransfer; then dispatched through IShareService.
            global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).OpenShare(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for openShare(Activity, boolean); the listener overload keeps its own.
        /// </summary>
        IntPtr id_openShare_Landroid_app_Activity_Z;
        /// <summary>
        /// Calls Java openShare with an activity and a flag.
        /// </summary>
        public unsafe void OpenShare(global::Android.App.Activity p0, bool p1)
        {
            // (Landroid/app/Activity;Z)V selects this overload of openShare.
            if (id_openShare_Landroid_app_Activity_Z == IntPtr.Zero)
                id_openShare_Landroid_app_Activity_Z = JNIEnv.GetMethodID(class_ref, "openShare", "(Landroid/app/Activity;Z)V");
            // Two slots: activity handle, flag value.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            // Stored as a JNI boolean.
            __args[1] = new JValue(p1);
            JNIEnv.CallVoidMethod(Handle, id_openShare_Landroid_app_Activity_Z, __args);
        }

        /// <summary>
        /// Cached delegate for the openShare overload that takes a post listener.
        /// </summary>
        static Delegate cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for the Activity-plus-listener overload.
        /// </summary>
        static Delegate GetOpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            // Four handles: environment, receiver, activity and listener.
            if (cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Same Java name as the boolean overload, but the second argument is an object handle.
        /// </summary>
        static void n_OpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped as ISnsPostListener.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).OpenShare(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for openShare(Activity, SnsPostListener).
        /// </summary>
        IntPtr id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Calls the listener overload of Java openShare.
        /// </summary>
        public unsafe void OpenShare(global::Android.App.Activity p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p1)
        {
            // The SnsPostListener argument in the signature distinguishes it from the Z overload.
            if (id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "openShare", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Two object slots.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Void call; no temporary references to delete.
            JNIEnv.CallVoidMethod(Handle, id_openShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the three-argument postShare callback.
        /// </summary>
        static Delegate cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for postShare(Context, SHARE_MEDIA, listener).
        /// </summary>
        static Delegate GetPostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            // Five handles: environment, receiver, context, platform and listener.
            if (cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Receives a context, one platform and a post listener.
        /// </summary>
        static void n_PostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Wrapped listener; the call goes through IShareService to the three-argument
            // overload.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).PostShare(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the three-argument postShare; the string overload has its own.
        /// </summary>
        IntPtr id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Posts a share for one platform through Java postShare.
        /// </summary>
        public unsafe void PostShare(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
        {
            // Context, SHARE_MEDIA, SnsPostListener: the signature without a String.
            if (id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShare", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Three slots in signature order.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Void call with only object handles.
            JNIEnv.CallVoidMethod(Handle, id_postShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the four-argument postShare that adds a string.
        /// </summary>
        static Delegate cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for postShare(Context, String, SHARE_MEDIA, listener).
        /// </summary>
        static Delegate GetPostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            // Six handles, with the string in third place after environment and receiver.
            if (cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// The string comes second among the Java arguments, before the platform.
        /// </summary>
        static void n_PostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into managed memory.
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p2, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped; the call selects the four-argument overload by its types.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p3 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p3, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).PostShare(p0, p1, p2, p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the string overload of postShare.
        /// </summary>
        IntPtr id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Posts a share with an extra string argument.
        /// </summary>
        public unsafe void PostShare(global::Android.Content.Context p0, string p1, global::Com.Umeng.Socialize.Bean.ShareMedia p2, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p3)
        {
            // The Ljava/lang/String; between Context and SHARE_MEDIA selects this overload.
            if (id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShare", "(Landroid/content/Context;Ljava/lang/String;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Temporary Java string for p1.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // Four slots: context, string, platform, listener.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(p2);
            __args[3] = new JValue(p3);
            // The string handle must remain valid until this returns.
            JNIEnv.CallVoidMethod(Handle, id_postShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
            // Releases the temporary string afterwards.
            JNIEnv.DeleteLocalRef(native_p1);
        }

        /// <summary>
        /// Cached delegate for the postShareByCustomPlatform callback.
        /// </summary>
        static Delegate cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the postShareByCustomPlatform delegate on first use.
        /// </summary>
        static Delegate GetPostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            // Seven handles: environment, receiver, context, two strings, message and listener.
            if (cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Two strings arrive in a row, followed by a UMShareMsg and a listener.
        /// </summary>
        static void n_PostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The first string is copied into managed memory.
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // The second string is copied separately.
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // The share message object is wrapped without taking ownership.
            global::Com.Umeng.Socialize.Bean.UMShareMsg p3 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.UMShareMsg>(native_p3, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped; dispatch goes through the IShareService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p4 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p4, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).PostShareByCustomPlatform(p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for postShareByCustomPlatform.
        /// </summary>
        IntPtr id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Sends two strings, a share message and a listener to Java.
        /// </summary>
        public unsafe void PostShareByCustomPlatform(global::Android.Content.Context p0, string p1, string p2, global::Com.Umeng.Socialize.Bean.UMShareMsg p3, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p4)
        {
            // Context, String, String, UMShareMsg, SnsPostListener; void return.
            if (id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShareByCustomPlatform", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/umeng/socialize/bean/UMShareMsg;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Temporary Java string for p1.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // Temporary Java string for p2; both are released after the call.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            // Five slots in signature order.
            JValue* __args = stackalloc JValue[5];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(native_p2);
            __args[3] = new JValue(p3);
            __args[4] = new JValue(p4);
            // Both strings stay valid for the whole call.
            JNIEnv.CallVoidMethod(Handle, id_postShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
            // Each temporary string is deleted on its own.
            JNIEnv.DeleteLocalRef(native_p1);
            // The second string is freed too.
            JNIEnv.DeleteLocalRef(native_p2);
        }

        /// <summary>
        /// Cached delegate for the postShareByID callback.
        /// </summary>
        static Delegate cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the postShareByID delegate on first use.
        /// </summary>
        static Delegate GetPostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler()
        {
            // Seven handles, like postShareByCustomPlatform, but the fourth argument is a
            // platform.
            if (cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
                cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
            return cb_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        }

        /// <summary>
        /// Receives two strings, one platform and a listener.
        /// </summary>
        static void n_PostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // First string, copied.
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // Second string, copied.
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // The platform is wrapped as ShareMedia.
            global::Com.Umeng.Socialize.Bean.ShareMedia p3 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p3, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped; the call goes through IShareService.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p4 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener>(native_p4, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).PostShareByID(p0, p1, p2, p3, p4);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for postShareByID.
        /// </summary>
        IntPtr id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
        /// <summary>
        /// Forwards two strings, a platform and a listener to Java postShareByID.
        /// </summary>
        public unsafe void PostShareByID(global::Android.Content.Context p0, string p1, string p2, global::Com.Umeng.Socialize.Bean.ShareMedia p3, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p4)
        {
            // The capitalized ID in postShareByID must match the Java method name exactly.
            if (id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
                id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID(class_ref, "postShareByID", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
            // Temporary string for p1.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // Temporary string for p2.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            // Five slots: context, two strings, platform, listener.
            JValue* __args = stackalloc JValue[5];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(native_p2);
            __args[3] = new JValue(p3);
            __args[4] = new JValue(p4);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_postShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
            // Frees the first temporary string.
            JNIEnv.DeleteLocalRef(native_p1);
            // Frees the second temporary string.
            JNIEnv.DeleteLocalRef(native_p2);
        }

        /// <summary>
        /// Cached delegate for the postShareMulti callback.
        /// </summary>
        static Delegate cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the postShareMulti delegate on first use.
        /// </summary>
        static Delegate GetPostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Handler()
        {
            // Five handles: environment, receiver, context, status listener and platform array.
            if (cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
                cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_PostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_);
            return cb_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        }

        /// <summary>
        /// The platform array comes last, after the listener.
        /// </summary>
        static void n_PostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Copies the Java SHARE_MEDIA[] into a new managed array.
            global::Com.Umeng.Socialize.Bean.ShareMedia[] p2 = (global::Com.Umeng.Socialize.Bean.ShareMedia[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(global::Com.Umeng.Socialize.Bean.ShareMedia));
            ((IShareService)__this).PostShareMulti(p0, p1, p2);
            // After the IShareService call, a non-null copy is written back to the Java array.
            if (p2 != null)
                JNIEnv.CopyArray(p2, native_p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for postShareMulti.
        /// </summary>
        IntPtr id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_;
        /// <summary>
        /// params lets callers list several platforms in one call, e.g. two platforms build a
        /// two-element array.
        /// </summary>
        public unsafe void PostShareMulti(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p1, params global::Com.Umeng.Socialize.Bean.ShareMedia[] p2)
        {
            // Context, MulStatusListener, then the SHARE_MEDIA array.
            if (id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
                id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID(class_ref, "postShareMulti", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
            // Java copy of the platform array as a local reference.
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            // Three slots: context, listener, array handle.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(native_p2);
            // The Java method sees only the array copy.
            JNIEnv.CallVoidMethod(Handle, id_postShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
            // Only a non-null p2 has a Java array to read back and delete.
            if (p2 != null)
            {
                // Pulls element changes back into the caller's array.
                JNIEnv.CopyArray(native_p2, p2);
                // Frees the local array reference.
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        /// <summary>
        /// Cached delegate for the setShareBoardListener callback.
        /// </summary>
        static Delegate cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the setShareBoardListener delegate on first use.
        /// </summary>
        static Delegate GetSetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_Handler()
        {
            // Action over environment, receiver and the listener handle.
            if (cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ == null)
                cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_SetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_);
            return cb_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_;
        }

        /// <summary>
        /// Receives one UMShareBoardListener.
        /// </summary>
        static void n_SetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped without ownership; dispatch uses IShareService.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener>(native_p0, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).SetShareBoardListener(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for setShareBoardListener.
        /// </summary>
        IntPtr id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_;
        /// <summary>
        /// Passes a share-board listener to Java.
        /// </summary>
        public unsafe void SetShareBoardListener(global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener p0)
        {
            // One nested listener type, void return.
            if (id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ == IntPtr.Zero)
                id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_ = JNIEnv.GetMethodID(class_ref, "setShareBoardListener", "(Lcom/umeng/socialize/controller/listener/SocializeListeners$UMShareBoardListener;)V");
            // One slot for the listener.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_setShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the shareEmail callback.
        /// </summary>
        static Delegate cb_shareEmail_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the shareEmail delegate on first use.
        /// </summary>
        static Delegate GetShareEmail_Landroid_content_Context_Handler()
        {
            // Action over environment, receiver and the context.
            if (cb_shareEmail_Landroid_content_Context_ == null)
                cb_shareEmail_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ShareEmail_Landroid_content_Context_);
            return cb_shareEmail_Landroid_content_Context_;
        }

        /// <summary>
        /// Only a context is passed.
        /// </summary>
        static void n_ShareEmail_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped context; the call goes through IShareService.
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).ShareEmail(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for shareEmail.
        /// </summary>
        IntPtr id_shareEmail_Landroid_content_Context_;
        /// <summary>
        /// Calls Java shareEmail with a context.
        /// </summary>
        public unsafe void ShareEmail(global::Android.Content.Context p0)
        {
            // (Landroid/content/Context;)V.
            if (id_shareEmail_Landroid_content_Context_ == IntPtr.Zero)
                id_shareEmail_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "shareEmail", "(Landroid/content/Context;)V");
            // Single slot for the context handle.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_shareEmail_Landroid_content_Context_, __args);
        }

        /// <summary>
        /// Cached delegate for the shareSms callback.
        /// </summary>
        static Delegate cb_shareSms_Landroid_content_Context_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the shareSms delegate on first use.
        /// </summary>
        static Delegate GetShareSms_Landroid_content_Context_Handler()
        {
            // Same single-context shape as shareEmail.
            if (cb_shareSms_Landroid_content_Context_ == null)
                cb_shareSms_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_ShareSms_Landroid_content_Context_);
            return cb_shareSms_Landroid_content_Context_;
        }

        /// <summary>
        /// Only a context is passed, as with shareEmail.
        /// </summary>
        static void n_ShareSms_Landroid_content_Context_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wrapped context; dispatched through IShareService.
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            ((IShareService)__this).ShareSms(p0);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for shareSms.
        /// </summary>
        IntPtr id_shareSms_Landroid_content_Context_;
        /// <summary>
        /// Calls Java shareSms with a context.
        /// </summary>
        public unsafe void ShareSms(global::Android.Content.Context p0)
        {
            // Same signature as shareEmail, but a different method name.
            if (id_shareSms_Landroid_content_Context_ == IntPtr.Zero)
                id_shareSms_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "shareSms", "(Landroid/content/Context;)V");
            // One slot for the context.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(p0);
            // Void call with no cleanup.
            JNIEnv.CallVoidMethod(Handle, id_shareSms_Landroid_content_Context_, __args);
        }

        /// <summary>
        /// Cached delegate for the four-argument shareTo callback, which carries a byte array.
        /// </summary>
        static Delegate cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for shareTo(Activity, SHARE_MEDIA, String, byte[]).
        /// </summary>
        static Delegate GetShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayBHandler()
        {
            // Six handles: environment, receiver, activity, platform, string and byte array.
            if (cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB == null)
                cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB);
            return cb_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Receives an activity, a platform, a string and a byte[].
        /// </summary>
        static void n_ShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into managed memory.
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java byte[] into a new managed byte[].
            byte[] p3 = (byte[])JNIEnv.GetArray(native_p3, JniHandleOwnership.DoNotTransfer, typeof(byte));
            ((IShareService)__this).ShareTo(p0, p1, p2, p3);
            // After the IShareService call, a non-null byte array is written back into the Java
            // array.
            if (p3 != null)
                JNIEnv.CopyArray(p3, native_p3);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the four-argument shareTo; the three-argument overload has its own.
        /// </summary>
        IntPtr id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB;
        /// <summary>
        /// Shares with an activity, platform, string and raw bytes.
        /// </summary>
        public unsafe void ShareTo(global::Android.App.Activity p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, string p2, byte[] p3)
        {
            // [B in the signature is a Java byte array.
            if (id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB == IntPtr.Zero)
                id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB = JNIEnv.GetMethodID(class_ref, "shareTo", "(Landroid/app/Activity;Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;[B)V");
            // Temporary Java string for p2.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            // Java copy of the bytes as a local reference.
            IntPtr native_p3 = JNIEnv.NewArray(p3);
            // Four slots: activity, platform, string, array.
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(native_p2);
            __args[3] = new JValue(native_p3);
            // Both temporary references stay valid through the call.
            JNIEnv.CallVoidMethod(Handle, id_shareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayB, __args);
            // The string is released at once, whether or not an array was passed.
            JNIEnv.DeleteLocalRef(native_p2);
            // Array cleanup applies only when p3 is non-null.
            if (p3 != null)
            {
                // Copies any byte changes made by Java back into p3.
                JNIEnv.CopyArray(native_p3, p3);
                // Frees the local array reference.
                JNIEnv.DeleteLocalRef(native_p3);
            }
        }

        /// <summary>
        /// Cached delegate for the three-argument shareTo callback.
        /// </summary>
        static Delegate cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for shareTo(Activity, String, byte[]).
        /// </summary>
        static Delegate GetShareTo_Landroid_app_Activity_Ljava_lang_String_arrayBHandler()
        {
            // Five handles: environment, receiver, activity, string and byte array.
            if (cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB == null)
                cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_ShareTo_Landroid_app_Activity_Ljava_lang_String_arrayB);
            return cb_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Like the four-argument form but without a platform.
        /// </summary>
        static void n_ShareTo_Landroid_app_Activity_Ljava_lang_String_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The string is copied into managed memory.
            string p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            // The byte array is copied into a managed byte[].
            byte[] p2 = (byte[])JNIEnv.GetArray(native_p2, JniHandleOwnership.DoNotTransfer, typeof(byte));
            ((IShareService)__this).ShareTo(p0, p1, p2);
            // After the call, a non-null managed copy is written back to Java.
            if (p2 != null)
                JNIEnv.CopyArray(p2, native_p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the three-argument shareTo.
        /// </summary>
        IntPtr id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB;
        /// <summary>
        /// Shares with an activity, a string and raw bytes, with no platform.
        /// </summary>
        public unsafe void ShareTo(global::Android.App.Activity p0, string p1, byte[] p2)
        {
            // Activity, String, byte array; void.
            if (id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB == IntPtr.Zero)
                id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB = JNIEnv.GetMethodID(class_ref, "shareTo", "(Landroid/app/Activity;Ljava/lang/String;[B)V");
            // Temporary string for p1.
            IntPtr native_p1 = JNIEnv.NewString(p1);
            // Temporary Java byte array from p2.
            IntPtr native_p2 = JNIEnv.NewArray(p2);
            // Three slots.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            __args[2] = new JValue(native_p2);
            // The Java method works on the array copy.
            JNIEnv.CallVoidMethod(Handle, id_shareTo_Landroid_app_Activity_Ljava_lang_String_arrayB, __args);
            // The string is released right after the call.
            JNIEnv.DeleteLocalRef(native_p1);
            // The array is read back and freed only if p2 is non-null.
            if (p2 != null)
            {
                // Refreshes p2 from the Java bytes.
                JNIEnv.CopyArray(native_p2, p2);
                // Releases the local array reference.
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        /// <summary>
        /// Cached delegate for the login overload that takes a platform.
        /// </summary>
        static Delegate cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for login(Context, SHARE_MEDIA, listener).
        /// </summary>
        static Delegate GetLogin_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Five handles: environment, receiver, context, platform and client listener.
            if (cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Receives a context, platform and client listener.
        /// </summary>
        static void n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The platform is wrapped as ShareMedia.
            global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped; dispatched through the IUserCenterService cast.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IUserCenterService)__this).Login(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the platform overload of login.
        /// </summary>
        IntPtr id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Logs in through Java for one platform.
        /// </summary>
        public unsafe void Login(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
        {
            // The SHARE_MEDIA middle argument picks this overload of login.
            if (id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "login", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Three slots in signature order.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the login overload that takes an SnsAccount.
        /// </summary>
        static Delegate cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate for login(Context, SnsAccount, listener).
        /// </summary>
        static Delegate GetLogin_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Same five-handle shape as the platform overload.
            if (cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// The middle argument here is an SnsAccount object.
        /// </summary>
        static void n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Wraps the account without taking ownership.
            global::Com.Umeng.Socialize.Bean.SnsAccount p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SnsAccount>(native_p1, JniHandleOwnership.DoNotTransfer);
            // Listener wrapped; the call selects the SnsAccount overload by type.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p2, JniHandleOwnership.DoNotTransfer);
            ((IUserCenterService)__this).Login(p0, p1, p2);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for the SnsAccount overload of login.
        /// </summary>
        IntPtr id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Logs in through Java with an account object.
        /// </summary>
        public unsafe void Login(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SnsAccount p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
        {
            // The signature's SnsAccount argument distinguishes it from the SHARE_MEDIA overload.
            if (id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "login", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SnsAccount;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Three slots.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            __args[2] = new JValue(p2);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the loginout callback.
        /// </summary>
        static Delegate cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the loginout delegate on first use.
        /// </summary>
        static Delegate GetLoginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler()
        {
            // Four handles: environment, receiver, context and client listener.
            if (cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
                cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
            return cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        }

        /// <summary>
        /// Receives a context and a client listener.
        /// </summary>
        static void n_Loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Wrapped listener; dispatched through IUserCenterService.
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((IUserCenterService)__this).Loginout(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for loginout.
        /// </summary>
        IntPtr id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
        /// <summary>
        /// Calls Java loginout.
        /// </summary>
        public unsafe void Loginout(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
        {
            // The name loginout must match the Java method exactly.
            if (id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
                id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID(class_ref, "loginout", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
            // Two slots.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Void call.
            JNIEnv.CallVoidMethod(Handle, id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
        }

        /// <summary>
        /// Cached delegate for the openUserCenter callback, which takes an int array.
        /// </summary>
        static Delegate cb_openUserCenter_Landroid_content_Context_arrayI;
#pragma warning disable 0169
        /// <summary>
        /// Builds the openUserCenter delegate on first use.
        /// </summary>
        static Delegate GetOpenUserCenter_Landroid_content_Context_arrayIHandler()
        {
            // Four handles: environment, receiver, context and int array.
            if (cb_openUserCenter_Landroid_content_Context_arrayI == null)
                cb_openUserCenter_Landroid_content_Context_arrayI = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_OpenUserCenter_Landroid_content_Context_arrayI);
            return cb_openUserCenter_Landroid_content_Context_arrayI;
        }

        /// <summary>
        /// The int[] arrives as a handle to a Java array.
        /// </summary>
        static void n_OpenUserCenter_Landroid_content_Context_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Copied into a new managed int[].
            int[] p1 = (int[])JNIEnv.GetArray(native_p1, JniHandleOwnership.DoNotTransfer, typeof(int));
            ((IUserCenterService)__this).OpenUserCenter(p0, p1);
            // After the IUserCenterService call, a non-null copy is written back to Java.
            if (p1 != null)
                JNIEnv.CopyArray(p1, native_p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for openUserCenter.
        /// </summary>
        IntPtr id_openUserCenter_Landroid_content_Context_arrayI;
        /// <summary>
        /// params lets callers pass ints inline; OpenUserCenter(ctx, 1, 2) builds a two-element
        /// array.
        /// </summary>
        public unsafe void OpenUserCenter(global::Android.Content.Context p0, params int[] p1)
        {
            if (id_openUserCenter_Landroid_content_Context_arrayI == IntPtr.Zero)
                id_openUserCenter_Landroid_content_Context_arrayI = JNIEnv.GetMethodID(class_ref, "openUserCenter", "(Landroid/content/Context;[I)V");
            // Java int[] copy of p1 as a local reference.
            IntPtr native_p1 = JNIEnv.NewArray(p1);
            // Two slots: context, array handle.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(native_p1);
            // Java sees the array copy.
            JNIEnv.CallVoidMethod(Handle, id_openUserCenter_Landroid_content_Context_arrayI, __args);
            // Read-back and cleanup only when p1 is non-null.
            if (p1 != null)
            {
                // Copies any changed ints back into p1.
                JNIEnv.CopyArray(native_p1, p1);
                // Frees the local array reference.
                JNIEnv.DeleteLocalRef(native_p1);
            }
        }

        /// <summary>
        /// Cached delegate for the showLoginDialog callback.
        /// </summary>
        static Delegate cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the showLoginDialog delegate on first use.
        /// </summary>
        static Delegate GetShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_Handler()
        {
            // Four handles: environment, receiver, context and login listener.
            if (cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ == null)
                cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_ShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_);
            return cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_;
        }

        /// <summary>
        /// Receives a context and a LoginListener.
        /// </summary>
        static void n_ShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
        {
            IUMSocialService __this = global::Java.Lang.Object.GetObject<IUMSocialService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
            global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener>(native_p1, JniHandleOwnership.DoNotTransfer);
            ((IUserCenterService)__this).ShowLoginDialog(p0, p1);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached ID for showLoginDialog.
        /// </summary>
        IntPtr id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_;
        /// <summary>
        /// Asks Java to show its login dialog.
        /// </summary>
        public unsafe void ShowLoginDialog(global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener p1)
        {
            // Context plus SocializeListeners$LoginListener, void return.
            if (id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ == IntPtr.Zero)
                id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ = JNIEnv.GetMethodID(class_ref, "showLoginDialog", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$LoginListener;)V");
            // Two slots.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(p0);
            __args[1] = new JValue(p1);
            // Void call; the listener receives any outcome.
            JNIEnv.CallVoidMethod(Handle, id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_, __args);
        }
    }
}
