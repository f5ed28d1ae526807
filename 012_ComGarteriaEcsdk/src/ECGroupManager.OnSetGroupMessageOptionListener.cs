/*
 * Managed binding of the Java callback ECGroupManager$OnSetGroupMessageOptionListener, which
 * reports completion with an ECError and a Java string.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECGroupManager$OnSetGroupMessageOptionListener", "", "Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListenerInvoker")]
	public interface IECGroupManagerOnSetGroupMessageOptionListener : global::Com.Garteria.Ecsdk.ECManager.IOnBaseListener, global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// The signature pairs the ECError with a java.lang.String, which surfaces here as the
		/// managed string p1. Both must match the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("onSetGroupMessageOptionComplete", "(Lcom/garteria/ecsdk/ECError;Ljava/lang/String;)V", "GetOnSetGroupMessageOptionComplete_Lcom_garteria_ecsdk_ECError_Ljava_lang_String_Handler:Com.Garteria.Ecsdk.IECGroupManagerOnSetGroupMessageOptionListenerInvoker, Garteria.Android")]
		void OnSetGroupMessageOptionComplete (global::Com.Garteria.Ecsdk.ECError p0, string p1);

	}
}
