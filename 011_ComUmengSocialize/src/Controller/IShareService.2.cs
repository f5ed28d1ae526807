/*
 * Binds the Java interface com/umeng/socialize/controller/ShareService to C#. Managed code can
 * then call sharing operations on a Java object, and managed classes can implement the interface
 * for Java. Each member's Register attribute gives the Java method name, its JNI signature and a
 * connector method on IShareServiceInvoker in the Umeng.Social.Droid assembly. The runtime uses
 * that connector when Java calls into a managed implementation. Every method here returns void,
 * and the only value read back directly is the IsOpenShareBoard flag, so any reported outcome
 * comes through a listener argument such as ISnsPostListener or IMulStatusListener. Overloads that
 * share one Java name, like the two OpenShare and two PostShare forms, are told apart only by
 * their JNI signatures. The params array of PostShareMulti maps to a Java array of SHARE_MEDIA.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Umeng.Socialize.Controller {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']"
	[Register ("com/umeng/socialize/controller/ShareService", "", "Com.Umeng.Socialize.Controller.IShareServiceInvoker")]
	public interface IShareService : IJavaObject, IDisposable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='directShare' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("directShare", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetDirectShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void DirectShare (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2);
		
		/// <summary>
		/// Binds DismissShareBoard to the Java method dismissShareBoard, and the JNI signature ()V
		/// means it takes no arguments and returns nothing. The third argument names
		/// GetDismissShareBoardHandler on IShareServiceInvoker, which the runtime looks up by this
		/// string to let Java reach a managed implementation. Renaming that handler or the invoker
		/// type without changing this text therefore breaks the lookup at run time rather than at
		/// build time.
		/// </summary>
		[Register ("dismissShareBoard", "()V", "GetDismissShareBoardHandler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void DismissShareBoard ();
		
		/// <summary>
		/// Read-only property over the Java method isOpenShareBoard, and only a getter is
		/// registered, so the flag cannot be set from C#. The JNI return code Z is Java boolean,
		/// which maps to C# bool. Because the value is a property, a managed implementer must
		/// provide it as a get accessor. The Register attribute sits on that accessor, not on the
		/// property itself.
		/// </summary>
		bool IsOpenShareBoard {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='isOpenShareBoard' and count(parameter)=0]"
			[Register ("isOpenShareBoard", "()Z", "GetIsOpenShareBoardHandler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='openShare' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='boolean']]"
		[Register ("openShare", "(Landroid/app/Activity;Z)V", "GetOpenShare_Landroid_app_Activity_ZHandler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void OpenShare (global::Android.App.Activity p0, bool p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='openShare' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("openShare", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetOpenShare_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void OpenShare (global::Android.App.Activity p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='postShare' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("postShare", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetPostShare_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void PostShare (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='postShare' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[4][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("postShare", "(Landroid/content/Context;Ljava/lang/String;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetPostShare_Landroid_content_Context_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void PostShare (global::Android.Content.Context p0, string p1, global::Com.Umeng.Socialize.Bean.ShareMedia p2, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='postShareByCustomPlatform' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.umeng.socialize.bean.UMShareMsg'] and parameter[5][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("postShareByCustomPlatform", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/umeng/socialize/bean/UMShareMsg;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetPostShareByCustomPlatform_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_UMShareMsg_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void PostShareByCustomPlatform (global::Android.Content.Context p0, string p1, string p2, global::Com.Umeng.Socialize.Bean.UMShareMsg p3, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='postShareByID' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[5][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("postShareByID", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetPostShareByID_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void PostShareByID (global::Android.Content.Context p0, string p1, string p2, global::Com.Umeng.Socialize.Bean.ShareMedia p3, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p4);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='postShareMulti' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.MulStatusListener'] and parameter[3][@type='com.umeng.socialize.bean.SHARE_MEDIA...']]"
		[Register ("postShareMulti", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Lcom/umeng/socialize/bean/SHARE_MEDIA;)V", "GetPostShareMulti_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLcom_umeng_socialize_bean_SHARE_MEDIA_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void PostShareMulti (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p1, params global::Com.Umeng.Socialize.Bean.ShareMedia[] p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='setShareBoardListener' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMShareBoardListener']]"
		[Register ("setShareBoardListener", "(Lcom/umeng/socialize/controller/listener/SocializeListeners$UMShareBoardListener;)V", "GetSetShareBoardListener_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMShareBoardListener_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetShareBoardListener (global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='shareEmail' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("shareEmail", "(Landroid/content/Context;)V", "GetShareEmail_Landroid_content_Context_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void ShareEmail (global::Android.Content.Context p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='shareSms' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("shareSms", "(Landroid/content/Context;)V", "GetShareSms_Landroid_content_Context_Handler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		unsafe void ShareSms (global::Android.Content.Context p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='shareTo' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='byte[]']]"
		[Register ("shareTo", "(Landroid/app/Activity;Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;[B)V", "GetShareTo_Landroid_app_Activity_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_arrayBHandler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		[global::System.Obsolete ("deprecated")]
		unsafe void ShareTo (global::Android.App.Activity p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, string p2, byte[] p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='ShareService']/method[@name='shareTo' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("shareTo", "(Landroid/app/Activity;Ljava/lang/String;[B)V", "GetShareTo_Landroid_app_Activity_Ljava_lang_String_arrayBHandler:Com.Umeng.Socialize.Controller.IShareServiceInvoker, Umeng.Social.Droid")]
		[global::System.Obsolete ("deprecated")]
		unsafe void ShareTo (global::Android.App.Activity p0, string p1, byte[] p2);
		
	}
}
