/*
 * Exposes a Java manager class to C# through JNI. It finds the Java class when first needed,
 * creates objects through its no-argument constructor and gets an object from its static
 * getInstance method. A completion listener carries an ECError across the boundary in both
 * directions. An invoker wraps a Java listener so a C# call reaches Java's onComplete, and an
 * implementor lets Java's onComplete raise a C# EventHandler with BaseEventArgs. Class references
 * and method IDs are stored in fields after the first lookup, so later calls skip that lookup.
 */
using System;

using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Java.IO;

namespace Com.Garteria.Ecsdk
{
    /// <summary>
    /// DoNotGenerateAcw maps this type onto the existing Java class instead of producing a Java
    /// wrapper type for it.
    /// </summary>
    [Register("com/garteria/ecsdk/ECManager", DoNotGenerateAcw = true)]
    public class ECManager : Java.Lang.Object
    {
        /// <summary>
        /// Event data raised by IOnBaseListenerImplementor.OnComplete, holding the ECError that
        /// came from Java unchanged.
        /// </summary>
        public class BaseEventArgs : global::System.EventArgs
        {
            global::Com.Garteria.Ecsdk.ECError p0;

            /// <summary>
            /// Initializes a new instance of the <see cref="T:Com.Garteria.Ecsdk.ECManager.BaseEventArgs" /> class.
            /// </summary>
            /// <param name="p0">P0.</param>
            public BaseEventArgs (global::Com.Garteria.Ecsdk.ECError p0)
            {
            	this.p0 = p0;
            }
            
            /// <summary>
            /// Gets the p0.
            /// </summary>
            /// <value>The p0.</value>
            public global::Com.Garteria.Ecsdk.ECError P0 {
                get { return p0; }
            }
        }


        /// <summary>
        /// Its Java peer is created under the registered mono/ name, so a Java caller holding that
        /// peer calls OnComplete here.
        /// </summary>
        [global::Android.Runtime.Register ("mono/com/garteria/ecsdk/ECManager_OnBaseListenerImplementor")]
        internal sealed class IOnBaseListenerImplementor : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {
            object sender;
    		public EventHandler<global::Com.Garteria.Ecsdk.ECManager.BaseEventArgs> Handler;
            /// <summary>
            /// StartCreateInstance returns a local reference that the base constructor takes over
            /// (TransferLocalRef), and FinishCreateInstance then runs the Java "()V" constructor on
            /// it. The stored sender becomes the first argument of every raised event.
            /// </summary>
            public IOnBaseListenerImplementor (object sender)
                : base (
                    global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/garteria/ecsdk/ECManager_OnBaseListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            public void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
    		{
            	// Copying Handler to a local first means an unsubscribe between the null check and
            	// the call cannot cause a null invocation.
            	EventHandler<global::Com.Garteria.Ecsdk.ECManager.BaseEventArgs> handler = Handler;
            	if (handler != null)
            		handler (sender, new global::Com.Garteria.Ecsdk.ECManager.BaseEventArgs (p0));
            }
            /// <summary>
            /// True when no handler is attached, letting a caller tell whether the implementor has
            /// any subscribers.
            /// </summary>
            internal static bool __IsEmpty (IOnBaseListenerImplementor value)
    		{
            	return value.Handler == null;
            }
        }

        /// <summary>
        /// Wraps a Java object that implements OnBaseListener so it can be used from C# as
        /// IOnBaseListener.
        /// </summary>
        [global::Android.Runtime.Register ("com/garteria/ecsdk/ECManager$OnBaseListener", DoNotGenerateAcw=true)]
        internal class IOnBaseListenerInvoker : global::Java.Lang.Object, global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener {

        	public static new global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        	{
        		return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener> (handle, transfer);
        	}

        	/// <summary>
        	/// This runs before the base constructor takes the handle, so a Java object of the
        	/// wrong type fails with InvalidCastException instead of being wrapped.
        	/// </summary>
        	static IntPtr Validate (IntPtr handle)
        	{
        		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
        			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
        					JNIEnv.GetClassNameFromInstance (handle), "com.garteria.ecsdk.ECManager.OnBaseListener"));
        		return handle;
        	}

        	/// <summary>
        	/// Releases the global class reference made in the constructor. Setting it back to Zero
        	/// keeps a second Dispose from deleting it twice.
        	/// </summary>
        	protected override void Dispose (bool disposing)
        	{
        		if (class_ref != IntPtr.Zero)
        			JNIEnv.DeleteGlobalRef (class_ref);
        		class_ref = IntPtr.Zero;
        		base.Dispose (disposing);
        	}

        	public IOnBaseListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        	{
        		// GetObjectClass returns a local reference. Promoting it to a global reference
        		// keeps it valid after the current JNI frame, and the local one is deleted at
        		// once.
        		var __c = JNIEnv.GetObjectClass (Handle);
        		class_ref = JNIEnv.NewGlobalRef (__c);
        		JNIEnv.DeleteLocalRef (__c);
        	}

        	IntPtr class_ref;

        	protected override IntPtr ThresholdClass {
        		get { return class_ref; }
        	}

        	protected override global::System.Type ThresholdType {
        		get { return typeof (IOnBaseListenerInvoker); }
        	}

        	static Delegate cb_onComplete_Lcom_garteria_ecsdk_ECError_;
        #pragma warning disable 0169
        	/// <summary>
        	/// Named in the Register attribute on IOnBaseListener.OnComplete. It builds the native
        	/// callback delegate on the first call and returns that same delegate on later calls.
        	/// </summary>
        	static Delegate GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler ()
        	{
        		if (cb_onComplete_Lcom_garteria_ecsdk_ECError_ == null)
        			cb_onComplete_Lcom_garteria_ecsdk_ECError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnComplete_Lcom_garteria_ecsdk_ECError_);
        		return cb_onComplete_Lcom_garteria_ecsdk_ECError_;
        	}

        	/// <summary>
        	/// Runs when Java calls onComplete on a managed implementation. It looks up the managed
        	/// listener and the ECError for the raw handles without taking ownership of either,
        	/// then calls the managed OnComplete.
        	/// </summary>
        	static void n_OnComplete_Lcom_garteria_ecsdk_ECError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        	{
        		global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        		global::Com.Garteria.Ecsdk.ECError p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECError> (native_p0, JniHandleOwnership.DoNotTransfer);
        		__this.OnComplete (p0);
        	}
        #pragma warning restore 0169

        	IntPtr id_onComplete_Lcom_garteria_ecsdk_ECError_;
        	/// <summary>
        	/// The method ID is looked up against this invoker's class_ref on the first call and
        	/// kept per instance. The single argument goes into a one-element JValue array on the
        	/// stack.
        	/// </summary>
        	public unsafe void OnComplete (global::Com.Garteria.Ecsdk.ECError p0)
        	{
        		if (id_onComplete_Lcom_garteria_ecsdk_ECError_ == IntPtr.Zero)
        			id_onComplete_Lcom_garteria_ecsdk_ECError_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/garteria/ecsdk/ECError;)V");
        		JValue* __args = stackalloc JValue [1];
        		__args [0] = new JValue (p0);
        		JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onComplete_Lcom_garteria_ecsdk_ECError_, __args);
        	}

        	/// <summary>
        	/// Set once when the invoker type is first used. Only Validate reads it.
        	/// </summary>
        	static IntPtr java_class_ref = JNIEnv.FindClass ("com/garteria/ecsdk/ECManager$OnBaseListener");
        }

        [Register ("com/garteria/ecsdk/ECManager$OnBaseListener", "", "Com.Garteria.Ecsdk.ECManager/IOnBaseListenerInvoker")]
    	public interface IOnBaseListener : IJavaObject {
    		[Register ("onComplete", "(Lcom/garteria/ecsdk/ECError;)V", "GetOnComplete_Lcom_garteria_ecsdk_ECError_Handler:Com.Garteria.Ecsdk.ECManager/IOnBaseListenerInvoker, Garteria.Android")]
    		void OnComplete (global::Com.Garteria.Ecsdk.ECError p0);
        }

        internal static IntPtr java_class_handle;
        /// <summary>
        /// FindClass with ref java_class_handle stores the class handle in that field on the first
        /// lookup and returns it.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/garteria/ecsdk/ECManager", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (ECManager); }
        }

        /// <summary>
        /// Wraps an existing Java object handle, as done when Instance converts the result of
        /// getInstance.
        /// </summary>
        protected ECManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECManager']/constructor[@name='ECManager' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public ECManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Handle that is already set means a Java object already exists, so nothing is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            try {
        		// For a C# subclass, the Java object is created from the subclass's registered
        		// Java type so its overrides can be reached. Otherwise ECManager's own Java
        		// constructor is used, and its method ID is stored in id_ctor.
        		if (GetType () != typeof (ECManager)) {
        			SetHandle (
        					JNIEnv.StartCreateInstance (GetType (), "()V"),
        					JniHandleOwnership.TransferLocalRef);
        			JNIEnv.FinishCreateInstance (Handle, "()V");
        			return;
        		}

                if (id_ctor == IntPtr.Zero)
                    id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
                SetHandle (
                        JNIEnv.StartCreateInstance (class_ref, id_ctor), 
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
            } finally {
            }
        }

        static IntPtr id_getInstance;
        /// <summary>
        /// Every read calls the static Java getInstance method. The returned local reference goes
        /// to GetObject with TransferLocalRef, which wraps it as ECManager and takes ownership of
        /// that reference.
        /// </summary>
        public static unsafe ECManager Instance {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECManager']/method[@name='getInstance' and count(parameter)=0]"
            [Register ("getInstance", "()Lcom/garteria/ecsdk/ECManager;", "GetGetInstanceHandler")]
            get {
                if (id_getInstance == IntPtr.Zero)
                    id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/garteria/ecsdk/ECManager;");
                try {
                    return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }
    }
}
