// Stands for the IM SDK's com.garteria.ecsdk.ECDeskManager.OnSendDeskMessageListener (the
// vendor's SDK, not to be had): the listener the binding's desk manager invoker passes on; it
// answers as a send-message listener does.
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
    [Register("com/garteria/ecsdk/ECDeskManager$OnSendDeskMessageListener", "", "Com.Garteria.Ecsdk.IECDeskManagerOnSendDeskMessageListenerInvoker")]
    public interface IECDeskManagerOnSendDeskMessageListener : IECChatManagerOnSendMessageListener
    {
    }
}
