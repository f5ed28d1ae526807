/*
 * Binds the Java interface com/umeng/socialize/controller/UMSocialService, which joins
 * IAuthService, ICommentService, ILikeService, IShareService and IUserCenterService into one type
 * and adds members of its own. A managed class implementing it must supply every member of those
 * five interfaces, plus the configuration, entity, share content and callback members declared
 * here. Java getters with no registered setter become read-only properties, and getConfig and
 * setConfig pair into one read-write property; everything else stays a method. Java varargs
 * parameters, as in Follow, appear as C# params arrays. RegisterListener and UnregisterListener
 * return a Java boolean, code Z, as a C# bool.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Umeng.Socialize.Controller {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']"
	[Register ("com/umeng/socialize/controller/UMSocialService", "", "Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker")]
	public interface IUMSocialService : IAuthService, ICommentService, ILikeService, IShareService, IUserCenterService {
		
		/// <summary>
		/// Read-write property that joins two Java methods: reading it calls getConfig and
		/// assigning it calls setConfig. Each accessor does this through its own Register attribute
		/// and connector on IUMSocialServiceInvoker, so a managed implementation must supply both.
		/// SetGlobalConfig takes the same SocializeConfig type but is a separate method binding and
		/// not part of this property.
		/// </summary>
		Com.Umeng.Socialize.Bean.SocializeConfig Config {
			// Getter binding for getConfig, whose signature
			// ()Lcom/umeng/socialize/bean/SocializeConfig; means no arguments and a return of that
			// Java class, surfaced as Com.Umeng.Socialize.Bean.SocializeConfig. The setter
			// registered below uses (Lcom/umeng/socialize/bean/SocializeConfig;)V, which means one
			// argument of the same class and no return value. Together the two signatures give the
			// property a matching type for get and set.
			[Register ("getConfig", "()Lcom/umeng/socialize/bean/SocializeConfig;", "GetGetConfigHandler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")] get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setConfig' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SocializeConfig']]"
			[Register ("setConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V", "GetSetConfig_Lcom_umeng_socialize_bean_SocializeConfig_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")] set;
		}
		
		/// <summary>
		/// Read-only property bound to getEntity, with signature
		/// ()Lcom/umeng/socialize/bean/SocializeEntity;, so it takes no arguments and returns a
		/// SocializeEntity. No setter is registered, so the entity object cannot be replaced
		/// through this property. InitEntity and SetEntityName are plain methods with their own
		/// bindings and do not act as its setter.
		/// </summary>
		Com.Umeng.Socialize.Bean.SocializeEntity Entity {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='getEntity' and count(parameter)=0]"
			[Register ("getEntity", "()Lcom/umeng/socialize/bean/SocializeEntity;", "GetGetEntityHandler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")] get;
		}
		
		/// <summary>
		/// Read-only bool over hasShareContent, whose JNI return code Z maps to C# bool. Its
		/// counterpart SetShareContent takes a string and returns void. It is bound as a separate
		/// method with its own signature rather than as a setter of this property, so the property
		/// has a get accessor only.
		/// </summary>
		bool HasShareContent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='hasShareContent' and count(parameter)=0]"
			[Register ("hasShareContent", "()Z", "GetHasShareContentHandler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")] get;
		}
		
		/// <summary>
		/// Read-only bool over hasShareImage, bound the same way as HasShareContent with signature
		/// ()Z. SetShareImage takes a UMImage and is a separate method marked Obsolete, so calls to
		/// it are flagged at build time, while this getter carries no such mark. SetShareMedia
		/// takes an IUMediaObject and returns a Java boolean rather than void.
		/// </summary>
		bool HasShareImage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='hasShareImage' and count(parameter)=0]"
			[Register ("hasShareImage", "()Z", "GetHasShareImageHandler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='follow' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.MulStatusListener'] and parameter[4][@type='java.lang.String...']]"
		[Register ("follow", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener;[Ljava/lang/String;)V", "GetFollow_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_MulStatusListener_arrayLjava_lang_String_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void Follow (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2, params string[] p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='getFriends' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.FetchFriendsListener'] and parameter[3][@type='com.umeng.socialize.bean.SHARE_MEDIA']]"
		[Register ("getFriends", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$FetchFriendsListener;Lcom/umeng/socialize/bean/SHARE_MEDIA;)V", "GetGetFriends_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchFriendsListener_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void GetFriends (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener p1, global::Com.Umeng.Socialize.Bean.ShareMedia p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='getPlatformInfo' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMDataListener']]"
		[Register ("getPlatformInfo", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMDataListener;)V", "GetGetPlatformInfo_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMDataListener_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void GetPlatformInfo (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='getUserInfo' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.FetchUserListener']]"
		[Register ("getUserInfo", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$FetchUserListener;)V", "GetGetUserInfo_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_FetchUserListener_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void GetUserInfo (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='initEntity' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
		[Register ("initEntity", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetInitEntity_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void InitEntity (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener']]"
		[Register ("registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z", "GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe bool RegisterListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='registerListener' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener'] and parameter[2][@type='int']]"
		[Register ("registerListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;I)Z", "GetRegisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_IHandler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe bool RegisterListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setAppWebSite' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[2][@type='java.lang.String']]"
		[Register ("setAppWebSite", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Ljava/lang/String;)V", "GetSetAppWebSite_Lcom_umeng_socialize_bean_SHARE_MEDIA_Ljava_lang_String_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetAppWebSite (global::Com.Umeng.Socialize.Bean.ShareMedia p0, string p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setAppWebSite' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppWebSite", "(Ljava/lang/String;)V", "GetSetAppWebSite_Ljava_lang_String_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetAppWebSite (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setCustomId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCustomId", "(Ljava/lang/String;)V", "GetSetCustomId_Ljava_lang_String_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetCustomId (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setEntityName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setEntityName", "(Ljava/lang/String;)V", "GetSetEntityName_Ljava_lang_String_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetEntityName (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setGlobalConfig' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.SocializeConfig']]"
		[Register ("setGlobalConfig", "(Lcom/umeng/socialize/bean/SocializeConfig;)V", "GetSetGlobalConfig_Lcom_umeng_socialize_bean_SocializeConfig_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetGlobalConfig (global::Com.Umeng.Socialize.Bean.SocializeConfig p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setShareContent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setShareContent", "(Ljava/lang/String;)V", "GetSetShareContent_Ljava_lang_String_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetShareContent (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setShareImage' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMImage']]"
		[Register ("setShareImage", "(Lcom/umeng/socialize/media/UMImage;)V", "GetSetShareImage_Lcom_umeng_socialize_media_UMImage_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		[global::System.Obsolete ("deprecated")]
		unsafe void SetShareImage (global::Com.Umeng.Socialize.Media.UMImage p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setShareMedia' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.media.UMediaObject']]"
		[Register ("setShareMedia", "(Lcom/umeng/socialize/media/UMediaObject;)Z", "GetSetShareMedia_Lcom_umeng_socialize_media_UMediaObject_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe bool SetShareMedia (global::Com.Umeng.Socialize.Media.IUMediaObject p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='setShareType' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.ShareType']]"
		[Register ("setShareType", "(Lcom/umeng/socialize/bean/ShareType;)V", "GetSetShareType_Lcom_umeng_socialize_bean_ShareType_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe void SetShareType (global::Com.Umeng.Socialize.Bean.ShareType p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UMSocialService']/method[@name='unregisterListener' and count(parameter)=1 and parameter[1][@type='com.umeng.socialize.bean.CallbackConfig.ICallbackListener']]"
		[Register ("unregisterListener", "(Lcom/umeng/socialize/bean/CallbackConfig$ICallbackListener;)Z", "GetUnregisterListener_Lcom_umeng_socialize_bean_CallbackConfig_ICallbackListener_Handler:Com.Umeng.Socialize.Controller.IUMSocialServiceInvoker, Umeng.Social.Droid")]
		unsafe bool UnregisterListener (global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener p0);
		
	}
}
