/*
 * Managed binding of the Java callback ECGroupManager$OnSearchPublicGroupsListener. It extends the
 * ECManager base listener, so it can be handed to code that accepts that base type.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnSearchPublicGroupsListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListenerInvoker")]
	public interface IECGroupManagerOnSearchPublicGroupsListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Receives an ECError and a raw java.util.List, which is exposed on the managed side as
		/// IList&lt;ECGroup&gt; in p1.
		/// </summary>
		[global::Android.Runtime.Register ("onSearchPublicGroupsComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V", "GetOnSearchPublicGroupsComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnSearchPublicGroupsListenerInvoker, Garteria.Android")]
		void OnSearchPublicGroupsComplete (global::Com.Garteria.Ecsdk.ECError p0, global::System.Collections.Generic.IList<global::Com.Garteria.Ecsdk.IM.ECGroup> p1);

	}
}
