// Stands for the IM SDK's com.garteria.ecsdk.ECChatManager interface and the listener interfaces
// it takes (the vendor's SDK, not to be had); the binding's IECChatManagerInvoker reaches a Java
// chat manager through JNI, the replacement's chat manager is ECDevice.ECChatManager.
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
    [Register("com/garteria/ecsdk/ECChatManager", "", "Com.Garteria.Ecsdk.IECChatManagerInvoker")]
    public interface IECChatManager : IJavaObject
    {
        [Register("sendMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnSendMessageListener;)Ljava/lang/String;", "GetSendMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnSendMessageListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        string SendMessage(ECMessage p0, IECChatManagerOnSendMessageListener p1);

        [Register("downloadMediaMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnDownloadMessageListener;)V", "GetDownloadMediaMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void DownloadMediaMessage(ECMessage p0, IECChatManagerOnDownloadMessageListener p1);

        [Register("downloadThumbnailMessage", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnDownloadMessageListener;)V", "GetDownloadThumbnailMessage_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnDownloadMessageListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void DownloadThumbnailMessage(ECMessage p0, IECChatManagerOnDownloadMessageListener p1);

        [Register("getPersonInfo", "(Lcom/garteria/ecsdk/ECChatManager$OnGetPersonInfoListener;)V", "GetGetPersonInfo_Lcom_garteria_ecsdk_ECChatManager_OnGetPersonInfoListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void GetPersonInfo(IECChatManagerOnGetPersonInfoListener p0);

        [Register("setPersonInfo", "(Ljava/lang/String;ILjava/lang/String;Lcom/garteria/ecsdk/ECChatManager$OnSetPersonInfoListener;)V", "GetSetPersonInfo_Ljava_lang_String_ILjava_lang_String_Lcom_garteria_ecsdk_ECChatManager_OnSetPersonInfoListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void SetPersonInfo(string p0, int p1, string p2, IECChatManagerOnSetPersonInfoListener p3);

        [Register("stopPlayVoiceMessage", "()V", "GetStopPlayVoiceMessageHandler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void StopPlayVoiceMessage();

        [Register("startVoiceRecording", "(Lcom/garteria/ecsdk/ECMessage;Lcom/garteria/ecsdk/ECChatManager$OnRecordTimeoutListener;)V", "GetStartVoiceRecording_Lcom_garteria_ecsdk_ECMessage_Lcom_garteria_ecsdk_ECChatManager_OnRecordTimeoutListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void StartVoiceRecording(ECMessage p0, IECChatManagerOnRecordTimeoutListener p1);

        [Register("stopVoiceRecording", "(Lcom/garteria/ecsdk/ECChatManager$OnStopVoiceRecordingListener;)V", "GetStopVoiceRecording_Lcom_garteria_ecsdk_ECChatManager_OnStopVoiceRecordingListener_Handler:Com.Garteria.Ecsdk.IECChatManagerInvoker, Garteria.Android")]
        void StopVoiceRecording(IECChatManagerOnStopVoiceRecordingListener p0);
    }

    [Register("com/garteria/ecsdk/ECChatManager$OnProgressNotifyListener", "", "")]
    public interface IECChatManagerOnProgressNotifyListener : ECManager.IOnBaseListener
    {
        [Register("onProgress", "(Ljava/lang/String;II)V", "")]
        void OnProgress(string p0, int p1, int p2);
    }

    [Register("com/garteria/ecsdk/ECChatManager$OnDownloadMessageListener", "", "")]
    public interface IECChatManagerOnDownloadMessageListener : IECChatManagerOnProgressNotifyListener
    {
        [Register("onDownloadMessageComplete", "(Lcom/garteria/ecsdk/ECError;Lcom/garteria/ecsdk/ECMessage;)V", "")]
        void OnDownloadMessageComplete(ECError p0, ECMessage p1);
    }

    [Register("com/garteria/ecsdk/ECChatManager$OnGetPersonInfoListener", "", "")]
    public interface IECChatManagerOnGetPersonInfoListener : IJavaObject
    {
    }
}
