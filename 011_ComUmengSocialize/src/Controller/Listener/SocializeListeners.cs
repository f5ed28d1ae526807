/*
 * Lets C# code receive and issue callbacks across JNI for a group of Java listener types nested in
 * one Java class. Each nested Java interface has a C# interface whose Register attributes tie
 * every method to its Java name, its JNI signature and a handler getter on a matching invoker
 * class. An invoker wraps a Java object that already implements the interface and forwards C#
 * calls to it through method IDs looked up on first use. The invoker's static n_ methods take
 * calls coming from Java, find the managed object behind the receiver handle and call its C#
 * implementation. Six interfaces also have an implementor: a Java-backed object that turns each
 * callback into a call on public EventHandler fields, with an EventArgs class carrying the
 * arguments. The one abstract Java class, LoginListener, is bound as a C# abstract class whose
 * virtual methods choose virtual or nonvirtual JNI dispatch.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller.Listener
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']"
	[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners", DoNotGenerateAcw=true)]
	public abstract partial class SocializeListeners : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java object rather than creating one; transfer tells the base
		/// Java.Lang.Object whether to take over, copy or leave alone the JNI reference in
		/// javaReference.
		/// </summary>
		protected SocializeListeners (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='FetchCommetsListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$FetchCommetsListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchCommetsListenerInvoker")]
		public interface IFetchCommetsListener : global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The third Register argument names the static getter on IFetchCommetsListenerInvoker
			/// that supplies the native delegate for Java-to-C# calls. The JNI name and signature
			/// must match the Java method, since both are used to find it; the Java List parameter
			/// arrives here as IList&lt;UMComment&gt;.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(ILjava/util/List;Lcom/umeng/socialize/bean/SocializeEntity;)V", "GetOnComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchCommetsListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2);

			/// <summary>
			/// Takes no arguments and is reached from Java through GetOnStartHandler on the same
			/// invoker class.
			/// </summary>
			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchCommetsListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Wraps a Java object that already implements FetchCommetsListener so C# code can call it
		/// through IFetchCommetsListener. DoNotGenerateAcw means no Java peer class is produced for
		/// this type, since the Java object it stands for already exists; the interface's Register
		/// attribute names this class as its wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$FetchCommetsListener", DoNotGenerateAcw=true)]
		internal class IFetchCommetsListenerInvoker : global::Java.Lang.Object, IFetchCommetsListener {

			/// <summary>
			/// Interface class resolved once, when the class is first initialized; it serves only
			/// to check incoming handles in Validate. The concrete class of each wrapped object is
			/// kept separately in class_ref.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$FetchCommetsListener");
			/// <summary>
			/// Global reference to the runtime class of the one wrapped object. It is created in
			/// the constructor and released in Dispose, and every method ID of this invoker is
			/// looked up against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed object already registered for handle if one exists; otherwise
			/// the runtime builds a wrapper, which for this interface is this invoker class.
			/// transfer decides who owns the reference afterwards.
			/// </summary>
			public static IFetchCommetsListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IFetchCommetsListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the handle is stored, so a Java object
			/// that does not implement FetchCommetsListener is rejected with an
			/// InvalidCastException naming its real class and no wrapper is built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.FetchCommetsListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before the base releases the object handle. Zeroing
			/// the field afterwards makes a second Dispose skip DeleteGlobalRef instead of freeing
			/// the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is valid only in the current JNI
			/// frame. It is promoted to a global reference so class_ref outlives this call, and the
			/// local one is deleted at once so repeated construction does not fill the local
			/// reference table.
			/// </summary>
			public IFetchCommetsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Both overrides point the base class at this invoker and the wrapped object's own
			/// class, rather than at a user type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IFetchCommetsListenerInvoker); }
			}

			/// <summary>
			/// Delegate that Java calls for onComplete. It is static and built only once, so every
			/// wrapped object of this interface shares it.
			/// </summary>
			static Delegate cb_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_;
			/// <summary>
			/// Looked up by the name written in the Register attribute of
			/// IFetchCommetsListener.OnComplete, so renaming it breaks the binding. CreateDelegate
			/// wraps n_OnComplete_... in a delegate whose parameter types match the raw JNI
			/// arguments: env, receiver, int, list handle, entity handle.
			/// </summary>
			static Delegate GetOnComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_Handler ()
			{
				if (cb_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_ == null)
					cb_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_OnComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_);
				return cb_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_;
			}

			/// <summary>
			/// Entry point for calls from Java. It finds the managed object behind native__this,
			/// converts the list and entity handles into managed objects, and calls OnComplete on
			/// that object. DoNotTransfer is used because these references belong to the JNI call
			/// and are not taken over by the wrappers.
			/// </summary>
			static void n_OnComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the Java list handle into an IList<UMComment> for the C#
				// implementation; the int p0 needs no conversion and passes straight through.
				global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> p1 = global::Android.Runtime.JavaList<global::Com.Umeng.Socialize.Bean.UMComment>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.SocializeEntity p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1, p2);
			}

			/// <summary>
			/// Method ID for onComplete on class_ref, with zero meaning it has not been looked up
			/// yet. It is an instance field because class_ref is the class of each wrapped object
			/// and can differ between instances.
			/// </summary>
			IntPtr id_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_;
			/// <summary>
			/// Calls onComplete on the wrapped Java object. The managed list must become a JNI
			/// reference first, because JValue slots hold raw handles, and it is freed again after
			/// the call.
			/// </summary>
			public unsafe void OnComplete (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2)
			{
				if (id_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_ == IntPtr.Zero)
					id_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(ILjava/util/List;Lcom/umeng/socialize/bean/SocializeEntity;)V");
				// ToLocalJniHandle yields a local reference owned by this method. DeleteLocalRef
				// after CallVoidMethod releases it; without that, each call would leave one more
				// local reference alive until the frame ends.
				IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Umeng.Socialize.Bean.UMComment>.ToLocalJniHandle (p1);
				// Three slots on the stack, filled in the Java parameter order int, List,
				// SocializeEntity; a different order would not match the signature used to look up
				// the method ID.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_ILjava_util_List_Lcom_umeng_socialize_bean_SocializeEntity_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Same first-use pattern as the onComplete delegate, for the argument-less onStart.
			/// </summary>
			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			/// <summary>
			/// Java passes only the environment and the receiver, so the method just resolves the
			/// managed object and forwards the call.
			/// </summary>
			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			IntPtr id_onStart;
			/// <summary>
			/// Looks up onStart()V against class_ref on the first call, then calls it on the
			/// wrapped object without arguments.
			/// </summary>
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		/// <summary>
		/// Java-backed object that C# code can hand wherever Java expects a FetchCommetsListener.
		/// It has its own registered Java class, and each callback from Java ends in one of its
		/// EventHandler fields instead of in user-written interface code.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/controller/listener/SocializeListeners_FetchCommetsListenerImplementor")]
		sealed class IFetchCommetsListenerImplementor : global::Java.Lang.Object, IFetchCommetsListener {
			/// <summary>
			/// Passed as sender to every handler; it is set once in the constructor and never
			/// changed.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance allocates the Java peer for the no-argument constructor and
			/// returns a local reference that the base takes over (TransferLocalRef).
			/// FinishCreateInstance then runs that constructor on the peer. sender is stored only
			/// after the Java object exists.
			/// </summary>
			public IFetchCommetsListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/controller/listener/SocializeListeners_FetchCommetsListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Called from OnComplete; while it is null, onComplete callbacks are dropped without
			/// error.
			/// </summary>
			public EventHandler<CompleteEventArgs> OnCompleteHandler;

			/// <summary>
			/// Reads the field once into __h, so that a handler cleared by another thread between
			/// the null test and the call cannot cause a NullReferenceException. The three
			/// arguments reach the handler unchanged inside a new CompleteEventArgs.
			/// </summary>
			public void OnComplete (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2)
			{
				EventHandler<CompleteEventArgs> __h = OnCompleteHandler;
				if (__h != null)
					__h (sender, new CompleteEventArgs (p0, p1, p2));
			}

			/// <summary>
			/// Called from OnStart with a new, empty EventArgs.
			/// </summary>
			public EventHandler OnStartHandler;

			public void OnStart ()
			{
				EventHandler __h = OnStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when both handler fields are null, meaning every callback would be
			/// ignored. For example, with OnStartHandler set and OnCompleteHandler null it returns
			/// false. value is dereferenced without a check, so it must not be null.
			/// </summary>
			internal static bool __IsEmpty (IFetchCommetsListenerImplementor value)
			{
				return value.OnCompleteHandler == null && value.OnStartHandler == null;
			}
		}

		/// <summary>
		/// Read-only holder for the three onComplete arguments of IFetchCommetsListener, exposed as
		/// P0, P1 and P2 in the same order as the Java call.
		/// </summary>
		public class CompleteEventArgs : global::System.EventArgs {

			public CompleteEventArgs (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			/// <summary>
			/// Each backing field is assigned only in the constructor, and its property exposes it
			/// without a setter.
			/// </summary>
			int p0;
			public int P0 {
				get { return p0; }
			}

			global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> p1;
			public global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMComment> P1 {
				get { return p1; }
			}

			global::Com.Umeng.Socialize.Bean.SocializeEntity p2;
			public global::Com.Umeng.Socialize.Bean.SocializeEntity P2 {
				get { return p2; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='FetchFriendsListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$FetchFriendsListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchFriendsListenerInvoker")]
		public interface IFetchFriendsListener : global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The Java signature (ILjava/util/List;)V has two parameters, an int and a List. The
			/// List reaches C# as IList&lt;UMFriend&gt;, and the handler getter lives on
			/// IFetchFriendsListenerInvoker.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(ILjava/util/List;)V", "GetOnComplete_ILjava_util_List_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchFriendsListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> p1);

			/// <summary>
			/// Argument-less like the other onStart methods, but it is bound to this interface's
			/// own invoker and delegate.
			/// </summary>
			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchFriendsListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Invoker for FetchFriendsListener, with the same structure as the comment-list invoker:
		/// it validates the handle, holds a global class reference and caches method IDs per
		/// instance.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$FetchFriendsListener", DoNotGenerateAcw=true)]
		internal class IFetchFriendsListenerInvoker : global::Java.Lang.Object, IFetchFriendsListener {

			/// <summary>
			/// Used only by Validate to test incoming handles against the FetchFriendsListener
			/// interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$FetchFriendsListener");
			/// <summary>
			/// Global reference to the wrapped object's concrete class; it is freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IFetchFriendsListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IFetchFriendsListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose Java object does not implement FetchFriendsListener before
			/// the base constructor can adopt it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.FetchFriendsListener"));
				return handle;
			}

			/// <summary>
			/// Releases class_ref once and zeroes it, so a repeated Dispose does not free the
			/// reference again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the local class reference to a global one so method lookups on later calls
			/// still have a valid class, then deletes the local reference.
			/// </summary>
			public IFetchFriendsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IFetchFriendsListenerInvoker); }
			}

			/// <summary>
			/// Shared, lazily built delegate for onComplete(int, List).
			/// </summary>
			static Delegate cb_onComplete_ILjava_util_List_;
			/// <summary>
			/// Found by the name written in the interface's Register attribute, so its name must
			/// stay as it is.
			/// </summary>
			static Delegate GetOnComplete_ILjava_util_List_Handler ()
			{
				if (cb_onComplete_ILjava_util_List_ == null)
					cb_onComplete_ILjava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnComplete_ILjava_util_List_);
				return cb_onComplete_ILjava_util_List_;
			}

			/// <summary>
			/// Resolves the managed receiver, turns the list handle into an IList&lt;UMFriend&gt;
			/// and forwards both arguments. No reference passed in is taken over.
			/// </summary>
			static void n_OnComplete_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Conversion of the raw java.util.List handle; p0 needs no conversion.
				global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> p1 = global::Android.Runtime.JavaList<global::Com.Umeng.Socialize.Bean.UMFriend>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1);
			}

			/// <summary>
			/// Per-instance method ID, filled on the first outgoing OnComplete call.
			/// </summary>
			IntPtr id_onComplete_ILjava_util_List_;
			/// <summary>
			/// Outgoing call into the wrapped Java object; the list is turned into a local
			/// reference and released after the call.
			/// </summary>
			public unsafe void OnComplete (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> p1)
			{
				if (id_onComplete_ILjava_util_List_ == IntPtr.Zero)
					id_onComplete_ILjava_util_List_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(ILjava/util/List;)V");
				// This local reference belongs to this method and is deleted after CallVoidMethod.
				IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Umeng.Socialize.Bean.UMFriend>.ToLocalJniHandle (p1);
				// Two slots, in the order int then List, to match (ILjava/util/List;)V.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_ILjava_util_List_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Delegate for Java calls of onStart on friend listeners, built on first request.
			/// </summary>
			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			/// <summary>
			/// Forwards an argument-less onStart from Java to the managed object.
			/// </summary>
			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchFriendsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			/// <summary>
			/// Zero until the first outgoing OnStart call looks up the ID.
			/// </summary>
			IntPtr id_onStart;
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		/// <summary>
		/// Event-based implementation of FetchFriendsListener with its own Java peer class; Java
		/// callbacks end in the two handler fields below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/controller/listener/SocializeListeners_FetchFriendsListenerImplementor")]
		sealed class IFetchFriendsListenerImplementor : global::Java.Lang.Object, IFetchFriendsListener {
			object sender;

			public IFetchFriendsListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/controller/listener/SocializeListeners_FetchFriendsListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Receives the int and the friend list wrapped in a CompleteEventArgs2; while it is
			/// null, onComplete is ignored.
			/// </summary>
			public EventHandler<CompleteEventArgs2> OnCompleteHandler;

			/// <summary>
			/// Takes a snapshot of the handler field before testing it, so a concurrent removal
			/// cannot cause a call through null.
			/// </summary>
			public void OnComplete (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> p1)
			{
				EventHandler<CompleteEventArgs2> __h = OnCompleteHandler;
				if (__h != null)
					__h (sender, new CompleteEventArgs2 (p0, p1));
			}

			/// <summary>
			/// Receives onStart with an empty EventArgs.
			/// </summary>
			public EventHandler OnStartHandler;

			public void OnStart ()
			{
				EventHandler __h = OnStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Reports whether both handlers are unset; a null value argument would throw.
			/// </summary>
			internal static bool __IsEmpty (IFetchFriendsListenerImplementor value)
			{
				return value.OnCompleteHandler == null && value.OnStartHandler == null;
			}
		}

		/// <summary>
		/// Read-only pair of onComplete arguments for the friend listener: P0 is the int, P1 the
		/// list.
		/// </summary>
		public class CompleteEventArgs2 : global::System.EventArgs {

			public CompleteEventArgs2 (int p0, global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> p1;
			public global::System.Collections.Generic.IList<global::Com.Umeng.Socialize.Bean.UMFriend> P1 {
				get { return p1; }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='FetchUserListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$FetchUserListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchUserListenerInvoker")]
		public interface IFetchUserListener : global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The Java signature takes an int and a single SocializeUser object, not a collection,
			/// so no list or map conversion is involved.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(ILcom/umeng/socialize/bean/SocializeUser;)V", "GetOnComplete_ILcom_umeng_socialize_bean_SocializeUser_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchUserListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (int p0, global::Com.Umeng.Socialize.Bean.SocializeUser p1);

			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IFetchUserListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Invoker for FetchUserListener. It follows the shared pattern, but its outgoing
		/// OnComplete passes the user object directly.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$FetchUserListener", DoNotGenerateAcw=true)]
		internal class IFetchUserListenerInvoker : global::Java.Lang.Object, IFetchUserListener {

			/// <summary>
			/// Interface class against which Validate checks each incoming handle.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$FetchUserListener");
			IntPtr class_ref;

			public static IFetchUserListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IFetchUserListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException naming the actual Java class when the handle does not
			/// implement FetchUserListener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.FetchUserListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and clears it before the base releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Resolves the wrapped object's class and holds it as a global reference for later
			/// method lookups.
			/// </summary>
			public IFetchUserListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IFetchUserListenerInvoker); }
			}

			/// <summary>
			/// Delegate for onComplete(int, SocializeUser), created once and shared by all
			/// instances.
			/// </summary>
			static Delegate cb_onComplete_ILcom_umeng_socialize_bean_SocializeUser_;
			static Delegate GetOnComplete_ILcom_umeng_socialize_bean_SocializeUser_Handler ()
			{
				if (cb_onComplete_ILcom_umeng_socialize_bean_SocializeUser_ == null)
					cb_onComplete_ILcom_umeng_socialize_bean_SocializeUser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnComplete_ILcom_umeng_socialize_bean_SocializeUser_);
				return cb_onComplete_ILcom_umeng_socialize_bean_SocializeUser_;
			}

			/// <summary>
			/// Resolves the managed receiver and wraps the SocializeUser handle, then calls
			/// OnComplete with the int passed straight through.
			/// </summary>
			static void n_OnComplete_ILcom_umeng_socialize_bean_SocializeUser_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the user handle without taking over its reference.
				global::Com.Umeng.Socialize.Bean.SocializeUser p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeUser> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1);
			}

			IntPtr id_onComplete_ILcom_umeng_socialize_bean_SocializeUser_;
			/// <summary>
			/// Unlike the list-based listeners, this creates no extra JNI reference: p1 goes into
			/// its slot as its own handle, so there is nothing to delete after the call.
			/// </summary>
			public unsafe void OnComplete (int p0, global::Com.Umeng.Socialize.Bean.SocializeUser p1)
			{
				if (id_onComplete_ILcom_umeng_socialize_bean_SocializeUser_ == IntPtr.Zero)
					id_onComplete_ILcom_umeng_socialize_bean_SocializeUser_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(ILcom/umeng/socialize/bean/SocializeUser;)V");
				// Slots follow the Java order int, then SocializeUser.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_ILcom_umeng_socialize_bean_SocializeUser_, __args);
			}

			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchUserListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			IntPtr id_onStart;
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		/// <summary>
		/// Event-based implementation of FetchUserListener; each Java callback is sent to one of
		/// the handler fields.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/controller/listener/SocializeListeners_FetchUserListenerImplementor")]
		sealed class IFetchUserListenerImplementor : global::Java.Lang.Object, IFetchUserListener {
			object sender;

			public IFetchUserListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/controller/listener/SocializeListeners_FetchUserListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Receives a CompleteEventArgs1 holding the int and the SocializeUser.
			/// </summary>
			public EventHandler<CompleteEventArgs1> OnCompleteHandler;

			/// <summary>
			/// Copies the handler to a local before the null test so a concurrent change cannot
			/// cause a call through null.
			/// </summary>
			public void OnComplete (int p0, global::Com.Umeng.Socialize.Bean.SocializeUser p1)
			{
				EventHandler<CompleteEventArgs1> __h = OnCompleteHandler;
				if (__h != null)
					__h (sender, new CompleteEventArgs1 (p0, p1));
			}

			public EventHandler OnStartHandler;

			public void OnStart ()
			{
				EventHandler __h = OnStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True when neither OnCompleteHandler nor OnStartHandler is set.
			/// </summary>
			internal static bool __IsEmpty (IFetchUserListenerImplementor value)
			{
				return value.OnCompleteHandler == null && value.OnStartHandler == null;
			}
		}

		/// <summary>
		/// Read-only holder for the fetch-user onComplete arguments: P0 is the int, P1 the
		/// SocializeUser.
		/// </summary>
		public class CompleteEventArgs1 : global::System.EventArgs {

			public CompleteEventArgs1 (int p0, global::Com.Umeng.Socialize.Bean.SocializeUser p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			global::Com.Umeng.Socialize.Bean.SocializeUser p1;
			public global::Com.Umeng.Socialize.Bean.SocializeUser P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Binds a Java abstract class rather than an interface, so C# code subclasses it and
		/// overrides its virtual methods instead of implementing an interface; DoNotGenerateAcw
		/// stops a Java peer being produced for this binding type itself.
		/// </summary>
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$LoginListener", DoNotGenerateAcw=true)]
		public abstract class LoginListener : global::Java.Lang.Object {

			/// <summary>
			/// Cache written by FindClass on first access to class_ref and read on later accesses.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the Java class on first read and returns the stored handle after that; all
			/// static method IDs of this class are looked up against it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$LoginListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// With ThresholdType, this decides between virtual and nonvirtual dispatch in the
			/// methods below: a type whose ThresholdType is its own type is called virtually.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Subclasses that do not override this keep typeof(LoginListener), and that difference
			/// is what routes their calls through the nonvirtual path.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (LoginListener); }
			}

			/// <summary>
			/// Used when the runtime wraps an existing Java object, for example through
			/// LoginListenerInvoker, instead of creating a new one.
			/// </summary>
			protected LoginListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor ID for the Java class's no-argument constructor; it is used only when
			/// GetType() is exactly LoginListener.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/class[@name='LoginListener']/constructor[@name='SocializeListeners.LoginListener' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe LoginListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when a handle is already attached, so a second Java object is not
				// created for the same managed instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a C# subclass, for example class MyLogin : LoginListener, GetType() is
					// MyLogin, so the Java object is created from MyLogin's own Java peer class;
					// only that way do Java calls to dissmiss or loginFailed reach the C#
					// overrides.
					if (GetType () != typeof (LoginListener)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// Direct construction of the Java class itself; the constructor ID is cached
					// statically since class_ref never changes.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocates the Java object and hands its local reference to this wrapper,
					// which takes over ownership.
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the allocated object, which completes its
					// creation.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Delegate Java uses to call a managed override of dissmiss; it is built on first
			/// request.
			/// </summary>
			static Delegate cb_dissmiss;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on Dissmiss, so the runtime finds it by this exact
			/// name.
			/// </summary>
			static Delegate GetDissmissHandler ()
			{
				if (cb_dissmiss == null)
					cb_dissmiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dissmiss);
				return cb_dissmiss;
			}

			/// <summary>
			/// Java calls this when dissmiss is invoked on an object whose peer is a C# subclass;
			/// it finds that object and calls its virtual Dissmiss, which runs the override if one
			/// exists.
			/// </summary>
			static void n_Dissmiss (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Dissmiss ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Static ID for dissmiss()V on class_ref, filled on first use.
			/// </summary>
			static IntPtr id_dissmiss;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/class[@name='LoginListener']/method[@name='dissmiss' and count(parameter)=0]"
			[Register ("dissmiss", "()V", "GetDissmissHandler")]
			public virtual unsafe void Dissmiss ()
			{
				// The ID is resolved against the fixed LoginListener class, so one static cache
				// serves every instance.
				if (id_dissmiss == IntPtr.Zero)
					id_dissmiss = JNIEnv.GetMethodID (class_ref, "dissmiss", "()V");
				try {

					// For a LoginListenerInvoker, GetType() equals ThresholdType, so the call is
					// virtual and Java runs the object's own implementation. For a C# subclass,
					// ThresholdType is still typeof(LoginListener), so the call is nonvirtual on
					// ThresholdClass and runs the Java base body; a virtual call there would be
					// sent back into the subclass override and recurse. The nonvirtual method ID
					// is looked up on each such call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_dissmiss);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dissmiss", "()V"));
				} finally {
				}
			}

			/// <summary>
			/// Delegate for Java calls of loginFailed(int), created on first request.
			/// </summary>
			static Delegate cb_loginFailed_I;
#pragma warning disable 0169
			/// <summary>
			/// Found by the name written in the Register attribute on LoginFailed.
			/// </summary>
			static Delegate GetLoginFailed_IHandler ()
			{
				if (cb_loginFailed_I == null)
					cb_loginFailed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_LoginFailed_I);
				return cb_loginFailed_I;
			}

			/// <summary>
			/// Passes the int from Java unchanged to the managed virtual LoginFailed.
			/// </summary>
			static void n_LoginFailed_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.LoginFailed (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Static ID for loginFailed(I)V, resolved once against class_ref.
			/// </summary>
			static IntPtr id_loginFailed_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/class[@name='LoginListener']/method[@name='loginFailed' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("loginFailed", "(I)V", "GetLoginFailed_IHandler")]
			public virtual unsafe void LoginFailed (int p0)
			{
				// Resolves the method ID before the argument array is built; all later calls reuse
				// the cached ID.
				if (id_loginFailed_I == IntPtr.Zero)
					id_loginFailed_I = JNIEnv.GetMethodID (class_ref, "loginFailed", "(I)V");
				try {
					// One slot holding p0, shared by both dispatch paths below.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Same virtual-or-nonvirtual choice as in Dissmiss, so a subclass calling
					// base.LoginFailed(p0) runs the Java body instead of its own override.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_loginFailed_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loginFailed", "(I)V"), __args);
				} finally {
				}
			}

			/// <summary>
			/// Delegate for loginSuccessed(SHARE_MEDIA, boolean). The raw Java boolean is received
			/// as a C# bool in the delegate type.
			/// </summary>
			static Delegate cb_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z;
#pragma warning disable 0169
			/// <summary>
			/// Getter named in the Register attribute on LoginSuccessed; it builds the delegate
			/// once.
			/// </summary>
			static Delegate GetLoginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_ZHandler ()
			{
				if (cb_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z == null)
					cb_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_LoginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z);
				return cb_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z;
			}

			/// <summary>
			/// Wraps the SHARE_MEDIA handle as a ShareMedia without taking over its reference, then
			/// calls the virtual LoginSuccessed with the bool unchanged.
			/// </summary>
			static void n_LoginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.LoginListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java type SHARE_MEDIA appears in C# as ShareMedia; the JNI signature keeps
				// the Java name.
				global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.LoginSuccessed (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Static ID for loginSuccessed with the signature
			/// (Lcom/umeng/socialize/bean/SHARE_MEDIA;Z)V.
			/// </summary>
			static IntPtr id_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/class[@name='LoginListener']/method[@name='loginSuccessed' and count(parameter)=2 and parameter[1][@type='com.umeng.socialize.bean.SHARE_MEDIA'] and parameter[2][@type='boolean']]"
			[Register ("loginSuccessed", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Z)V", "GetLoginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_ZHandler")]
			public virtual unsafe void LoginSuccessed (global::Com.Umeng.Socialize.Bean.ShareMedia p0, bool p1)
			{
				// Looked up once; the signature string must match the Java declaration exactly.
				if (id_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z == IntPtr.Zero)
					id_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z = JNIEnv.GetMethodID (class_ref, "loginSuccessed", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Z)V");
				try {
					// Two slots: the media object's handle first, then the boolean, in Java
					// parameter order.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);

					// A subclass gets nonvirtual dispatch to the Java base body, and an invoker
					// gets virtual dispatch to the wrapped object, as traced for Dissmiss.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_loginSuccessed_Lcom_umeng_socialize_bean_SHARE_MEDIA_Z, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loginSuccessed", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;Z)V"), __args);
				} finally {
				}
			}

		}

		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$LoginListener", DoNotGenerateAcw=true)]
		internal class LoginListenerInvoker : LoginListener {

			/// <summary>
			/// Adopts the existing Java object through the protected base constructor and creates
			/// none.
			/// </summary>
			public LoginListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Returning its own type makes GetType() equal ThresholdType, so every method
			/// inherited from LoginListener takes the virtual-call branch and reaches the Java
			/// object's real implementation.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (LoginListenerInvoker); }
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='MulStatusListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IMulStatusListenerInvoker")]
		public interface IMulStatusListener : global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener, global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The receiver takes a MultiStatus, an int and a SocializeEntity. Like several other
			/// interfaces here, IMulStatusListener also extends CallbackConfig.ICallbackListener,
			/// so its objects can be used where that type is expected.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(Lcom/umeng/socialize/bean/MultiStatus;ILcom/umeng/socialize/bean/SocializeEntity;)V", "GetOnComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IMulStatusListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (global::Com.Umeng.Socialize.Bean.MultiStatus p0, int p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2);

			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IMulStatusListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Invoker for MulStatusListener; it wraps a Java implementation so C# can call onComplete
		/// and onStart on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener", DoNotGenerateAcw=true)]
		internal class IMulStatusListenerInvoker : global::Java.Lang.Object, IMulStatusListener {

			/// <summary>
			/// Used by Validate to check handles against the MulStatusListener interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$MulStatusListener");
			IntPtr class_ref;

			public static IMulStatusListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IMulStatusListener> (handle, transfer);
			}

			/// <summary>
			/// Throws when the handle's class does not implement MulStatusListener, before any
			/// wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.MulStatusListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once, then lets the base release the object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Holds the wrapped object's class as a global reference for the lifetime of this
			/// invoker.
			/// </summary>
			public IMulStatusListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IMulStatusListenerInvoker); }
			}

			/// <summary>
			/// Shared delegate for onComplete(MultiStatus, int, SocializeEntity), built on first
			/// request.
			/// </summary>
			static Delegate cb_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_;
			static Delegate GetOnComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_Handler ()
			{
				if (cb_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_ == null)
					cb_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_);
				return cb_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_;
			}

			/// <summary>
			/// Wraps the MultiStatus and SocializeEntity handles for the managed receiver and
			/// passes p1 through as a plain int.
			/// </summary>
			static void n_OnComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.MultiStatus p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.MultiStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.SocializeEntity p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1, p2);
			}

			IntPtr id_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_;
			/// <summary>
			/// All three arguments go into their slots as plain values or object handles, so no
			/// temporary JNI references are created or deleted here.
			/// </summary>
			public unsafe void OnComplete (global::Com.Umeng.Socialize.Bean.MultiStatus p0, int p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2)
			{
				if (id_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_ == IntPtr.Zero)
					id_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/umeng/socialize/bean/MultiStatus;ILcom/umeng/socialize/bean/SocializeEntity;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_umeng_socialize_bean_MultiStatus_ILcom_umeng_socialize_bean_SocializeEntity_, __args);
			}

			/// <summary>
			/// Delegate for the argument-less onStart of this interface.
			/// </summary>
			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			/// <summary>
			/// Forwards onStart from Java to the managed implementation.
			/// </summary>
			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			IntPtr id_onStart;
			/// <summary>
			/// Resolves onStart()V against class_ref once per instance, then calls it.
			/// </summary>
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='OnSnsPlatformClickListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$OnSnsPlatformClickListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IOnSnsPlatformClickListenerInvoker")]
		public interface IOnSnsPlatformClickListener : global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The third argument is an ISnsPostListener, so the Java object passed in is itself
			/// wrapped through the SnsPostListener binding; the interface has only this one method.
			/// </summary>
			[global::Android.Runtime.Register ("onClick", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V", "GetOnClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IOnSnsPlatformClickListenerInvoker, Umeng.Social.Droid")]
			void OnClick (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2);

		}

		/// <summary>
		/// Invoker for OnSnsPlatformClickListener, letting C# code call onClick on a Java
		/// implementation.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$OnSnsPlatformClickListener", DoNotGenerateAcw=true)]
		internal class IOnSnsPlatformClickListenerInvoker : global::Java.Lang.Object, IOnSnsPlatformClickListener {

			/// <summary>
			/// Interface class against which Validate checks incoming handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$OnSnsPlatformClickListener");
			IntPtr class_ref;

			public static IOnSnsPlatformClickListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnSnsPlatformClickListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that do not implement OnSnsPlatformClickListener with an
			/// InvalidCastException.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.OnSnsPlatformClickListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the wrapped object's class to a global reference and releases the temporary
			/// local one.
			/// </summary>
			public IOnSnsPlatformClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnSnsPlatformClickListenerInvoker); }
			}

			/// <summary>
			/// Delegate for Java calls of onClick; it is created once and reused.
			/// </summary>
			static Delegate cb_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
			static Delegate GetOnClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_Handler ()
			{
				if (cb_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == null)
					cb_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_);
				return cb_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
			}

			/// <summary>
			/// Wraps all three incoming handles without taking over their references: a Context, a
			/// SocializeEntity and a post listener.
			/// </summary>
			static void n_OnClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IOnSnsPlatformClickListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IOnSnsPlatformClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.SocializeEntity p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p1, JniHandleOwnership.DoNotTransfer);
				// For a Java post listener with no C# peer, this yields the invoker that the
				// SnsPostListener interface names in its Register attribute.
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnClick (p0, p1, p2);
			}

			IntPtr id_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_;
			/// <summary>
			/// Passes the context, entity and post listener as object handles in Java parameter
			/// order; no temporary references need cleanup.
			/// </summary>
			public unsafe void OnClick (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
			{
				if (id_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ == IntPtr.Zero)
					id_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Landroid/content/Context;Lcom/umeng/socialize/bean/SocializeEntity;Lcom/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onClick_Landroid_content_Context_Lcom_umeng_socialize_bean_SocializeEntity_Lcom_umeng_socialize_controller_listener_SocializeListeners_SnsPostListener_, __args);
			}

		}

		/// <summary>
		/// Read-only holder for the three onClick arguments used by the click implementor: P0 is
		/// the Context, P1 the entity and P2 the post listener.
		/// </summary>
		public class SnsPlatformClickEventArgs : global::System.EventArgs {

			public SnsPlatformClickEventArgs (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			global::Android.Content.Context p0;
			public global::Android.Content.Context P0 {
				get { return p0; }
			}

			global::Com.Umeng.Socialize.Bean.SocializeEntity p1;
			public global::Com.Umeng.Socialize.Bean.SocializeEntity P1 {
				get { return p1; }
			}

			global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2;
			public global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Event-based implementation of OnSnsPlatformClickListener with its own Java peer class.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/controller/listener/SocializeListeners_OnSnsPlatformClickListenerImplementor")]
		sealed class IOnSnsPlatformClickListenerImplementor : global::Java.Lang.Object, IOnSnsPlatformClickListener {
			object sender;

			public IOnSnsPlatformClickListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/controller/listener/SocializeListeners_OnSnsPlatformClickListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// A single field named Handler, since the interface has only onClick; while it is
			/// null, clicks are ignored.
			/// </summary>
			public EventHandler<SnsPlatformClickEventArgs> Handler;

			/// <summary>
			/// Snapshots Handler before the null test, then raises it with sender and the three
			/// arguments wrapped in SnsPlatformClickEventArgs.
			/// </summary>
			public void OnClick (global::Android.Content.Context p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1, global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener p2)
			{
				EventHandler<SnsPlatformClickEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new SnsPlatformClickEventArgs (p0, p1, p2));
			}

			/// <summary>
			/// True when Handler is null, which means the object has nothing to do on a click.
			/// </summary>
			internal static bool __IsEmpty (IOnSnsPlatformClickListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='SnsPostListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/ISnsPostListenerInvoker")]
		public interface ISnsPostListener : global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener, global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The signature takes SHARE_MEDIA, an int and a SocializeEntity; ShareMedia is the C#
			/// name of the Java SHARE_MEDIA type.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;ILcom/umeng/socialize/bean/SocializeEntity;)V", "GetOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/ISnsPostListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (global::Com.Umeng.Socialize.Bean.ShareMedia p0, int p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2);

			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/ISnsPostListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Invoker for SnsPostListener. It is also what GetObject yields for the post listener
		/// passed into onClick when that object has no C# peer.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener", DoNotGenerateAcw=true)]
		internal class ISnsPostListenerInvoker : global::Java.Lang.Object, ISnsPostListener {

			/// <summary>
			/// Interface class used by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$SnsPostListener");
			IntPtr class_ref;

			public static ISnsPostListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ISnsPostListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException, naming the real class, for handles that are not
			/// SnsPostListener objects.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.SnsPostListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Gets the object's class, keeps it as a global reference, and drops the local
			/// reference.
			/// </summary>
			public ISnsPostListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ISnsPostListenerInvoker); }
			}

			/// <summary>
			/// Delegate for onComplete(SHARE_MEDIA, int, SocializeEntity), built once.
			/// </summary>
			static Delegate cb_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_;
			static Delegate GetOnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_Handler ()
			{
				if (cb_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ == null)
					cb_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_OnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_);
				return cb_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_;
			}

			/// <summary>
			/// Wraps the media and entity handles and calls OnComplete on the managed receiver with
			/// p1 passed through unchanged.
			/// </summary>
			static void n_OnComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.SocializeEntity p2 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1, p2);
			}

			IntPtr id_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_;
			/// <summary>
			/// Argument slots follow the Java order media, int, entity; the ID is resolved once per
			/// instance against class_ref.
			/// </summary>
			public unsafe void OnComplete (global::Com.Umeng.Socialize.Bean.ShareMedia p0, int p1, global::Com.Umeng.Socialize.Bean.SocializeEntity p2)
			{
				if (id_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ == IntPtr.Zero)
					id_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;ILcom/umeng/socialize/bean/SocializeEntity;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_Lcom_umeng_socialize_bean_SHARE_MEDIA_ILcom_umeng_socialize_bean_SocializeEntity_, __args);
			}

			/// <summary>
			/// Delegate for this interface's argument-less onStart.
			/// </summary>
			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			/// <summary>
			/// Resolves the managed receiver and calls its OnStart.
			/// </summary>
			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISnsPostListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			IntPtr id_onStart;
			/// <summary>
			/// Looks up onStart()V once, then calls it on the wrapped Java object.
			/// </summary>
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='SocializeClientListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/ISocializeClientListenerInvoker")]
		public interface ISocializeClientListener : global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener, global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// Two-parameter form: an int and a SocializeEntity, with no list or media argument.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(ILcom/umeng/socialize/bean/SocializeEntity;)V", "GetOnComplete_ILcom_umeng_socialize_bean_SocializeEntity_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/ISocializeClientListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (int p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1);

			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/ISocializeClientListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Invoker for SocializeClientListener, in the same shape as the other interface invokers
		/// in this class.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener", DoNotGenerateAcw=true)]
		internal class ISocializeClientListenerInvoker : global::Java.Lang.Object, ISocializeClientListener {

			/// <summary>
			/// Interface class for the instance check in Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$SocializeClientListener");
			IntPtr class_ref;

			public static ISocializeClientListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ISocializeClientListener> (handle, transfer);
			}

			/// <summary>
			/// Stops the base constructor from adopting a handle that is not a
			/// SocializeClientListener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.SocializeClientListener"));
				return handle;
			}

			/// <summary>
			/// Deletes and zeroes class_ref before base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Turns the local class reference into a global one held until Dispose.
			/// </summary>
			public ISocializeClientListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ISocializeClientListenerInvoker); }
			}

			/// <summary>
			/// Shared delegate for onComplete(int, SocializeEntity).
			/// </summary>
			static Delegate cb_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_;
			static Delegate GetOnComplete_ILcom_umeng_socialize_bean_SocializeEntity_Handler ()
			{
				if (cb_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_ == null)
					cb_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnComplete_ILcom_umeng_socialize_bean_SocializeEntity_);
				return cb_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_;
			}

			/// <summary>
			/// Passes the int through and wraps the entity handle without taking over its
			/// reference.
			/// </summary>
			static void n_OnComplete_ILcom_umeng_socialize_bean_SocializeEntity_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.SocializeEntity p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.SocializeEntity> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1);
			}

			IntPtr id_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_;
			/// <summary>
			/// Builds two slots, int then entity, and calls the wrapped object; no temporary JNI
			/// references are created.
			/// </summary>
			public unsafe void OnComplete (int p0, global::Com.Umeng.Socialize.Bean.SocializeEntity p1)
			{
				if (id_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_ == IntPtr.Zero)
					id_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(ILcom/umeng/socialize/bean/SocializeEntity;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_ILcom_umeng_socialize_bean_SocializeEntity_, __args);
			}

			/// <summary>
			/// Delegate for onStart, created on first request.
			/// </summary>
			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			/// <summary>
			/// Forwards onStart from Java to the managed object.
			/// </summary>
			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			IntPtr id_onStart;
			/// <summary>
			/// Resolves onStart()V once per instance, then calls it.
			/// </summary>
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='UMAuthListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMAuthListenerInvoker")]
		public interface IUMAuthListener : global::Com.Umeng.Socialize.Bean.CallbackConfig.ICallbackListener, global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// Unlike the other interfaces, every UMAuthListener callback carries the SHARE_MEDIA
			/// value, including onCancel and onStart.
			/// </summary>
			[global::Android.Runtime.Register ("onCancel", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)V", "GetOnCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMAuthListenerInvoker, Umeng.Social.Droid")]
			void OnCancel (global::Com.Umeng.Socialize.Bean.ShareMedia p0);

			/// <summary>
			/// Completion delivers an Android Bundle and the media value, in that order.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(Landroid/os/Bundle;Lcom/umeng/socialize/bean/SHARE_MEDIA;)V", "GetOnComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMAuthListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (global::Android.OS.Bundle p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1);

			/// <summary>
			/// The error callback receives a SocializeException as a Java object, passed as an
			/// argument and not thrown.
			/// </summary>
			[global::Android.Runtime.Register ("onError", "(Lcom/umeng/socialize/exception/SocializeException;Lcom/umeng/socialize/bean/SHARE_MEDIA;)V", "GetOnError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMAuthListenerInvoker, Umeng.Social.Droid")]
			void OnError (global::Com.Umeng.Socialize.Exception.SocializeException p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1);

			/// <summary>
			/// This onStart takes a ShareMedia, so its handler getter, delegate and method ID are
			/// separate from the argument-less onStart of the other interfaces.
			/// </summary>
			[global::Android.Runtime.Register ("onStart", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)V", "GetOnStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMAuthListenerInvoker, Umeng.Social.Droid")]
			void OnStart (global::Com.Umeng.Socialize.Bean.ShareMedia p0);

		}

		/// <summary>
		/// Invoker for UMAuthListener; it binds all four callbacks in both directions.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener", DoNotGenerateAcw=true)]
		internal class IUMAuthListenerInvoker : global::Java.Lang.Object, IUMAuthListener {

			/// <summary>
			/// Interface class for the check in Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$UMAuthListener");
			IntPtr class_ref;

			public static IUMAuthListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IUMAuthListener> (handle, transfer);
			}

			/// <summary>
			/// Throws before construction continues when the handle is not a UMAuthListener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.UMAuthListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference exactly once.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Holds the concrete class as a global reference so the four method ID lookups can use
			/// it later.
			/// </summary>
			public IUMAuthListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IUMAuthListenerInvoker); }
			}

			/// <summary>
			/// Delegate for onCancel(SHARE_MEDIA), built on first request.
			/// </summary>
			static Delegate cb_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			static Delegate GetOnCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
			{
				if (cb_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
					cb_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
				return cb_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			}

			/// <summary>
			/// Wraps the media handle for the managed OnCancel without taking over its reference.
			/// </summary>
			static void n_OnCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnCancel (p0);
			}

			IntPtr id_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			/// <summary>
			/// One slot holding the media object's handle.
			/// </summary>
			public unsafe void OnCancel (global::Com.Umeng.Socialize.Bean.ShareMedia p0)
			{
				if (id_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
					id_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "onCancel", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onCancel_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
			}

			/// <summary>
			/// Delegate for onComplete(Bundle, SHARE_MEDIA).
			/// </summary>
			static Delegate cb_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			static Delegate GetOnComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
			{
				if (cb_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
					cb_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
				return cb_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			}

			/// <summary>
			/// Wraps both the Bundle and the media handle before calling OnComplete.
			/// </summary>
			static void n_OnComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1);
			}

			IntPtr id_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			/// <summary>
			/// Slots follow the Java order Bundle then media; no temporary references are created.
			/// </summary>
			public unsafe void OnComplete (global::Android.OS.Bundle p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1)
			{
				if (id_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
					id_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Landroid/os/Bundle;Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_Landroid_os_Bundle_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
			}

			/// <summary>
			/// Delegate for onError(SocializeException, SHARE_MEDIA).
			/// </summary>
			static Delegate cb_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			static Delegate GetOnError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
			{
				if (cb_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
					cb_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
				return cb_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			}

			/// <summary>
			/// Wraps the exception object and media handle and passes them on; nothing is thrown
			/// here.
			/// </summary>
			static void n_OnError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Exception.SocializeException p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Exception.SocializeException> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.ShareMedia p1 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0, p1);
			}

			IntPtr id_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			/// <summary>
			/// Passes the exception and media objects to the Java onError as plain arguments.
			/// </summary>
			public unsafe void OnError (global::Com.Umeng.Socialize.Exception.SocializeException p0, global::Com.Umeng.Socialize.Bean.ShareMedia p1)
			{
				if (id_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
					id_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/umeng/socialize/exception/SocializeException;Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_umeng_socialize_exception_SocializeException_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
			}

			/// <summary>
			/// Delegate for the media-taking onStart, separate from GetOnStartHandler on the other
			/// invokers.
			/// </summary>
			static Delegate cb_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			static Delegate GetOnStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_Handler ()
			{
				if (cb_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == null)
					cb_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_);
				return cb_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			}

			/// <summary>
			/// Wraps the media handle and calls the managed OnStart(ShareMedia).
			/// </summary>
			static void n_OnStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Umeng.Socialize.Bean.ShareMedia p0 = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Bean.ShareMedia> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnStart (p0);
			}

			IntPtr id_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_;
			/// <summary>
			/// Looks up onStart with the SHARE_MEDIA signature, not ()V, so the signature string
			/// must match the Java declaration.
			/// </summary>
			public unsafe void OnStart (global::Com.Umeng.Socialize.Bean.ShareMedia p0)
			{
				if (id_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_ == IntPtr.Zero)
					id_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_ = JNIEnv.GetMethodID (class_ref, "onStart", "(Lcom/umeng/socialize/bean/SHARE_MEDIA;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onStart_Lcom_umeng_socialize_bean_SHARE_MEDIA_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='UMDataListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$UMDataListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMDataListenerInvoker")]
		public interface IUMDataListener : global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// The Java Map arrives in C# as IDictionary&lt;string, Java.Lang.Object&gt;, keyed by
			/// string.
			/// </summary>
			[global::Android.Runtime.Register ("onComplete", "(ILjava/util/Map;)V", "GetOnComplete_ILjava_util_Map_Handler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMDataListenerInvoker, Umeng.Social.Droid")]
			void OnComplete (int p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

			[global::Android.Runtime.Register ("onStart", "()V", "GetOnStartHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMDataListenerInvoker, Umeng.Social.Droid")]
			void OnStart ();

		}

		/// <summary>
		/// Invoker for UMDataListener; its outgoing OnComplete has to turn the dictionary into a
		/// JNI reference.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$UMDataListener", DoNotGenerateAcw=true)]
		internal class IUMDataListenerInvoker : global::Java.Lang.Object, IUMDataListener {

			/// <summary>
			/// Interface class used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$UMDataListener");
			IntPtr class_ref;

			public static IUMDataListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IUMDataListener> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that do not implement UMDataListener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.UMDataListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference and clears it so a second call skips the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference and deletes the local one.
			/// </summary>
			public IUMDataListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IUMDataListenerInvoker); }
			}

			/// <summary>
			/// Delegate for onComplete(int, Map), created once.
			/// </summary>
			static Delegate cb_onComplete_ILjava_util_Map_;
			static Delegate GetOnComplete_ILjava_util_Map_Handler ()
			{
				if (cb_onComplete_ILjava_util_Map_ == null)
					cb_onComplete_ILjava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnComplete_ILjava_util_Map_);
				return cb_onComplete_ILjava_util_Map_;
			}

			/// <summary>
			/// Converts the raw map handle into a dictionary for the managed receiver and passes
			/// the int unchanged.
			/// </summary>
			static void n_OnComplete_ILjava_util_Map_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Builds the IDictionary from the map handle without taking over the reference
				// Java passed in.
				global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnComplete (p0, p1);
			}

			IntPtr id_onComplete_ILjava_util_Map_;
			/// <summary>
			/// Outgoing call that needs the dictionary as a JNI reference, created before the call
			/// and released after it.
			/// </summary>
			public unsafe void OnComplete (int p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
			{
				if (id_onComplete_ILjava_util_Map_ == IntPtr.Zero)
					id_onComplete_ILjava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(ILjava/util/Map;)V");
				// This local reference is owned here and must be released after the call.
				IntPtr native_p1 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod  (Handle, id_onComplete_ILjava_util_Map_, __args);
				// Runs after CallVoidMethod; without it each call would leave one more local
				// reference alive until the frame ends.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Delegate for the argument-less onStart of UMDataListener.
			/// </summary>
			static Delegate cb_onStart;
			static Delegate GetOnStartHandler ()
			{
				if (cb_onStart == null)
					cb_onStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStart);
				return cb_onStart;
			}

			/// <summary>
			/// Forwards onStart from Java to the managed object.
			/// </summary>
			static void n_OnStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnStart ();
			}

			IntPtr id_onStart;
			/// <summary>
			/// Resolves onStart()V once against class_ref, then calls it.
			/// </summary>
			public void OnStart ()
			{
				if (id_onStart == IntPtr.Zero)
					id_onStart = JNIEnv.GetMethodID (class_ref, "onStart", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onStart);
			}

		}

		/// <summary>
		/// Read-only holder for the UMDataListener onComplete arguments: P0 is the int, P1 the
		/// string-keyed dictionary.
		/// </summary>
		public class CompleteEventArgs3 : global::System.EventArgs {

			public CompleteEventArgs3 (int p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1;
			public global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Event-based implementation of UMDataListener with its own Java peer class.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/controller/listener/SocializeListeners_UMDataListenerImplementor")]
		sealed class IUMDataListenerImplementor : global::Java.Lang.Object, IUMDataListener {
			object sender;

			public IUMDataListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/controller/listener/SocializeListeners_UMDataListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Receives the int and dictionary wrapped in CompleteEventArgs3; while it is null,
			/// onComplete is dropped.
			/// </summary>
			public EventHandler<CompleteEventArgs3> OnCompleteHandler;

			/// <summary>
			/// Copies the field into __h before testing it, so removal by another thread cannot
			/// cause a call through null.
			/// </summary>
			public void OnComplete (int p0, global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1)
			{
				EventHandler<CompleteEventArgs3> __h = OnCompleteHandler;
				if (__h != null)
					__h (sender, new CompleteEventArgs3 (p0, p1));
			}

			/// <summary>
			/// Raised with an empty EventArgs when Java calls onStart.
			/// </summary>
			public EventHandler OnStartHandler;

			public void OnStart ()
			{
				EventHandler __h = OnStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when both OnCompleteHandler and OnStartHandler are null.
			/// </summary>
			internal static bool __IsEmpty (IUMDataListenerImplementor value)
			{
				return value.OnCompleteHandler == null && value.OnStartHandler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.umeng.socialize.controller.listener']/class[@name='SocializeListeners']/interface[@name='UMShareBoardListener']"
		[Register ("com/umeng/socialize/controller/listener/SocializeListeners$UMShareBoardListener", "", "Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMShareBoardListenerInvoker")]
		public interface IUMShareBoardListener : global::Android.Runtime.IJavaObject, IDisposable {


			/// <summary>
			/// Takes no arguments; it is paired with onShow below.
			/// </summary>
			[global::Android.Runtime.Register ("onDismiss", "()V", "GetOnDismissHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMShareBoardListenerInvoker, Umeng.Social.Droid")]
			void OnDismiss ();

			/// <summary>
			/// Also argument-less; each of the two callbacks has its own handler getter on the
			/// invoker.
			/// </summary>
			[global::Android.Runtime.Register ("onShow", "()V", "GetOnShowHandler:Com.Umeng.Socialize.Controller.Listener.SocializeListeners/IUMShareBoardListenerInvoker, Umeng.Social.Droid")]
			void OnShow ();

		}

		/// <summary>
		/// Invoker for UMShareBoardListener; it needs no argument conversion, since both methods
		/// take no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("com/umeng/socialize/controller/listener/SocializeListeners$UMShareBoardListener", DoNotGenerateAcw=true)]
		internal class IUMShareBoardListenerInvoker : global::Java.Lang.Object, IUMShareBoardListener {

			/// <summary>
			/// Interface class checked by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/umeng/socialize/controller/listener/SocializeListeners$UMShareBoardListener");
			IntPtr class_ref;

			public static IUMShareBoardListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IUMShareBoardListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException for handles that are not UMShareBoardListener objects.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.umeng.socialize.controller.listener.SocializeListeners.UMShareBoardListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once, then releases the object through the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Keeps the wrapped object's class as a global reference for the later onShow and
			/// onDismiss lookups.
			/// </summary>
			public IUMShareBoardListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IUMShareBoardListenerInvoker); }
			}

			/// <summary>
			/// Delegate for onDismiss, built on first request.
			/// </summary>
			static Delegate cb_onDismiss;
			static Delegate GetOnDismissHandler ()
			{
				if (cb_onDismiss == null)
					cb_onDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDismiss);
				return cb_onDismiss;
			}

			/// <summary>
			/// Forwards onDismiss from Java to the managed object.
			/// </summary>
			static void n_OnDismiss (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDismiss ();
			}

			IntPtr id_onDismiss;
			/// <summary>
			/// Resolves onDismiss()V once per instance and calls it without an argument array.
			/// </summary>
			public void OnDismiss ()
			{
				if (id_onDismiss == IntPtr.Zero)
					id_onDismiss = JNIEnv.GetMethodID (class_ref, "onDismiss", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onDismiss);
			}

			/// <summary>
			/// Delegate for onShow, built on first request.
			/// </summary>
			static Delegate cb_onShow;
			static Delegate GetOnShowHandler ()
			{
				if (cb_onShow == null)
					cb_onShow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnShow);
				return cb_onShow;
			}

			/// <summary>
			/// Forwards onShow from Java to the managed object.
			/// </summary>
			static void n_OnShow (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener __this = global::Java.Lang.Object.GetObject<global::Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMShareBoardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnShow ();
			}

			IntPtr id_onShow;
			/// <summary>
			/// Resolves onShow()V once per instance and calls it.
			/// </summary>
			public void OnShow ()
			{
				if (id_onShow == IntPtr.Zero)
					id_onShow = JNIEnv.GetMethodID (class_ref, "onShow", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onShow);
			}

		}

		/// <summary>
		/// Event-based implementation of UMShareBoardListener; show and dismiss each go to their
		/// own handler field.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/umeng/socialize/controller/listener/SocializeListeners_UMShareBoardListenerImplementor")]
		sealed class IUMShareBoardListenerImplementor : global::Java.Lang.Object, IUMShareBoardListener {
			object sender;

			public IUMShareBoardListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/umeng/socialize/controller/listener/SocializeListeners_UMShareBoardListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Raised with an empty EventArgs on onDismiss; ignored while null.
			/// </summary>
			public EventHandler OnDismissHandler;

			public void OnDismiss ()
			{
				EventHandler __h = OnDismissHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Raised with an empty EventArgs on onShow; ignored while null.
			/// </summary>
			public EventHandler OnShowHandler;

			public void OnShow ()
			{
				EventHandler __h = OnShowHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True when neither OnDismissHandler nor OnShowHandler is set, so both callbacks would
			/// be ignored.
			/// </summary>
			internal static bool __IsEmpty (IUMShareBoardListenerImplementor value)
			{
				return value.OnDismissHandler == null && value.OnShowHandler == null;
			}
		}

	}
}
