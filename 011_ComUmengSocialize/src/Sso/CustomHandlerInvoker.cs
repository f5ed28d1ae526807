/*
 * Makes a Java object of the abstract share-handler class usable from C# when no managed subclass
 * wraps it, by sending every override to the Java method of the same name through JNI. Each member
 * works the same way: it looks up the Java method ID on first use and keeps it in a static field,
 * packs the arguments into a stack buffer of JValue in the order the JNI signature lists them,
 * calls the method on Handle, and turns any returned object reference into a managed wrapper. C#
 * strings are copied into temporary Java strings, and their local references are released in a
 * finally block after the call. Members share no state beyond the static method IDs, the inherited
 * Handle and the inherited class reference.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Sso
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']"
	[global::Android.Runtime.Register ("com/umeng/socialize/sso/CustomHandler", DoNotGenerateAcw=true)]
	internal class CustomHandlerInvoker : global::Com.Umeng.Socialize.Sso.CustomHandler {

		/// <summary>
		/// Wraps a Java instance that already exists. The transfer value tells the base class what
		/// to do with the given JNI reference, so a caller that passes TransferLocalRef must not
		/// delete that reference afterwards.
		/// </summary>
		public CustomHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Names this invoker as the threshold type. The Java.Lang.Object binding machinery
		/// compares the runtime type against it to decide whether a call can go straight to the
		/// Java method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CustomHandlerInvoker); }
		}

		/// <summary>
		/// Holds zero until IsClientInstalled is first read. A JNI method ID stays valid while its
		/// class is loaded, so one lookup serves every instance after that.
		/// </summary>
		static IntPtr id_isClientInstalled;
		public override bool IsClientInstalled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='isClientInstalled' and count(parameter)=0]"
			[Register ("isClientInstalled", "()Z", "GetIsClientInstalledHandler")]
			get {
				// Looks up the method by name and JNI signature, where ()Z means no parameters and
				// a boolean result. If the name or signature differs from the Java declaration,
				// GetMethodID fails, so both strings must match it exactly.
				if (id_isClientInstalled == IntPtr.Zero)
					id_isClientInstalled = JNIEnv.GetMethodID (class_ref, "isClientInstalled", "()Z");
				try {

					// A virtual JNI call, so if the Java object's class overrides
					// isClientInstalled, that override runs.
					return JNIEnv.CallBooleanMethod (Handle, id_isClientInstalled);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for buildMediaObject, filled in by the first call to BuildMediaObject.
		/// </summary>
		static IntPtr id_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='buildMediaObject' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("buildMediaObject", "(Lcom/umeng/socialize/media/UMediaObject;)Lcom/umeng/socialize/media/UMediaObject;", "GetBuildMediaObject_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected override unsafe global::Com.Umeng.Socialize.Media.IUMediaObject BuildMediaObject (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "buildMediaObject", "(Lcom/umeng/socialize/media/UMediaObject;)Lcom/umeng/socialize/media/UMediaObject;");
			try {
				// Room for one argument on the stack. That is enough because JNI only reads the
				// arguments during the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result arrives as a local reference. TransferLocalRef hands it to the
				// managed wrapper, which takes ownership so the reference is not leaked, and a
				// null Java result comes back as null.
				global::Com.Umeng.Socialize.Media.IUMediaObject __ret = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Media.IUMediaObject> (JNIEnv.CallObjectMethod  (Handle, id_buildMediaObject_Lcom_umeng_socialize_media_UMediaObject_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='doShare' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='com.umeng.socialize.media.UMediaObject.MediaType']]"
		[Register ("doShare", "(Ljava/lang/Object;Lcom/umeng/socialize/media/UMediaObject$MediaType;)Z", "GetDoShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_Handler")]
		protected override unsafe bool DoShare (global::Java.Lang.Object p0, global::Com.Umeng.Socialize.Media.UMediaObjectMediaType p1)
		{
			if (id_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_ == IntPtr.Zero)
				id_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_ = JNIEnv.GetMethodID (class_ref, "doShare", "(Ljava/lang/Object;Lcom/umeng/socialize/media/UMediaObject$MediaType;)Z");
			try {
				// Two slots, in signature order (Object, MediaType). For example, p0 fills slot 0
				// and p1 fills slot 1, and swapping them would pass the Java method arguments of
				// the wrong types.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// A primitive boolean comes back by value, so no wrapper or reference ownership is
				// involved.
				var __rm = JNIEnv.CallBooleanMethod (Handle, id_doShare_Ljava_lang_Object_Lcom_umeng_socialize_media_UMediaObject_MediaType_, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for getShareImage, whose signature takes one media object and returns a plain
		/// Object.
		/// </summary>
		static IntPtr id_getShareImage_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareImage' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("getShareImage", "(Lcom/umeng/socialize/media/UMediaObject;)Ljava/lang/Object;", "GetGetShareImage_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected override unsafe global::Java.Lang.Object GetShareImage (global::Com.Umeng.Socialize.Media.IUMediaObject p0)
		{
			if (id_getShareImage_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_getShareImage_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "getShareImage", "(Lcom/umeng/socialize/media/UMediaObject;)Ljava/lang/Object;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result is typed only as Java.Lang.Object, so callers must cast it to the
				// type they expect.
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getShareImage_Lcom_umeng_socialize_media_UMediaObject_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareMusic' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.media.UMediaObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("getShareMusic", "(Lcom/umeng/socialize/media/UMediaObject;Ljava/lang/String;)Ljava/lang/Object;", "GetGetShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_Handler")]
		protected override unsafe global::Java.Lang.Object GetShareMusic (global::Com.Umeng.Socialize.Media.IUMediaObject p0, string p1)
		{
			if (id_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ == IntPtr.Zero)
				id_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getShareMusic", "(Lcom/umeng/socialize/media/UMediaObject;Ljava/lang/String;)Ljava/lang/Object;");
			// Copies the C# string into a new Java string before the try block, so the finally
			// block always has a reference to release.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// The signature puts the String second, so the Java copy goes into slot 1, after
				// the media object in slot 0.
				__args [1] = new JValue (native_p1);
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getShareMusic_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Runs even when the call throws. Without it, each call would leave a Java string
				// reference behind, and local references are limited per native frame.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_getShareText_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getShareText", "(Ljava/lang/String;)Ljava/lang/Object;", "GetGetShareText_Ljava_lang_String_Handler")]
		protected override unsafe global::Java.Lang.Object GetShareText (string p0)
		{
			if (id_getShareText_Ljava_lang_String_ == IntPtr.Zero)
				id_getShareText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getShareText", "(Ljava/lang/String;)Ljava/lang/Object;");
			// The Java copy of the text, created before the try block so the finally block can
			// delete it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// The only argument is the Java string handle, not the C# string itself.
				__args [0] = new JValue (native_p0);
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getShareText_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareTextAndImage' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("getShareTextAndImage", "(Ljava/lang/String;Lcom/umeng/socialize/media/UMediaObject;)Ljava/lang/Object;", "GetGetShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_Handler")]
		protected override unsafe global::Java.Lang.Object GetShareTextAndImage (string p0, global::Com.Umeng.Socialize.Media.IUMediaObject p1)
		{
			if (id_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ == IntPtr.Zero)
				id_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_ = JNIEnv.GetMethodID (class_ref, "getShareTextAndImage", "(Ljava/lang/String;Lcom/umeng/socialize/media/UMediaObject;)Ljava/lang/Object;");
			// The text is the first parameter here, so its Java copy is built before the media
			// object is packed.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				// Unlike GetShareMusic and GetShareVideo, the String comes first: slot 0 holds the
				// text and slot 1 holds the media object.
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getShareTextAndImage_Ljava_lang_String_Lcom_umeng_socialize_media_UMediaObject_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Releases the text copy whether or not the Java call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getShareVideo' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.media.UMediaObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("getShareVideo", "(Lcom/umeng/socialize/media/UMediaObject;Ljava/lang/String;)Ljava/lang/Object;", "GetGetShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_Handler")]
		protected override unsafe global::Java.Lang.Object GetShareVideo (global::Com.Umeng.Socialize.Media.IUMediaObject p0, string p1)
		{
			if (id_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ == IntPtr.Zero)
				id_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getShareVideo", "(Lcom/umeng/socialize/media/UMediaObject;Ljava/lang/String;)Ljava/lang/Object;");
			// Same layout as GetShareMusic: the media object in slot 0 and the Java copy of p1 in
			// slot 1.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getShareVideo_Lcom_umeng_socialize_media_UMediaObject_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Frees the temporary Java string once the call returns or throws.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_initPlatformConfig;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='initPlatformConfig' and count(parameter)=0]"
		[Register ("initPlatformConfig", "()V", "GetInitPlatformConfigHandler")]
		protected override void InitPlatformConfig ()
		{
			// ()V means no arguments and no result, so the call needs no argument buffer.
			if (id_initPlatformConfig == IntPtr.Zero)
				id_initPlatformConfig = JNIEnv.GetMethodID (class_ref, "initPlatformConfig", "()V");
			try {

				JNIEnv.CallVoidMethod (Handle, id_initPlatformConfig);
			} finally {
			}
		}

		static IntPtr id_setSelectedPlatform;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='setSelectedPlatform' and count(parameter)=0]"
		[Register ("setSelectedPlatform", "()V", "GetSetSelectedPlatformHandler")]
		protected override void SetSelectedPlatform ()
		{
			// Another no-argument void call. Any effect exists only inside the Java object.
			if (id_setSelectedPlatform == IntPtr.Zero)
				id_setSelectedPlatform = JNIEnv.GetMethodID (class_ref, "setSelectedPlatform", "()V");
			try {

				JNIEnv.CallVoidMethod (Handle, id_setSelectedPlatform);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for getRequstCode. The property keeps the Java method's spelling.
		/// </summary>
		static IntPtr id_getRequstCode;
		public override int RequstCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='getRequstCode' and count(parameter)=0]"
			[Register ("getRequstCode", "()I", "GetGetRequstCodeHandler")]
			get {
				if (id_getRequstCode == IntPtr.Zero)
					id_getRequstCode = JNIEnv.GetMethodID (class_ref, "getRequstCode", "()I");
				try {

					return JNIEnv.CallIntMethod (Handle, id_getRequstCode);
				} finally {
				}
			}
		}

		static IntPtr id_shareTo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='CustomHandler']/method[@name='shareTo' and count(parameter)=0]"
		[Register ("shareTo", "()Z", "GetShareToHandler")]
		public override bool ShareTo ()
		{
			// Looked up once. Later calls to ShareTo reuse the cached ID.
			if (id_shareTo == IntPtr.Zero)
				id_shareTo = JNIEnv.GetMethodID (class_ref, "shareTo", "()Z");
			try {

				// Returns the boolean that the Java shareTo produces.
				return JNIEnv.CallBooleanMethod (Handle, id_shareTo);
			} finally {
			}
		}

	}
}
