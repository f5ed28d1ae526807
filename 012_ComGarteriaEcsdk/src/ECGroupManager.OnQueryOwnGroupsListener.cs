/*
 * Managed binding of the Java callback ECGroupManager$OnQueryOwnGroupsListener, whose single
 * method delivers an ECError and a list of ECGroup objects.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnQueryOwnGroupsListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListenerInvoker")]
	public interface IECGroupManagerOnQueryOwnGroupsListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// The Java signature takes a raw java.util.List, but the managed side types it as
		/// IList&lt;ECGroup&gt;. The connector names the invoker handler that forwards the call.
		/// </summary>
		[global::Android.Runtime.Register ("onQueryOwnGroupsComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V", "GetOnQueryOwnGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnQueryOwnGroupsListenerInvoker, Garteria.Android")]
		void OnQueryOwnGroupsComplete (global::Com.Garteria.Ecsdk.ECError p0, global::System.Collections.Generic.IList<global::Com.Garteria.Ecsdk.IM.ECGroup> p1);

	}
}
