using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	/// <summary>
	/// Registered by JNI name; the invoker string resolves the managed wrapper, so both names must
	/// match types that exist in Garteria.Android.
	/// </summary>
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnQueryGroupMembersListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListenerInvoker")]
	public interface IECGroupManagerOnQueryGroupMembersListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Java passes a raw java.util.List here, which the binding presents as an IList of
		/// ECGroupMember; the signature string must keep saying Ljava/util/List.
		/// </summary>
		[global::Android.Runtime.Register ("onQueryGroupMembersComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/util/List;)V", "GetOnQueryGroupMembersComplete_Lcom_garteria_ecsdk_ECError_Ljava_util_List_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnQueryGroupMembersListenerInvoker, Garteria.Android")]
		void OnQueryGroupMembersComplete (global::Com.Garteria.Ecsdk.ECError p0, global::System.Collections.Generic.IList<global::Com.Garteria.Ecsdk.IM.ECGroupMember> p1);

	}
}
