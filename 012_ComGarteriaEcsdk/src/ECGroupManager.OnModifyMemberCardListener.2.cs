/*
 * Exposes the Java callback ECGroupManager$OnModifyMemberCardListener to .NET. Java objects that
 * implement it are wrapped by the invoker named in the Register attribute, and a managed
 * implementation receives one completion call.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnModifyMemberCardListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListenerInvoker")]
	public interface IECGroupManagerOnModifyMemberCardListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// The connector string names the handler getter on the invoker type in the
		/// Garteria.Android assembly, and that handler routes the Java call to this method.
		/// </summary>
		[global::Android.Runtime.Register ("onModifyMemberCardComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroupMember;)V", "GetOnModifyMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnModifyMemberCardListenerInvoker, Garteria.Android")]
		void OnModifyMemberCardComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroupMember p1);

	}
}
