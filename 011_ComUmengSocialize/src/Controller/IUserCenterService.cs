/*
 * Bridges a Java user-centre interface into .NET in both directions: managed code calls Java
 * through IUserCenterServiceInvoker, and Java calls managed implementations through the static n_
 * callbacks. The interface offers two Login overloads, Loginout, OpenUserCenter and
 * ShowLoginDialog, and inherits two listener interfaces. An invoker is built around an existing
 * Java handle: the constructor checks the handle's type, then pins the object's runtime class as a
 * global reference. Each outgoing call looks up its JNI method ID on that class the first time it
 * runs and reuses it afterwards. Dispose releases the class reference.
 */
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UserCenterService']"
	[global::Android.Runtime.Register ("com/umeng/socialize/controller/UserCenterService", DoNotGenerateAcw=true)]
	public partial interface IUserCenterService : global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IOauthListener, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IShareListener {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UserCenterService']/method[@name='login' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
		[global::Android.Runtime.Register ("login", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetLogin_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler")]
		void Login (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UserCenterService']/method[@name='login' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.bean.SnsAccount'] and parameter[3][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
		[global::Android.Runtime.Register ("login", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SnsAccount;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetLogin_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler")]
		void Login (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SnsAccount p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UserCenterService']/method[@name='loginout' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener']]"
		[global::Android.Runtime.Register ("loginout", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V", "GetLoginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler")]
		void Loginout (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UserCenterService']/method[@name='openUserCenter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int[]']]"
		[global::Android.Runtime.Register ("openUserCenter", "(Landroid/content/Context;[I)V", "GetOpenUserCenter_Landroid_content_Context_arrayIHandler")]
		void OpenUserCenter (global::Android.Content.Context p0, params int[] p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller']/interface[@name='UserCenterService']/method[@name='showLoginDialog' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.umeng.socialize.controller.listener.SocializeListeners.LoginListener']]"
		[global::Android.Runtime.Register ("showLoginDialog", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$LoginListener;)V", "GetShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_Handler")]
		void ShowLoginDialog (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener p1);

	}

	/// <summary>
	/// Wraps a Java object that implements the Java interface, so managed callers can use it as
	/// IUserCenterService; each interface method becomes a JNI call on the wrapped handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/controller/UserCenterService", DoNotGenerateAcw=true)]
	internal class IUserCenterServiceInvoker : global::Java.Lang.Object, global::Com.Umeng.Socialize.Controller.IUserCenterService {

		/// <summary>
		/// Resolved once, when the type is first used, and shared by all instances; only Validate
		/// reads it, to test whether a handle implements the Java interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/UserCenterService");
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, which may be a concrete
		/// class rather than the interface; every method ID below is looked up on it, and this
		/// instance owns it until Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed object for a Java handle; transfer says whether that object takes over
		/// the caller's JNI reference. The new keyword hides the inherited static of the same name.
		/// </summary>
		public static new global::Com.Umeng.Socialize.Controller.IUserCenterService GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// The base helper picks the managed type registered for the handle, which may be this
			// invoker or some other implementation of the interface.
			return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IUserCenterService> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a wrong handle is rejected before any
		/// wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// For example, a handle to a plain java.lang.String fails here and the message names
			// java.lang.String as the source type.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.UserCenterService"));
			// The handle is returned unchanged, which lets the check sit inline in the
			// constructor's base call.
			return handle;
		}

		/// <summary>
		/// Frees the class reference first, then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below keeps a second Dispose from deleting
			// the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// After this, the cached method IDs must not be used, since they were looked up on the
			// class reference that has now been released.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle and ownership pass to the base only after Validate accepts the handle; an invalid
		/// handle throws before the body runs.
		/// </summary>
		public IUserCenterServiceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which stays valid only for the current
			// native frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Promoting it to a global reference keeps the class usable in later calls, including
			// calls on other threads.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local copy is no longer needed once the global reference exists; deleting it
			// frees its slot in the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Gives the binding base the class of the object actually wrapped, taken from class_ref,
		/// rather than the class of the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass and names this invoker as the managed type that owns those
		/// calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IUserCenterServiceInvoker); }
		}

		/// <summary>
		/// Holds the marshalling delegate for Java-to-managed calls of the SHARE_MEDIA Login
		/// overload; static, so it is shared by every instance.
		/// </summary>
		static Delegate cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
		/// <summary>
		/// Its name matches the third argument of Register on the interface's Login, so the runtime
		/// resolves this handler by name, and the delegate is created on the first request.
		/// </summary>
		static Delegate GetLogin_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			// Each delegate is built only once and then returned from the cache.
			if (cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// Entry point for Java when a managed implementation's login is called; it receives raw
		/// JNI handles for the receiver and each argument.
		/// </summary>
		static void n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// DoNotTransfer leaves the JNI references with the calling Java frame; the managed
			// wrappers do not delete them.
			global::Com.Umeng.Socialize.Controller.IUserCenterService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IUserCenterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java argument class is SHARE_MEDIA, exposed to managed code as ShareMedia.
			global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed implementation that sits behind the Java object.
			__this.Login (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		/// <summary>
		/// Calls the Java login(Context, SHARE_MEDIA, SocializeClientListener) on the wrapped
		/// object.
		/// </summary>
		public unsafe void Login (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
		{
			// Both login overloads share the Java name, so only the descriptor's second parameter
			// type, SHARE_MEDIA here and SnsAccount below, selects the right method, and it must
			// match the Java signature exactly.
			if (id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "login", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SHARE_MEDIA;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			// The three slots are filled in descriptor order, context first and listener last; the
			// stack memory is freed when the method returns.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			// The descriptor ends in V, which is why the void form of the call is used and nothing
			// is returned.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SHARE_MEDIA_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
		}

		/// <summary>
		/// Delegate cache for Java-to-managed calls of the SnsAccount Login overload.
		/// </summary>
		static Delegate cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
		/// <summary>
		/// Matches the handler name in the Register attribute of the SnsAccount overload.
		/// </summary>
		static Delegate GetLogin_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			if (cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// Has the same layout as the SHARE_MEDIA callback; only the type of the second argument
		/// differs.
		/// </summary>
		static void n_Login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Umeng.Socialize.Controller.IUserCenterService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IUserCenterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second handle is read as an SnsAccount wrapper, and this is what routes the call
			// to the SnsAccount overload of Login.
			global::Com.Umeng.Socialize.Bean.SnsAccount p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SnsAccount> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Login (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cache from the SHARE_MEDIA overload, because the two overloads have different
		/// method IDs.
		/// </summary>
		IntPtr id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		public unsafe void Login (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SnsAccount p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2)
		{
			// The descriptor differs from the SHARE_MEDIA overload only in the second parameter's
			// class.
			if (id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "login", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SnsAccount;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_login_Landroid_content_Context_Lcom_umeng_socialize_bean_SnsAccount_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of loginout on a managed implementation.
		/// </summary>
		static Delegate cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
#pragma warning disable 0169
		static Delegate GetLoginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_Handler ()
		{
			if (cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == null)
				cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_);
			return cb_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		}

		/// <summary>
		/// Takes two argument handles, a context and a client listener, and passes them on as
		/// managed objects.
		/// </summary>
		static void n_Loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Controller.IUserCenterService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IUserCenterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Loginout (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for loginout, looked up on first use.
		/// </summary>
		IntPtr id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_;
		public unsafe void Loginout (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p1)
		{
			if (id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ == IntPtr.Zero)
				id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_ = JNIEnv.GetMethodID (class_ref, "loginout", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener;)V");
			// Two argument slots, matching the two-parameter loginout descriptor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_loginout_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_SocializeClientListener_, __args);
		}

		/// <summary>
		/// Delegate cache for Java calls of openUserCenter; the name ends in arrayI because the
		/// parameter is an int array.
		/// </summary>
		static Delegate cb_openUserCenter_Landroid_content_Context_arrayI;
#pragma warning disable 0169
		static Delegate GetOpenUserCenter_Landroid_content_Context_arrayIHandler ()
		{
			if (cb_openUserCenter_Landroid_content_Context_arrayI == null)
				cb_openUserCenter_Landroid_content_Context_arrayI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OpenUserCenter_Landroid_content_Context_arrayI);
			return cb_openUserCenter_Landroid_content_Context_arrayI;
		}

		/// <summary>
		/// Unlike the object arguments, the int array is copied into a new managed array rather
		/// than wrapped.
		/// </summary>
		static void n_OpenUserCenter_Landroid_content_Context_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Controller.IUserCenterService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IUserCenterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java int[] elements into a managed int[] of the same length.
			int[] p1 = (int[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int));
			// The managed implementation may change the elements of p1 in place.
			__this.OpenUserCenter (p0, p1);
			// Changes are written back into the Java array so the Java caller sees them; the
			// write-back is skipped when p1 is null.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for openUserCenter, looked up on first use.
		/// </summary>
		IntPtr id_openUserCenter_Landroid_content_Context_arrayI;
		/// <summary>
		/// Because of params, callers can write OpenUserCenter(ctx, 1, 2), which builds p1 = {1, 2}
		/// and sends it as a two-element Java int[].
		/// </summary>
		public unsafe void OpenUserCenter (global::Android.Content.Context p0, params int[] p1)
		{
			if (id_openUserCenter_Landroid_content_Context_arrayI == IntPtr.Zero)
				id_openUserCenter_Landroid_content_Context_arrayI = JNIEnv.GetMethodID (class_ref, "openUserCenter", "(Landroid/content/Context;[I)V");
			// Copies p1 into a new Java int array; the call receives that array's handle, not the
			// managed array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			// The array slot holds the Java array handle from NewArray, not p1 itself.
			__args [1] = new JValue (native_p1);
			// Java may change the array it receives, but only the Java copy is affected until the
			// copy-back below.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_openUserCenter_Landroid_content_Context_arrayI, __args);
			// When p1 is null, both the copy-back and the delete are skipped.
			if (p1 != null) {
				// Copies the Java elements back, so for {1, 2}, if Java writes 5 at index 0, p1
				// becomes {5, 2} after the call.
				JNIEnv.CopyArray (native_p1, p1);
				// Frees the local reference created by NewArray once its contents have been copied
				// back.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for Java calls of showLoginDialog.
		/// </summary>
		static Delegate cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_;
#pragma warning disable 0169
		static Delegate GetShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_Handler ()
		{
			if (cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ == null)
				cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_);
			return cb_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_;
		}

		/// <summary>
		/// The listener argument is read as the LoginListener type, as named in the JNI descriptor.
		/// </summary>
		static void n_ShowLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Umeng.Socialize.Controller.IUserCenterService __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.IUserCenterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoginDialog (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for showLoginDialog, looked up on first use.
		/// </summary>
		IntPtr id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_;
		public unsafe void ShowLoginDialog (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener p1)
		{
			// In the descriptor, $ separates the nested LoginListener from the class
			// SocializeListeners that contains it.
			if (id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ == IntPtr.Zero)
				id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_ = JNIEnv.GetMethodID (class_ref, "showLoginDialog", "(Landroid/content/Context;Lcom/umeng/socialize/controller/listener/SocializeListeners$LoginListener;)V");
			// Two slots, the context followed by the login listener.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_showLoginDialog_Landroid_content_Context_Lcom_umeng_socialize_controller_listener_SocializeListeners_LoginListener_, __args);
		}

	}

}
