/*
 * Exposes a Java helper class to C# through JNI, with three static lookups over share platforms
 * and a set of string key constants. The Java class reference is looked up on first use and
 * cached, and each wrapper caches its own method ID in a static field the same way. On every call,
 * a wrapper packs its arguments into a stack-allocated JValue array and invokes the static Java
 * method on the cached class. It then turns the returned local reference into a managed string or
 * list, taking ownership of that reference. The constructors either wrap an existing Java object
 * or create a new one.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Common {
	[Register("com/umeng/socialize/common/SocialSNSHelper", DoNotGenerateAcw=true)]
	public class SocialSNSHelper : Java.Lang.Object {
		/// <summary>
		/// Filled in by JNIEnv.FindClass through the ref argument, so the class lookup runs only
		/// while this is still zero.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/common/SocialSNSHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// The runtime reads ThresholdClass and ThresholdType together to know which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SocialSNSHelper); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and the transfer value says whether this
		/// wrapper takes over the reference.
		/// </summary>
		protected SocialSNSHelper(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public unsafe SocialSNSHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so creating
			// a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is built from the subclass's own type
				// and the "()V" signature, because id_ctor names this exact class's constructor.
				if (GetType () != typeof (SocialSNSHelper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and kept for every later instance created
				// from this exact class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getKeywordByPlatform_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		[Register ("getKeywordByPlatform", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Ljava/lang/String;", "")]
		public unsafe static string GetKeywordByPlatform (global::Com.Umeng.Socialize.Bean.ShareMedia p0)
		{
			// As in the constructor, the static method ID is resolved on the first call only and
			// reused afterwards.
			if (id_getKeywordByPlatform_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
				id_getKeywordByPlatform_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetStaticMethodID (class_ref, "getKeywordByPlatform", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)Ljava/lang/String;");
			try {
				// One JValue slot per Java parameter; the stack memory is released when the method
				// returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// TransferLocalRef lets GetString take over the returned local reference after
				// reading its characters into a managed string.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getKeywordByPlatform_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_getShowWord_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
		[Register ("getShowWord", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;)Ljava/lang/String;", "")]
		public unsafe static string GetShowWord (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1)
		{
			if (id_getShowWord_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
				id_getShowWord_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetStaticMethodID (class_ref, "getShowWord", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;)Ljava/lang/String;");
			try {
				// Slot order must follow the JNI signature, with the Context first and the
				// SHARE_MEDIA value second.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Same conversion as in GetKeywordByPlatform: the local reference from the Java
				// call is handed to GetString, which owns it from then on.
				string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getShowWord_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_getSupprotCloudPlatforms_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeConfig_;
		[Register ("getSupprotCloudPlatforms", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SocializeConfig;)Ljava/util/List;", "")]
		public unsafe static global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.SnsPlatform> GetSupprotCloudPlatforms (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SocializeConfig p1)
		{
			// The Java method name is spelled exactly as in the Java class, so that
			// GetStaticMethodID can find it.
			if (id_getSupprotCloudPlatforms_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeConfig_ == IntPtr.Zero)
				id_getSupprotCloudPlatforms_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeConfig_ = JNIEnv.GetStaticMethodID (class_ref, "getSupprotCloudPlatforms", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SocializeConfig;)Ljava/util/List;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The returned java.util.List handle is wrapped as an IList of SnsPlatform, and
				// the wrapper takes ownership of the local reference.
				global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.SnsPlatform> __ret = global::Android.Runtime.JavaList<global::Com.Umeng.Socialize.Bean.SnsPlatform>.FromJniHandle (JNIEnv.CallStaticObjectMethod  (class_ref, id_getSupprotCloudPlatforms_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeConfig_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Each Register name maps a C# constant to its Java static field, so the C# member name
		/// and the Java field name can differ. Because these are C# const values, they are copied
		/// into calling assemblies at build time.
		/// </summary>
		[Register ("SOCIALIZE_DOUBAN_KEY")]
		public const string SocializeDoubanKey = (string) "douban";
		[Register ("SOCIALIZE_EMAIL_KEY")]
		public const string SocializeEmailKey = (string) "email";
		[Register ("SOCIALIZE_EVERNOTE_KEY")]
		public const string SocializeEvernoteKey = (string) "evernote";
		[Register ("SOCIALIZE_FACEBOOS_KEY")]
		public const string SocializeFaceboosKey = (string) "facebook";
		[Register ("SOCIALIZE_FLICKR_KEY")]
		public const string SocializeFlickrKey = (string) "flickr";
		[Register ("SOCIALIZE_FOUR_SQUARE_KEY")]
		public const string SocializeFourSquareKey = (string) "foursquare";
		[Register ("SOCIALIZE_GENERIC_KEY")]
		public const string SocializeGenericKey = (string) "generic";
		[Register ("SOCIALIZE_GOOGLE_PLUS_KEY")]
		public const string SocializeGooglePlusKey = (string) "google+";
		[Register ("SOCIALIZE_INSTAGRAM_KEY")]
		public const string SocializeInstagramKey = (string) "instagram";
		[Register ("SOCIALIZE_KAKAO_KEY")]
		public const string SocializeKakaoKey = (string) "kakao";
		[Register ("SOCIALIZE_LAIWANG_DYNAMIC_KEY")]
		public const string SocializeLaiwangDynamicKey = (string) "laiwang_dynamic";
		[Register ("SOCIALIZE_LAIWANG_KEY")]
		public const string SocializeLaiwangKey = (string) "laiwang";
		[Register ("SOCIALIZE_LINE_KEY")]
		public const string SocializeLineKey = (string) "line";
		[Register ("SOCIALIZE_LINKED_IN_KEY")]
		public const string SocializeLinkedInKey = (string) "linkedin";
		[Register ("SOCIALIZE_PINTERREST_KEY")]
		public const string SocializePinterrestKey = (string) "pinterest";
		[Register ("SOCIALIZE_POCKET_KEY")]
		public const string SocializePocketKey = (string) "pocket";
		[Register ("SOCIALIZE_QQ_KEY")]
		public const string SocializeQqKey = (string) "qq";
		[Register ("SOCIALIZE_QZONE_KEY")]
		public const string SocializeQzoneKey = (string) "qzone";
		[Register ("SOCIALIZE_RENREN_KEY")]
		public const string SocializeRenrenKey = (string) "renren";
		[Register ("SOCIALIZE_SINA_KEY")]
		public const string SocializeSinaKey = (string) "sina";
		[Register ("SOCIALIZE_SMS_KEY")]
		public const string SocializeSmsKey = (string) "sms";
		[Register ("SOCIALIZE_TENCENT_KEY")]
		public const string SocializeTencentKey = (string) "tencent";
		[Register ("SOCIALIZE_TUMBLR_KEY")]
		public const string SocializeTumblrKey = (string) "tumblr";
		[Register ("SOCIALIZE_TWITTER_KEY")]
		public const string SocializeTwitterKey = (string) "twitter";
		/// <summary>
		/// The circle variants have keys of their own ("weixin_circle" beside "weixin"), so they
		/// stay distinct from the base platform key.
		/// </summary>
		[Register ("SOCIALIZE_WEIXIN_CIRCLE_KEY")]
		public const string SocializeWeixinCircleKey = (string) "weixin_circle";
		[Register ("SOCIALIZE_WEIXIN_KEY")]
		public const string SocializeWeixinKey = (string) "weixin";
		[Register ("SOCIALIZE_WHATSAPP_KEY")]
		public const string SocializeWhatsappKey = (string) "whatsapp";
		/// <summary>
		/// Again a separate key from the base platform, "yixin_circle" beside "yixin".
		/// </summary>
		[Register ("SOCIALIZE_YIXIN_CIRCLE_KEY")]
		public const string SocializeYixinCircleKey = (string) "yixin_circle";
		[Register ("SOCIALIZE_YIXIN_KEY")]
		public const string SocializeYixinKey = (string) "yixin";
		/// <summary>
		/// Each key is a lowercase word, except for the underscore variants and "google+", which
		/// contains a symbol.
		/// </summary>
		[Register ("SOCIALIZE_YNOTE_KEY")]
		public const string SocializeYnoteKey = (string) "ynote";
	}
}
