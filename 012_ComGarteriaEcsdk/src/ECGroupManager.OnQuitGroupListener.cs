/*
 * Managed binding of the Java callback ECGroupManager$OnQuitGroupListener, whose completion call
 * passes an ECError and a Java string.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnQuitGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListenerInvoker")]
	public interface IECGroupManagerOnQuitGroupListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// The java.lang.String argument arrives as the managed string p1, and this signature has
		/// to stay in step with the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onQuitGroupComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnQuitGroupComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnQuitGroupListenerInvoker, Garteria.Android")]
		void OnQuitGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}
}
