/*
 * Lets C# code reach a Java resource helper through JNI: static members read and write a Java
 * static boolean, call two static Java methods and create Java instances. Field and method IDs are
 * looked up on first use and kept in fields for later calls, except on the subclass path of
 * Builder, which looks the ID up on every call. A nested Builder is created from a Context, an
 * ImageView and a string, and is configured through setters that each return a Builder before
 * DoBindTask runs it. A listener interface carries three callbacks between Java and C#: an invoker
 * wraps listeners written in Java, and an implementor forwards Java callbacks to C# EventHandler
 * fields. Two nested enum wrappers expose the Java constants that the listener and the Builder
 * take.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Widget;
using Com.Umeng.Socialize.Net.Utils;
using Java.Interop;
using Java.Lang;

namespace Com.Umeng.Socialize.Common {
	/// <summary>
	/// DoNotGenerateAcw tells the build to bind the existing Java class named here instead of
	/// making a new Java class for this C# type.
	/// </summary>
	[global::Android.Runtime.Register ("com/umeng/socialize/common/SocialResHelper", DoNotGenerateAcw=true)]
	public class SocialResHelper : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for the Java static boolean. IntPtr.Zero means it has not been
		/// looked up yet, and whichever accessor runs first fills it in.
		/// </summary>
		static IntPtr RESUTIL_V2_DUBUG_jfieldId;
		/// <summary>
		/// Reads and writes the Java static field on every access, so no copy is kept on the C#
		/// side. A write changes the value for every Java and C# user of the class in the process.
		/// </summary>
		[Register ("RESUTIL_V2_DUBUG")]
		public static bool ResutilV2Dubug {
			get {
				// The "Z" signature selects a boolean field. A signature that does not match the
				// Java field makes the lookup fail.
				if (RESUTIL_V2_DUBUG_jfieldId == IntPtr.Zero)
					RESUTIL_V2_DUBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESUTIL_V2_DUBUG", "Z");
				return JNIEnv.GetStaticBooleanField (class_ref, RESUTIL_V2_DUBUG_jfieldId);
			}
			set {
				if (RESUTIL_V2_DUBUG_jfieldId == IntPtr.Zero)
					RESUTIL_V2_DUBUG_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESUTIL_V2_DUBUG", "Z");
				// Setting a primitive creates no local reference, so the finally block has nothing
				// to release.
				try {
					JNIEnv.SetStaticField (class_ref, RESUTIL_V2_DUBUG_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// JNIEnv.FindClass stores the class reference in java_class_handle on the first call and
		/// returns the stored value after that. Every static ID lookup in this class goes through
		/// this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/umeng/socialize/common/SocialResHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and C# type this wrapper binds.
		/// Binding code compares GetType() with ThresholdType to choose between virtual and
		/// nonvirtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SocialResHelper); }
		}

		/// <summary>
		/// Backing store for class_ref. It stays IntPtr.Zero until the first lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the JNI reference or leaves it with the caller.
		/// </summary>
		protected SocialResHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI ID of the no-argument Java constructor, filled on the first construction of a plain
		/// SocialResHelper.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SocialResHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object was attached before this body ran, for example
			// when Java created the object itself. Returning here avoids creating a second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a C# subclass, the Java object is created from the subclass's own Java type,
				// found through GetType(), so Java calls reach the subclass overrides. Creating a
				// plain SocialResHelper here would bypass them.
				if (GetType () != typeof (SocialResHelper)) {
					// The new object arrives as a local reference. TransferLocalRef lets the
					// wrapper take it over and release the local reference, so the handle stays
					// valid after this call returns.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after the handle is set, so any call the
					// constructor makes back into C# finds this wrapper already bound.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Plain-class path: the constructor ID is looked up once against class_ref and
				// reused by later constructions.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getCachedFile_Landroid_content_Context_Ljava_lang_String_;
		/// <summary>
		/// Protected and static, so only subclasses can call it. It passes the Context and the
		/// string to the Java static method and wraps the returned Java object as a Java.IO.File.
		/// </summary>
		[Register ("getCachedFile", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;", "")]
		protected static unsafe global::Java.IO.File GetCachedFile (global::Android.Content.Context p0, string p1)
		{
			if (id_getCachedFile_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getCachedFile_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getCachedFile", "(Landroid/content/Context;Ljava/lang/String;)Ljava/io/File;");
			// The C# string becomes a new Java string held as a local reference. The finally block
			// deletes it whether the call returns or throws, so repeated calls do not pile up
			// local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The arguments go into a two-slot JValue array on the stack, in the order the
				// Java signature lists them: Context first, then the string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// TransferLocalRef hands the returned local reference to the File wrapper, which
				// then takes care of releasing it.
				global::Java.IO.File __retval = global::Java.Lang.Object.GetObject<global::Java.IO.File> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCachedFile_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static IntPtr id_getResource_Landroid_content_Context_Ljava_lang_String_;
		/// <summary>
		/// Public, and otherwise built like GetCachedFile, except that the Java string result is
		/// turned into a C# string.
		/// </summary>
		[Register ("getResource", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetResource (global::Android.Content.Context p0, string p1)
		{
			if (id_getResource_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getResource_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getResource", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// JNIEnv.GetString copies the Java string into a C# string and, with
				// TransferLocalRef, releases the returned local reference.
				string __retval = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getResource_Landroid_content_Context_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __retval;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker type. That type wraps a Java object that
		/// implements this interface when it has no C# class of its own.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/common/SocialResHelper$BindDrawableListener", "", "Com.Umeng.Socialize.Common.SocialResHelper/IBindDrawableListenerInvoker")]
		public interface IBindDrawableListener : IJavaObject, IDisposable {

			/// <summary>
			/// The handler named in this attribute is the native entry Java uses when onEnd runs on
			/// an object implemented in C#. The other two methods have their own handlers.
			/// </summary>
			[global::Android.Runtime.Register ("onEnd", "(Lcom/umeng/socialize/net/utils/UResponse$STATUS;Ljava/io/File;Landroid/graphics/drawable/Drawable;)V", "GetOnEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_Handler:Com.Umeng.Socialize.Common.SocialResHelper/IBindDrawableListenerInvoker, Umeng.Social.Droid")]
			void OnEnd (global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS p0, global::Java.IO.File p1, global::Android.Graphics.Drawables.Drawable p2);

			[global::Android.Runtime.Register ("onFetchStart", "(Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;)V", "GetOnFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_Handler:Com.Umeng.Socialize.Common.SocialResHelper/IBindDrawableListenerInvoker, Umeng.Social.Droid")]
			void OnFetchStart (global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale p0);

			[global::Android.Runtime.Register ("onStart", "(Lcom/umeng/socialize/common/SocialResHelper$LoadMode;)V", "GetOnStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_Handler:Com.Umeng.Socialize.Common.SocialResHelper/IBindDrawableListenerInvoker, Umeng.Social.Droid")]
			void OnStart (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode p0);

		}

		/// <summary>
		/// Lets C# call the three listener methods on a Java object that implements the Java
		/// interface but was not written in C#.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/common/SocialResHelper$BindDrawableListener", DoNotGenerateAcw=true)]
		internal class IBindDrawableListenerInvoker : global::Java.Lang.Object, IBindDrawableListener {

			/// <summary>
			/// Global reference to the wrapped object's actual runtime class. It is kept per
			/// instance because different Java implementations of the interface have different
			/// classes.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the C# wrapper already registered for the handle, or creates one, typed as
			/// the interface.
			/// </summary>
			public static new global::Com.Umeng.Socialize.Common.SocialResHelper.IBindDrawableListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.IBindDrawableListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before any wrapper state exists. A handle
			/// whose object does not implement the Java interface is rejected with
			/// InvalidCastException, and the error message names the object's actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.common.SocialResHelper.BindDrawableListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before the base disposal. Setting the field back
			/// to IntPtr.Zero makes a second Dispose skip DeleteGlobalRef, so the same reference is
			/// never deleted twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is only valid in the current JNI
			/// frame. It is promoted to a global reference for the life of the invoker, and then
			/// the local one is deleted.
			/// </summary>
			public IBindDrawableListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref  = JNIEnv.GetObjectClass (Handle);
				this.class_ref    = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Class of the Java interface itself. It is looked up when the invoker type is
			/// initialised and is used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/common/SocialResHelper$BindDrawableListener");

			/// <summary>
			/// Returns the per-instance runtime class, not the interface class, so method IDs
			/// resolve against the real implementation.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IBindDrawableListenerInvoker); }
			}

			/// <summary>
			/// Kept in a static field so the delegate is made once and stays reachable while Java
			/// can still call it.
			/// </summary>
			static Delegate cb_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_;
			/// <summary>
			/// The runtime calls this handler by the name given in the interface's Register
			/// attribute, and binds the returned delegate as the native implementation of onEnd.
			/// </summary>
			static Delegate GetOnEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_ == null)
					cb_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_);
				return cb_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Runs when Java calls onEnd on an object implemented in C#. Every raw handle is
			/// wrapped with DoNotTransfer because the references belong to the Java caller. The
			/// call then goes to the C# OnEnd.
			/// </summary>
			static void n_OnEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				SocialResHelper.IBindDrawableListener __this = global::Java.Lang.Object.GetObject<SocialResHelper.IBindDrawableListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.IO.File p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Drawables.Drawable p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnEnd (p0, p1, p2);
			}

			/// <summary>
			/// This ID is an instance field, not static, because it is looked up against this
			/// instance's own class_ref, and that class can differ between invokers.
			/// </summary>
			IntPtr id_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_;
			/// <summary>
			/// Calls onEnd on the wrapped Java object. The three arguments fill a stack JValue
			/// array in signature order: status, file, drawable.
			/// </summary>
			public unsafe void OnEnd (global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS p0, global::Java.IO.File p1, global::Android.Graphics.Drawables.Drawable p2)
			{
				if (id_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
					id_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "onEnd", "(Lcom/umeng/socialize/net/utils/UResponse$STATUS;Ljava/io/File;Landroid/graphics/drawable/Drawable;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// A virtual JNI call, so the Java object's own onEnd runs.
				JNIEnv.CallVoidMethod (Handle, id_onEnd_Lcom_umeng_socialize_net_utils_UResponse_STATUS_Ljava_io_File_Landroid_graphics_drawable_Drawable_, __args);
			}

			/// <summary>
			/// Delegate cache for onFetchStart, filled once by the handler below.
			/// </summary>
			static Delegate cb_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_;
			static Delegate GetOnFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_Handler ()
			{
				if (cb_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_ == null)
					cb_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_);
				return cb_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_;
			}

			/// <summary>
			/// Unwraps the handles the same way as the onEnd entry point, here with one FetchLocale
			/// argument passed to the C# OnFetchStart.
			/// </summary>
			static void n_OnFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				SocialResHelper.IBindDrawableListener __this = global::Java.Lang.Object.GetObject<SocialResHelper.IBindDrawableListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				SocialResHelper.FetchLocale p0 = global::Java.Lang.Object.GetObject<SocialResHelper.FetchLocale> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFetchStart (p0);
			}

			/// <summary>
			/// Per-instance method ID, resolved against this invoker's runtime class on the first
			/// call.
			/// </summary>
			IntPtr id_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_;
			/// <summary>
			/// Forwards one FetchLocale to the Java object's onFetchStart, through a one-slot stack
			/// argument array.
			/// </summary>
			public unsafe void OnFetchStart (global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale p0)
			{
				if (id_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_ == IntPtr.Zero)
					id_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_ = JNIEnv.GetMethodID (class_ref, "onFetchStart", "(Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onFetchStart_Lcom_umeng_socialize_common_SocialResHelper_FetchLocale_, __args);
			}

			/// <summary>
			/// Delegate cache for onStart, filled once by the handler below.
			/// </summary>
			static Delegate cb_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_;
			static Delegate GetOnStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_Handler ()
			{
				if (cb_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ == null)
					cb_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_);
				return cb_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_;
			}

			/// <summary>
			/// Java-to-C# entry for onStart: the LoadMode handle is wrapped without taking
			/// ownership and passed to the C# OnStart.
			/// </summary>
			static void n_OnStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				SocialResHelper.IBindDrawableListener __this = global::Java.Lang.Object.GetObject<SocialResHelper.IBindDrawableListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				SocialResHelper.LoadMode p0 = global::Java.Lang.Object.GetObject<SocialResHelper.LoadMode> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStart (p0);
			}

			IntPtr id_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_;
			/// <summary>
			/// Forwards one LoadMode to the Java object's onStart, looking up the method ID on the
			/// first call.
			/// </summary>
			public unsafe void OnStart (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode p0)
			{
				if (id_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ == IntPtr.Zero)
					id_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ = JNIEnv.GetMethodID (class_ref, "onStart", "(Lcom/umeng/socialize/common/SocialResHelper$LoadMode;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onStart_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_, __args);
			}

		}

		/// <summary>
		/// Carries the three onEnd arguments to C# event handlers. The values are stored at
		/// construction and exposed read-only through P0, P1 and P2.
		/// </summary>
		public class EndEventArgs : global::System.EventArgs
		{
			public EndEventArgs (global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS p0, global::Java.IO.File p1, global::Android.Graphics.Drawables.Drawable p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS p0;
			public global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS P0 {
				get { return p0; }
			}

			global::Java.IO.File p1;
			public global::Java.IO.File P1 {
				get { return p1; }
			}

			global::Android.Graphics.Drawables.Drawable p2;
			public global::Android.Graphics.Drawables.Drawable P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Carries the single onFetchStart argument to handlers, read-only through P0.
		/// </summary>
		public class FetchStartEventArgs : global::System.EventArgs
		{
			public FetchStartEventArgs (global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale p0)
			{
				this.p0 = p0;
			}

			global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale p0;
			public global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the single onStart argument to handlers, read-only through P0.
		/// </summary>
		public class StartEventArgs : global::System.EventArgs
		{
			public StartEventArgs (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode p0)
			{
				this.p0 = p0;
			}

			global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode p0;
			public global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java peer registered under its own class name, which lets plain C# EventHandler fields
		/// serve as a Java listener. Each Java callback is forwarded to the matching handler,
		/// together with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/common/SocialResHelper_BindDrawableListenerImplementor")]
		internal sealed class IBindDrawableListenerImplementor : global::Java.Lang.Object, IBindDrawableListener {

			/// <summary>
			/// Passed as the sender argument of every handler. It is set once, in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer by class name and runs its no-argument constructor before the
			/// sender is stored.
			/// </summary>
			public IBindDrawableListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/common/SocialResHelper_BindDrawableListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public fields rather than events. Any of the three may be null, and then the
			/// matching callback does nothing.
			/// </summary>
			public EventHandler<SocialResHelper.EndEventArgs> OnEndHandler;

			public EventHandler<SocialResHelper.FetchStartEventArgs> OnFetchStartHandler;

			public EventHandler<SocialResHelper.StartEventArgs> OnStartHandler;

			public void OnEnd (global::Com.Umeng.Socialize.Net.Utils.UResponse.STATUS p0, global::Java.IO.File p1, global::Android.Graphics.Drawables.Drawable p2)
			{
				// The field is copied to a local before the null test, so if another thread clears
				// it between the test and the call, no NullReferenceException follows.
				var __h = OnEndHandler;
				if (__h != null)
					__h (sender, new SocialResHelper.EndEventArgs (p0, p1, p2));
			}

			public void OnFetchStart (global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale p0)
			{
				// Same copy-then-test step. With no handler set, the FetchLocale callback is
				// dropped.
				var __h = OnFetchStartHandler;
				if (__h != null)
					__h (sender, new SocialResHelper.FetchStartEventArgs (p0));
			}

			public void OnStart (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode p0)
			{
				// Same copy-then-test step for onStart. A new StartEventArgs is built only when a
				// handler exists.
				var __h = OnStartHandler;
				if (__h != null)
					__h (sender, new SocialResHelper.StartEventArgs (p0));
			}

			/// <summary>
			/// True only when all three handler fields are null, that is, when this implementor
			/// would forward nothing.
			/// </summary>
			internal static bool __IsEmpty (IBindDrawableListenerImplementor value)
			{
				return value.OnEndHandler == null && value.OnFetchStartHandler == null && value.OnStartHandler == null;
			}
		}

		/// <summary>
		/// Wraps a Java builder made from a Context, an ImageView and a string. Each setter returns
		/// the Builder that the Java call returns, so settings can be chained before DoBindTask.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/common/SocialResHelper$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Resolved and cached in java_class_handle, the same way as the outer class's
			/// class_ref.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/umeng/socialize/common/SocialResHelper$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// Backing store for Builder.class_ref. It is separate from the outer class's field of
			/// the same name.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// Wraps an existing Java builder handle. transfer decides who releases the reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of the three-argument Java constructor, used only on the plain Builder
			/// path.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_Landroid_widget_ImageView_Ljava_lang_String_;
			[Register (".ctor", "(Landroid/content/Context;Landroid/widget/ImageView;Ljava/lang/String;)V", "")]
			public unsafe Builder (global::Android.Content.Context p0, global::Android.Widget.ImageView p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An already attached handle means the Java object exists, so construction stops
				// here.
				if (Handle != IntPtr.Zero)
					return;

				// The string is converted before the try block so the finally block can always
				// delete it. The argument array is filled once and shared by both creation paths
				// below.
				IntPtr native_p2 = JNIEnv.NewString (p2);
				try {
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					__args [2] = new JValue (native_p2);
					// Subclass path: the Java object is created for the C# subclass type with the
					// same three arguments, so Java calls to doBindTask and the setters reach the
					// subclass overrides.
					if (GetType () != typeof (Builder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Landroid/widget/ImageView;Ljava/lang/String;)V", __args),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Landroid/widget/ImageView;Ljava/lang/String;)V", __args);
						return;
					}

					// Plain path: the constructor ID is resolved against Builder's own class once
					// and reused.
					if (id_ctor_Landroid_content_Context_Landroid_widget_ImageView_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Landroid_content_Context_Landroid_widget_ImageView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Landroid/widget/ImageView;Ljava/lang/String;)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Landroid_widget_ImageView_Ljava_lang_String_, __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor with the same argument array after the handle is
					// bound.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_widget_ImageView_Ljava_lang_String_, __args);
				} finally {
					// Runs after both paths, including the early return on the subclass path, so
					// the Java string is always released.
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			/// <summary>
			/// Delegate cache for doBindTask, filled on the first request from the runtime.
			/// </summary>
			static Delegate cb_doBindTask;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in DoBindTask's Register attribute. The runtime uses the
			/// delegate when a C# subclass overrides DoBindTask.
			/// </summary>
			static Delegate GetDoBindTaskHandler ()
			{
				if (cb_doBindTask == null)
					cb_doBindTask = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DoBindTask);
				return cb_doBindTask;
			}

			/// <summary>
			/// Runs when Java calls doBindTask on an object backed by a C# subclass. It finds the
			/// C# wrapper and calls the virtual DoBindTask, which reaches the override.
			/// </summary>
			static void n_DoBindTask (IntPtr jnienv, IntPtr native__this)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.DoBindTask ();
			}
#pragma warning restore 0169

			static IntPtr id_doBindTask;
			/// <summary>
			/// Virtual, so a subclass can override it. Java calls on such a subclass come in
			/// through GetDoBindTaskHandler.
			/// </summary>
			[Register ("doBindTask", "()V", "GetDoBindTaskHandler")]
			public virtual unsafe void DoBindTask ()
			{
				if (id_doBindTask == IntPtr.Zero)
					id_doBindTask = JNIEnv.GetMethodID (class_ref, "doBindTask", "()V");
				try {

					// A plain Builder gets a normal virtual Java call. For a C# subclass, a
					// nonvirtual call against ThresholdClass runs the Java implementation
					// directly. A virtual call there would go back through n_DoBindTask into the
					// override, and recurse if the override calls base. The nonvirtual method ID
					// is looked up on every call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_doBindTask);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "doBindTask", "()V"));
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the setBindAnimation connector.
			/// </summary>
			static Delegate cb_setBindAnimation_Landroid_view_animation_Animation_;
#pragma warning disable 0169
			static Delegate GetSetBindAnimation_Landroid_view_animation_Animation_Handler ()
			{
				if (cb_setBindAnimation_Landroid_view_animation_Animation_ == null)
					cb_setBindAnimation_Landroid_view_animation_Animation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBindAnimation_Landroid_view_animation_Animation_);
				return cb_setBindAnimation_Landroid_view_animation_Animation_;
			}

			/// <summary>
			/// Java-to-C# entry for an overridden SetBindAnimation. The returned Builder becomes a
			/// new local reference through ToLocalJniHandle and is handed back to Java as the
			/// return value.
			/// </summary>
			static IntPtr n_SetBindAnimation_Landroid_view_animation_Animation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.Animations.Animation p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.Animation> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBindAnimation (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setBindAnimation_Landroid_view_animation_Animation_;
			/// <summary>
			/// Takes an Animation and returns the Builder that the Java method returns, so calls
			/// can be chained.
			/// </summary>
			[Register ("setBindAnimation", "(Landroid/view/animation/Animation;)Lcom/umeng/socialize/common/SocialResHelper$Builder;", "GetSetBindAnimation_Landroid_view_animation_Animation_Handler")]
			public virtual unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.Builder SetBindAnimation (global::Android.Views.Animations.Animation p0)
			{
				if (id_setBindAnimation_Landroid_view_animation_Animation_ == IntPtr.Zero)
					id_setBindAnimation_Landroid_view_animation_Animation_ = JNIEnv.GetMethodID (class_ref, "setBindAnimation", "(Landroid/view/animation/Animation;)Lcom/umeng/socialize/common/SocialResHelper$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					global::Com.Umeng.Socialize.Common.SocialResHelper.Builder __retval;
					// Same dispatch choice as DoBindTask. The returned local reference is wrapped
					// with TransferLocalRef, so the wrapper releases it.
					if (GetType () == ThresholdType)
						__retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBindAnimation_Landroid_view_animation_Animation_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBindAnimation", "(Landroid/view/animation/Animation;)Lcom/umeng/socialize/common/SocialResHelper$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __retval;
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the setBindBackground connector.
			/// </summary>
			static Delegate cb_setBindBackground_Z;
#pragma warning disable 0169
			static Delegate GetSetBindBackground_ZHandler ()
			{
				if (cb_setBindBackground_Z == null)
					cb_setBindBackground_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetBindBackground_Z);
				return cb_setBindBackground_Z;
			}

			/// <summary>
			/// A bool crosses JNI as a plain value, so only the instance handle needs unwrapping
			/// before the override runs.
			/// </summary>
			static IntPtr n_SetBindBackground_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetBindBackground (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setBindBackground_Z;
			/// <summary>
			/// Boolean setter. The Java method's result is returned as a Builder for chaining.
			/// </summary>
			[Register ("setBindBackground", "(Z)Lcom/umeng/socialize/common/SocialResHelper$Builder;", "GetSetBindBackground_ZHandler")]
			public virtual unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.Builder SetBindBackground (bool p0)
			{
				if (id_setBindBackground_Z == IntPtr.Zero)
					id_setBindBackground_Z = JNIEnv.GetMethodID (class_ref, "setBindBackground", "(Z)Lcom/umeng/socialize/common/SocialResHelper$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// Virtual call for a plain Builder, nonvirtual call to the Java implementation
					// for a C# subclass.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBindBackground_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBindBackground", "(Z)Lcom/umeng/socialize/common/SocialResHelper$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the setBindListener connector.
			/// </summary>
			static Delegate cb_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_;
#pragma warning disable 0169
			static Delegate GetSetBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_Handler ()
			{
				if (cb_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_ == null)
					cb_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_);
				return cb_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_;
			}

			/// <summary>
			/// Java-to-C# entry for an overridden SetBindListener. The result is returned to Java
			/// as a fresh local reference.
			/// </summary>
			static IntPtr n_SetBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The listener handle is wrapped with DoNotTransfer. If its Java object has no C#
				// wrapper yet, the invoker named in the interface's Register attribute is used to
				// build one.
				SocialResHelper.IBindDrawableListener p0 = global::Java.Lang.Object.GetObject<SocialResHelper.IBindDrawableListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetBindListener (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_;
			/// <summary>
			/// Takes any IBindDrawableListener, such as a C# implementor or an invoker around a
			/// Java listener.
			/// </summary>
			[Register ("setBindListener", "(Lcom/umeng/socialize/common/SocialResHelper$BindDrawableListener;)Lcom/umeng/socialize/common/SocialResHelper$Builder;", "GetSetBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_Handler")]
			public virtual unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.Builder SetBindListener (global::Com.Umeng.Socialize.Common.SocialResHelper.IBindDrawableListener p0)
			{
				if (id_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_ == IntPtr.Zero)
					id_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_ = JNIEnv.GetMethodID (class_ref, "setBindListener", "(Lcom/umeng/socialize/common/SocialResHelper$BindDrawableListener;)Lcom/umeng/socialize/common/SocialResHelper$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// JValue reads the listener's Java handle through IJavaObject, so the argument
					// must have a Java peer.
					__args [0] = new JValue (p0);
					global::Com.Umeng.Socialize.Common.SocialResHelper.Builder __retval;
					// Same virtual-or-nonvirtual choice as the other Builder methods.
					if (GetType () == ThresholdType)
						__retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBindListener_Lcom_umeng_socialize_common_SocialResHelper_BindDrawableListener_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBindListener", "(Lcom/umeng/socialize/common/SocialResHelper$BindDrawableListener;)Lcom/umeng/socialize/common/SocialResHelper$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __retval;
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the setDefaultImg connector.
			/// </summary>
			static Delegate cb_setDefaultImg_I;
#pragma warning disable 0169
			static Delegate GetSetDefaultImg_IHandler ()
			{
				if (cb_setDefaultImg_I == null)
					cb_setDefaultImg_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDefaultImg_I);
				return cb_setDefaultImg_I;
			}

			/// <summary>
			/// The int argument crosses as a value. Only the instance handle is unwrapped.
			/// </summary>
			static IntPtr n_SetDefaultImg_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDefaultImg (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setDefaultImg_I;
			/// <summary>
			/// Passes the int to the Java method unchanged and returns the resulting Builder.
			/// </summary>
			[Register ("setDefaultImg", "(I)Lcom/umeng/socialize/common/SocialResHelper$Builder;", "GetSetDefaultImg_IHandler")]
			public virtual unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.Builder SetDefaultImg (int p0)
			{
				if (id_setDefaultImg_I == IntPtr.Zero)
					id_setDefaultImg_I = JNIEnv.GetMethodID (class_ref, "setDefaultImg", "(I)Lcom/umeng/socialize/common/SocialResHelper$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// Dispatches like the other setters and wraps the returned Builder with
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDefaultImg_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultImg", "(I)Lcom/umeng/socialize/common/SocialResHelper$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the setLoadMode connector.
			/// </summary>
			static Delegate cb_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_;
#pragma warning disable 0169
			static Delegate GetSetLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_Handler ()
			{
				if (cb_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ == null)
					cb_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_);
				return cb_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_;
			}

			/// <summary>
			/// Java-to-C# entry for an overridden SetLoadMode. The LoadMode handle is borrowed, not
			/// owned.
			/// </summary>
			static IntPtr n_SetLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				SocialResHelper.LoadMode p0 = global::Java.Lang.Object.GetObject<SocialResHelper.LoadMode> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetLoadMode (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_;
			/// <summary>
			/// Takes one of the LoadMode constants and returns the Builder that the Java call
			/// returns.
			/// </summary>
			[Register ("setLoadMode", "(Lcom/umeng/socialize/common/SocialResHelper$LoadMode;)Lcom/umeng/socialize/common/SocialResHelper$Builder;", "GetSetLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_Handler")]
			public virtual unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.Builder SetLoadMode (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode p0)
			{
				if (id_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ == IntPtr.Zero)
					id_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_ = JNIEnv.GetMethodID (class_ref, "setLoadMode", "(Lcom/umeng/socialize/common/SocialResHelper$LoadMode;)Lcom/umeng/socialize/common/SocialResHelper$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					global::Com.Umeng.Socialize.Common.SocialResHelper.Builder __retval;
					// Plain Builder: virtual call with the cached ID. Subclass: nonvirtual call
					// with an ID looked up on each call.
					if (GetType () == ThresholdType)
						__retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setLoadMode_Lcom_umeng_socialize_common_SocialResHelper_LoadMode_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLoadMode", "(Lcom/umeng/socialize/common/SocialResHelper$LoadMode;)Lcom/umeng/socialize/common/SocialResHelper$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __retval;
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the setRoundCorner connector.
			/// </summary>
			static Delegate cb_setRoundCorner_Z;
#pragma warning disable 0169
			static Delegate GetSetRoundCorner_ZHandler ()
			{
				if (cb_setRoundCorner_Z == null)
					cb_setRoundCorner_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetRoundCorner_Z);
				return cb_setRoundCorner_Z;
			}

			/// <summary>
			/// Unwraps the instance and passes the bool straight to the C# override.
			/// </summary>
			static IntPtr n_SetRoundCorner_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				SocialResHelper.Builder __this = global::Java.Lang.Object.GetObject<SocialResHelper.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetRoundCorner (p0));
			}
#pragma warning restore 0169

			static IntPtr id_setRoundCorner_Z;
			/// <summary>
			/// Boolean setter that returns a Builder for chaining, dispatched like the others.
			/// </summary>
			[Register ("setRoundCorner", "(Z)Lcom/umeng/socialize/common/SocialResHelper$Builder;", "GetSetRoundCorner_ZHandler")]
			public virtual unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.Builder SetRoundCorner (bool p0)
			{
				if (id_setRoundCorner_Z == IntPtr.Zero)
					id_setRoundCorner_Z = JNIEnv.GetMethodID (class_ref, "setRoundCorner", "(Z)Lcom/umeng/socialize/common/SocialResHelper$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setRoundCorner_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRoundCorner", "(Z)Lcom/umeng/socialize/common/SocialResHelper$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps a Java enum with two constants. Each property reads the Java static field on every
		/// access and returns the wrapper for that constant.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/common/SocialResHelper$FetchLocale", DoNotGenerateAcw=true)]
		public sealed class FetchLocale : global::Java.Lang.Enum {

			/// <summary>
			/// Field ID of the first constant, looked up on its first read.
			/// </summary>
			static IntPtr FETCH_FROM_LOCALE_CACHE_jfieldId;

			[Register ("FETCH_FROM_LOCALE_CACHE")]
			public static global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale FetchFromLocaleCache {
				get {
					if (FETCH_FROM_LOCALE_CACHE_jfieldId == IntPtr.Zero)
						FETCH_FROM_LOCALE_CACHE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FETCH_FROM_LOCALE_CACHE", "Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;");
					// GetStaticObjectField returns a local reference, which GetObject takes over
					// with TransferLocalRef.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FETCH_FROM_LOCALE_CACHE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID of the second constant, looked up on its first read.
			/// </summary>
			static IntPtr FETCH_FROM_NETWORK_jfieldId;

			[Register ("FETCH_FROM_NETWORK")]
			public static global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale FetchFromNetwork {
				get {
					if (FETCH_FROM_NETWORK_jfieldId == IntPtr.Zero)
						FETCH_FROM_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FETCH_FROM_NETWORK", "Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FETCH_FROM_NETWORK_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr java_class_handle;

			/// <summary>
			/// Resolves the enum class once and caches it in java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/umeng/socialize/common/SocialResHelper$FetchLocale", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (FetchLocale); }
			}

			/// <summary>
			/// Internal, so C# callers get instances only from the properties, ValueOf or Values.
			/// </summary>
			internal FetchLocale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Finds a constant by name through the Java enum's valueOf. The Java string made for
			/// the name is deleted in the finally block.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;", "")]
			public static unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale __retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __retval;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			/// <summary>
			/// JNIEnv.GetArray copies the returned Java array into a C# array of FetchLocale
			/// wrappers and releases the array's local reference.
			/// </summary>
			[Register ("values", "()[Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;", "")]
			public static unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/umeng/socialize/common/SocialResHelper$FetchLocale;");
				try {
					return (global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Umeng.Socialize.Common.SocialResHelper.FetchLocale));
				} finally {
				}
			}

		}

		/// <summary>
		/// Wraps a Java enum with three constants, read the same way as FetchLocale. Values of this
		/// type go to SetLoadMode and come back through onStart.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/common/SocialResHelper$LoadMode", DoNotGenerateAcw=true)]
		public sealed class LoadMode : global::Java.Lang.Enum {

			/// <summary>
			/// Field ID for the first constant, filled on the first read.
			/// </summary>
			static IntPtr LOAD_CACHE_ELSE_NETWORK_jfieldId;

			[Register ("LOAD_CACHE_ELSE_NETWORK")]
			public static global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode LoadCacheElseNetwork {
				get {
					if (LOAD_CACHE_ELSE_NETWORK_jfieldId == IntPtr.Zero)
						LOAD_CACHE_ELSE_NETWORK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOAD_CACHE_ELSE_NETWORK", "Lcom/umeng/socialize/common/SocialResHelper$LoadMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOAD_CACHE_ELSE_NETWORK_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for the second constant, filled on the first read.
			/// </summary>
			static IntPtr LOAD_CACHE_ONLY_jfieldId;

			[Register ("LOAD_CACHE_ONLY")]
			public static global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode LoadCacheOnly {
				get {
					if (LOAD_CACHE_ONLY_jfieldId == IntPtr.Zero)
						LOAD_CACHE_ONLY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOAD_CACHE_ONLY", "Lcom/umeng/socialize/common/SocialResHelper$LoadMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOAD_CACHE_ONLY_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Field ID for the third constant, filled on the first read.
			/// </summary>
			static IntPtr LOAD_NETWORK_ELSE_CACHE_jfieldId;

			[Register ("LOAD_NETWORK_ELSE_CACHE")]
			public static global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode LoadNetworkElseCache {
				get {
					if (LOAD_NETWORK_ELSE_CACHE_jfieldId == IntPtr.Zero)
						LOAD_NETWORK_ELSE_CACHE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOAD_NETWORK_ELSE_CACHE", "Lcom/umeng/socialize/common/SocialResHelper$LoadMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, LOAD_NETWORK_ELSE_CACHE_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static IntPtr java_class_handle;

			/// <summary>
			/// Resolves the LoadMode class and caches the reference in java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/umeng/socialize/common/SocialResHelper$LoadMode", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LoadMode); }
			}

			/// <summary>
			/// Internal, so instances come only from the Java side.
			/// </summary>
			internal LoadMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			/// <summary>
			/// Name lookup through the Java valueOf. The temporary Java string is released in the
			/// finally block whether the call returns or throws.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/umeng/socialize/common/SocialResHelper$LoadMode;", "")]
			public static unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/umeng/socialize/common/SocialResHelper$LoadMode;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode __retval = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __retval;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			/// <summary>
			/// Returns every LoadMode constant as a C# array built by JNIEnv.GetArray from the Java
			/// array.
			/// </summary>
			[Register ("values", "()[Lcom/umeng/socialize/common/SocialResHelper$LoadMode;", "")]
			public static unsafe global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/umeng/socialize/common/SocialResHelper$LoadMode;");
				try {
					return (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Umeng.Socialize.Common.SocialResHelper.LoadMode));
				} finally {
				}
			}

		}
	}
}
