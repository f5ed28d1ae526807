/*
 * Binds the Java callback interface ECGroupManager$OnModifyGroupListener to .NET, so a managed
 * object can receive its single completion call, which carries an ECError and an ECGroup.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnModifyGroupListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListenerInvoker")]
	public interface IECGroupManagerOnModifyGroupListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// The JNI signature, taking an ECError and an ECGroup and returning void, has to match the
		/// Java method exactly or the binding cannot find it.
		/// </summary>
		[global::Android.Runtime.Register ("onModifyGroupComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroup;)V", "GetOnModifyGroupComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroup_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnModifyGroupListenerInvoker, Garteria.Android")]
		void OnModifyGroupComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroup p1);

	}
}
