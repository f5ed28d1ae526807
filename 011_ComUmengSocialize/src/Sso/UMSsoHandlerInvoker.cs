/*
 * Makes a Java object of the abstract single-sign-on handler class usable from C# when no managed
 * subclass wraps it, sending each override to the Java method of the same name through JNI. Every
 * member looks up its Java method ID once and keeps it in a static field, fills a stack buffer of
 * JValue in signature order, and calls the method on Handle. The one method that returns an object
 * wraps the returned local reference in a managed CustomPlatform. The members share only the
 * cached IDs, Handle and the inherited class reference.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Sso
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']"
	[global::Android.Runtime.Register ("com/umeng/socialize/sso/UMSsoHandler", DoNotGenerateAcw=true)]
	internal class UMSsoHandlerInvoker : global::Com.Umeng.Socialize.Sso.UMSsoHandler {

		/// <summary>
		/// Wraps a Java instance that already exists, and the transfer value sets who owns the
		/// given JNI reference from now on.
		/// </summary>
		public UMSsoHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning this invoker's own type lets the binding machinery recognise calls that can go
		/// straight to the Java method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (UMSsoHandlerInvoker); }
		}

		static IntPtr id_isClientInstalled;
		public override bool IsClientInstalled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='isClientInstalled' and count(parameter)=0]"
			[Register ("isClientInstalled", "()Z", "GetIsClientInstalledHandler")]
			get {
				// Looks up this class's isClientInstalled ID on first read. It is kept separately
				// from the ID cached in the other handler invoker.
				if (id_isClientInstalled == IntPtr.Zero)
					id_isClientInstalled = JNIEnv.GetMethodID (class_ref, "isClientInstalled", "()Z");
				try {

					return JNIEnv.CallBooleanMethod (Handle, id_isClientInstalled);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached ID for getRequstCode, zero until the property is first read.
		/// </summary>
		static IntPtr id_getRequstCode;
		public override int RequstCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='getRequstCode' and count(parameter)=0]"
			[Register ("getRequstCode", "()I", "GetGetRequstCodeHandler")]
			get {
				if (id_getRequstCode == IntPtr.Zero)
					id_getRequstCode = JNIEnv.GetMethodID (class_ref, "getRequstCode", "()I");
				try {

					// Returns the Java int as it is.
					return JNIEnv.CallIntMethod (Handle, id_getRequstCode);
				} finally {
				}
			}
		}

		static IntPtr id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='authorize' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.UMAuthListener']]"
		[Register ("authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V", "GetAuthorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_Handler")]
		public override unsafe void Authorize (global::Android.App.Activity p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p1)
		{
			// Looks up authorize once, by a signature that takes an Activity and a UMAuthListener
			// and returns nothing.
			if (id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ == IntPtr.Zero)
				id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_ = JNIEnv.GetMethodID (class_ref, "authorize", "(Landroid/app/Activity;Lcom/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener;)V");
			try {
				// Two slots in signature order: the Activity in slot 0 and the listener in slot 1.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// A void call. Any outcome is reported to the Java side through the listener
				// passed in p1, not through a return value.
				JNIEnv.CallVoidMethod  (Handle, id_authorize_Landroid_app_Activity_Lcom_umeng_socialize_controller_listener_SocializeListeners_UMAuthListener_, __args);
			} finally {
			}
		}

		static IntPtr id_authorizeCallBack_IILandroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='authorizeCallBack' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
		[Register ("authorizeCallBack", "(IILandroid/content/Intent;)V", "GetAuthorizeCallBack_IILandroid_content_Intent_Handler")]
		public override unsafe void AuthorizeCallBack (int p0, int p1, global::Android.Content.Intent p2)
		{
			if (id_authorizeCallBack_IILandroid_content_Intent_ == IntPtr.Zero)
				id_authorizeCallBack_IILandroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "authorizeCallBack", "(IILandroid/content/Intent;)V");
			try {
				// Three slots for (int, int, Intent), matching the IIL prefix of the signature.
				JValue* __args = stackalloc JValue [3];
				// The two ints are passed by value, in the order p0 then p1, so swapping them
				// changes what the Java method receives.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// The Intent is passed as a reference to the Java object that p2 wraps.
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_authorizeCallBack_IILandroid_content_Intent_, __args);
			} finally {
			}
		}

		static IntPtr id_createNewPlatform;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='createNewPlatform' and count(parameter)=0]"
		[Register ("createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;", "GetCreateNewPlatformHandler")]
		protected override global::Com.Umeng.Socialize.Bean.CustomPlatform CreateNewPlatform ()
		{
			if (id_createNewPlatform == IntPtr.Zero)
				id_createNewPlatform = JNIEnv.GetMethodID (class_ref, "createNewPlatform", "()Lcom/umeng/socialize/bean/CustomPlatform;");
			try {

				// Wraps the returned local reference as a CustomPlatform and takes ownership of
				// it, and a null Java result becomes null.
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.CustomPlatform> (JNIEnv.CallObjectMethod  (Handle, id_createNewPlatform), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for handleOnClick, whose JNI signature lists three object parameters.
		/// </summary>
		static IntPtr id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='handleOnClick' and count(parameter)=3 and parameter[1][@type='com.umeng.socialize.bean.CustomPlatform'] and parameter[2][@type='com.umeng.socialize.bean.SocializeEntity'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener']]"
		[Register ("handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetHandleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler")]
		protected override unsafe void HandleOnClick (global::Com.Umeng.Socialize.Bean.CustomPlatform p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
		{
			if (id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
				id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID (class_ref, "handleOnClick", "(Lcom/umeng/socialize/bean/CustomPlatform;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
			try {
				// The order is CustomPlatform, SocializeEntity, SnsPostListener, and it must
				// follow the signature string exactly.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_handleOnClick_Lcom_umeng_socialize_bean_CustomPlatform_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached ID for sendReport, whose (Z)V signature takes a boolean and returns nothing.
		/// </summary>
		static IntPtr id_sendReport_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='sendReport' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("sendReport", "(Z)V", "GetSendReport_ZHandler")]
		protected override unsafe void SendReport (bool p0)
		{
			if (id_sendReport_Z == IntPtr.Zero)
				id_sendReport_Z = JNIEnv.GetMethodID (class_ref, "sendReport", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// The C# bool is packed as a JNI boolean, the Z in the signature.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_sendReport_Z, __args);
			} finally {
			}
		}

		static IntPtr id_shareTo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.sso']/class[@name='UMSsoHandler']/method[@name='shareTo' and count(parameter)=0]"
		[Register ("shareTo", "()Z", "GetShareToHandler")]
		public override bool ShareTo ()
		{
			// Looks up shareTo the first time ShareTo runs on any instance.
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
