/*
 * Binds the Java interface OnChatReceiveListener, a receiver with nine callbacks covering group
 * notice messages, single and desk messages, offline message delivery and counts, and version
 * values. Unlike the ECGroupManager listeners, it extends only IJavaObject and IDisposable and not
 * ECManager.IOnBaseListener, so it cannot stand in for that base type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Garteria.Ecsdk {
	
	[global::Android.Runtime.Register ("com/garteria/ecsdk/OnChatReceiveListener", "", "Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker")]
	public interface IOnChatReceiveListener : global::Android.Runtime.IJavaObject, global::System.IDisposable {

		/// <summary>
		/// This Java name and the next one start with a capital letter, unlike the other callbacks.
		/// Registration matches names exactly, including case, so the Java methods must be spelled
		/// the same way.
		/// </summary>
		[global::Android.Runtime.Register ("OnReceiveGroupNoticeMessage", "(Lcom/garteria/ecsdk/im/group/ECGroupNoticeMessage;)V", "GetOnReceiveGroupNoticeMessage_Lcom_garteria_ecsdk_im_group_ECGroupNoticeMessage_Handler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnReceiveGroupNoticeMessage (global::Com.Garteria.Ecsdk.IM.Group.ECGroupNoticeMessage p0);

		[global::Android.Runtime.Register ("OnReceivedMessage", "(Lcom/garteria/ecsdk/ECMessage;)V", "GetOnReceivedMessage_Lcom_garteria_ecsdk_ECMessage_Handler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnReceivedMessage (global::Com.Garteria.Ecsdk.ECMessage p0);

		[global::Android.Runtime.Register ("onGetOfflineMessage", "()I", "GetOnGetOfflineMessageHandler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		int OnGetOfflineMessage ();

		[global::Android.Runtime.Register ("onOfflineMessageCount", "(I)V", "GetOnOfflineMessageCount_IHandler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnOfflineMessageCount (int p0);

		[global::Android.Runtime.Register ("onReceiveDeskMessage", "(Lcom/garteria/ecsdk/ECMessage;)V", "GetOnReceiveDeskMessage_Lcom_garteria_ecsdk_ECMessage_Handler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnReceiveDeskMessage (global::Com.Garteria.Ecsdk.ECMessage p0);

		/// <summary>
		/// Receives offline messages as one batch. The raw java.util.List is typed as
		/// IList&lt;ECMessage&gt; on the managed side.
		/// </summary>
		[global::Android.Runtime.Register ("onReceiveOfflineMessage", "(Ljava/util/List;)V", "GetOnReceiveOfflineMessage_Ljava_util_List_Handler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnReceiveOfflineMessage (global::System.Collections.Generic.IList<global::Com.Garteria.Ecsdk.ECMessage> p0);

		[global::Android.Runtime.Register ("onReceiveOfflineMessageCompletion", "()V", "GetOnReceiveOfflineMessageCompletionHandler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnReceiveOfflineMessageCompletion ();

		[global::Android.Runtime.Register ("onServicePersonVersion", "(I)V", "GetOnServicePersonVersion_IHandler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnServicePersonVersion (int p0);

		/// <summary>
		/// The signature (String, int) maps to a managed string p0 and an int p1, in that order.
		/// </summary>
		[global::Android.Runtime.Register ("onSoftVersion", "(Ljava/lang/String;I)V", "GetOnSoftVersion_Ljava_lang_String_IHandler:Com.Garteria.Ecsdk.IOnChatReceiveListenerInvoker, Garteria.Android")]
		void OnSoftVersion (string p0, int p1);

	}
}
