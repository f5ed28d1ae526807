/*
 * Maps the Java callback ECGroupManager$OnQueryMemberCardListener onto a managed interface that is
 * also an ECManager base listener, so it can be passed wherever that base type is expected.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnQueryMemberCardListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListenerInvoker")]
	public interface IECGroupManagerOnQueryMemberCardListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Java calls it with an ECError and one ECGroupMember. p0 and p1 keep the parameter order
		/// given in the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("onQueryMemberCardComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/im/ECGroupMember;)V", "GetOnQueryMemberCardComplete_Lcom_garteria_ecsdk_ECError_Lcom_garteria_ecsdk_im_ECGroupMember_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnQueryMemberCardListenerInvoker, Garteria.Android")]
		void OnQueryMemberCardComplete (global::Com.Garteria.Ecsdk.ECError p0, global::Com.Garteria.Ecsdk.IM.ECGroupMember p1);

	}
}
