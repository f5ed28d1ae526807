// Stands for the IM SDK's com.garteria.ecsdk.ECDevice (the vendor's SDK, not to be had): the SDK's
// entry point. Initial runs the init listener, Login puts the account on the in-process relay
// (ECRelay) and runs the connection events and the offline messages, Logout takes the account off
// it, ECChatManager sends through it. The device logs in one account at a time: logging in
// another account first logs out the one before it; the same account logged in again replaces its
// earlier login.
using System;
using Android.Content;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
    public class ECDevice : Java.Lang.Object
    {
        [Register("com/garteria/ecsdk/ECDevice$InitListener", "", "")]
        public interface IInitListener : IJavaObject
        {
            [Register("onError", "(Ljava/lang/Exception;)V", "")]
            void OnError(Java.Lang.Exception p0);

            [Register("onInitialized", "()V", "")]
            void OnInitialized();
        }

        [Register("com/garteria/ecsdk/ECDevice$OnECDeviceConnectListener", "", "")]
        public interface IOnECDeviceConnectListener : IJavaObject
        {
            [Register("onConnect", "()V", "")]
            void OnConnect();

            [Register("onConnectState", "(Lcom/garteria/ecsdk/ECDevice$ECConnectState;Lcom/garteria/ecsdk/ECError;)V", "")]
            void OnConnectState(ECConnectState p0, ECError p1);

            [Register("onDisconnect", "(Lcom/garteria/ecsdk/ECError;)V", "")]
            void OnDisconnect(ECError p0);
        }

        [Register("com/garteria/ecsdk/ECDevice$OnLogoutListener", "", "")]
        public interface IOnLogoutListener : IJavaObject
        {
            [Register("onLogout", "()V", "")]
            void OnLogout();
        }

        public enum ECConnectState
        {
            ConnectFailed,
            Connecting,
            ConnectSuccess
        }

        public class ConnectStateEventArgs : EventArgs
        {
            ECConnectState p0;
            ECError p1;

            public ConnectStateEventArgs(ECConnectState p0, ECError p1)
            {
                this.p0 = p0;
                this.p1 = p1;
            }

            public ECConnectState P0
            {
                get { return p0; }
            }

            public ECError P1
            {
                get { return p1; }
            }
        }

        public class DisconnectEventArgs : EventArgs
        {
            ECError p0;

            public DisconnectEventArgs(ECError p0)
            {
                this.p0 = p0;
            }

            public ECError P0
            {
                get { return p0; }
            }
        }

        static readonly object gate = new object();
        static bool initialized;
        static ECInitParams loggedIn;
        static RelayChatManager chatManager;

        ECDevice()
        {
        }

        public static bool IsInitialized
        {
            get
            {
                lock (gate)
                {
                    return initialized;
                }
            }
        }

        /// <summary>
        /// The chat manager of the initialised SDK; null before Initial.
        /// </summary>
        public static IECChatManager ECChatManager
        {
            get
            {
                lock (gate)
                {
                    return chatManager;
                }
            }
        }

        public static void Initial(Context context, IInitListener listener)
        {
            lock (gate)
            {
                initialized = true;
                if (chatManager == null)
                {
                    chatManager = new RelayChatManager();
                }
            }
            if (listener != null)
            {
                listener.OnInitialized();
            }
        }

        /// <summary>
        /// Reports Connecting, puts the account on the relay, reports ConnectSuccess and Connect,
        /// then hands the account the messages held for it while it was away. Before Initial the
        /// login fails with ConnectFailed.
        /// </summary>
        public static void Login(ECInitParams initParams)
        {
            ECInitParams previous = null;
            bool ready;
            lock (gate)
            {
                ready = initialized;
                if (ready)
                {
                    previous = loggedIn;
                    loggedIn = initParams;
                }
            }
            if (!ready)
            {
                initParams.OnConnectState(ECConnectState.ConnectFailed, new ECError(ECError.NotLoggedIn, "SDK not initialized"));
                return;
            }
            if (previous != null && previous.UserId != initParams.UserId)
            {
                ECRelay.Logout(previous.UserId, previous.OnChatReceiveListener);
            }

            initParams.OnConnectState(ECConnectState.Connecting, null);
            ECRelay.Login(initParams.UserId, initParams.OnChatReceiveListener);
            initParams.OnConnectState(ECConnectState.ConnectSuccess, ECError.Ok());
            initParams.OnConnect();
            ECRelay.DeliverOffline(initParams.UserId, initParams.OnChatReceiveListener);
        }

        public static void Logout(IOnLogoutListener listener)
        {
            ECInitParams current;
            lock (gate)
            {
                current = loggedIn;
                loggedIn = null;
            }
            if (current != null)
            {
                ECRelay.Logout(current.UserId, current.OnChatReceiveListener);
            }
            if (listener != null)
            {
                listener.OnLogout();
            }
        }
    }
}
