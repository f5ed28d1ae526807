/*
 * Turns a Java check-update callback into a .NET event. The implementor is a Java peer object, and
 * each CheckUpdateResponse call wraps its state and string dictionary in CheckUpdateEventArgs and
 * passes them, with the stored sender, to Handler.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Baidu.Kirin {

	public class CheckUpdateEventArgs : EventArgs {
		Com.Baidu.Kirin.Objects.KirinCheckState p0;
		IDictionary<string, string> p1;
		
		public CheckUpdateEventArgs (Com.Baidu.Kirin.Objects.KirinCheckState p0, IDictionary<string, string> p1)
		{
			this.p0 = p0;
			this.p1 = p1;
		}

		public  Com.Baidu.Kirin.Objects.KirinCheckState P0 {
			get { return p0; }
		}
		
		public  IDictionary<string, string> P1 {
			get { return p1; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/baidu/kirin/CheckUpdateListenerImplementor")]
	sealed class ICheckUpdateListenerImplementor : global::Java.Lang.Object, global::Com.Baidu.Kirin.ICheckUpdateListener {
		
		
		object sender;
		
		/// <summary>
		/// The Java instance is started with the no-argument constructor signature "()V", and
		/// construction is finished on its handle before the sender is stored.
		/// </summary>
		public ICheckUpdateListenerImplementor (object sender) : 
				base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/baidu/kirin/CheckUpdateListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<CheckUpdateEventArgs> Handler;
		
		public  void CheckUpdateResponse (Com.Baidu.Kirin.Objects.KirinCheckState p0, IDictionary<string, string> p1)
		{
			// A local copy keeps the null check and the call on the same delegate if Handler
			// changes between them. With no handler, the response is dropped.
			var __h = Handler;
			if (__h != null)
				__h (sender, new CheckUpdateEventArgs (p0, p1));
		}
		
			/// <summary>
			/// True when no delegate is attached.
			/// </summary>
			internal static bool __IsEmpty (ICheckUpdateListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
