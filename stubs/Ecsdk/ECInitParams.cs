// Stands for the IM SDK's com.garteria.ecsdk.ECInitParams (the vendor's SDK, not to be had): the
// login parameters of ECDevice.Login (app key, token, account, password, mode, auth type), the
// device's connection events and the listener that receives the account's messages. The binding's
// own ECInitParams reaches a Java object through JNI; with no Java VM here its setters keep
// nothing and Validate answers false, so this one keeps the values itself.
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
    public class ECInitParams : Java.Lang.Object
    {
        public sealed class LoginMode : Java.Lang.Enum
        {
            static readonly LoginMode forceLogin = new LoginMode("FORCE_LOGIN");

            readonly string name;

            LoginMode(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                this.name = name;
            }

            public static LoginMode ForceLogin
            {
                get { return forceLogin; }
            }

            public override string ToString()
            {
                return name;
            }
        }

        public sealed class LoginAuthType : Java.Lang.Enum
        {
            static readonly LoginAuthType passwordAuth = new LoginAuthType("PASSWORD_AUTH");

            readonly string name;

            LoginAuthType(string name) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                this.name = name;
            }

            public static LoginAuthType PasswordAuth
            {
                get { return passwordAuth; }
            }

            public override string ToString()
            {
                return name;
            }
        }

        public ECInitParams()
        {
        }

        internal string AppKey { get; private set; }

        internal string Token { get; private set; }

        internal string UserId { get; private set; }

        internal string Pwd { get; private set; }

        internal LoginMode Mode { get; private set; }

        internal LoginAuthType AuthType { get; private set; }

        public event EventHandler Connect;

        public event EventHandler<ECDevice.ConnectStateEventArgs> ConnectState;

        public event EventHandler<ECDevice.DisconnectEventArgs> Disconnect;

        public virtual IOnChatReceiveListener OnChatReceiveListener { get; set; }

        public virtual ECInitParams SetAppKey(string p0)
        {
            AppKey = p0;
            return this;
        }

        public virtual ECInitParams SetToken(string p0)
        {
            Token = p0;
            return this;
        }

        public virtual ECInitParams SetUserid(string p0)
        {
            UserId = p0;
            return this;
        }

        public virtual ECInitParams SetPwd(string p0)
        {
            Pwd = p0;
            return this;
        }

        public virtual ECInitParams SetMode(LoginMode p0)
        {
            Mode = p0;
            return this;
        }

        public virtual ECInitParams SetAuthType(LoginAuthType p0)
        {
            AuthType = p0;
            return this;
        }

        /// <summary>
        /// True when the app key, token and account are set, and the password too when the
        /// login authenticates by password.
        /// </summary>
        public virtual bool Validate()
        {
            if (string.IsNullOrEmpty(AppKey) || string.IsNullOrEmpty(Token) || string.IsNullOrEmpty(UserId))
            {
                return false;
            }
            if (AuthType == LoginAuthType.PasswordAuth && string.IsNullOrEmpty(Pwd))
            {
                return false;
            }
            return true;
        }

        internal void OnConnect()
        {
            var handler = Connect;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void OnConnectState(ECDevice.ECConnectState state, ECError error)
        {
            var handler = ConnectState;
            if (handler != null)
            {
                handler(this, new ECDevice.ConnectStateEventArgs(state, error));
            }
        }

        internal void OnDisconnect(ECError error)
        {
            var handler = Disconnect;
            if (handler != null)
            {
                handler(this, new ECDevice.DisconnectEventArgs(error));
            }
        }
    }
}
