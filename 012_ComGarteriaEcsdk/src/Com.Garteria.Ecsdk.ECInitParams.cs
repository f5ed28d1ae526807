/*
 * Exposes a Java settings object to C#. C# code fills it through chained setters for app key, user
 * id, password, token, auth type and mode, and can then validate it, reset it or write it into an
 * Android Parcel. Every member forwards over JNI to the Java object behind Handle, and each Java
 * field or method ID is looked up once and cached in a static field. Calls on a plain ECInitParams
 * dispatch virtually, calls from a managed subclass go non-virtually to the Java code, and the
 * static n_ callbacks let Java reach a subclass's overrides. The C# events lazily create listener
 * implementors and install them through the Java listener setters. The two nested enum wrappers
 * supply the values passed to SetAuthType and SetMode.
 */
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']"
	[global::Android.Runtime.Register ("com/garteria/ecsdk/ECInitParams", DoNotGenerateAcw=true)]
	public class ECInitParams : global::Java.Lang.Object, global::Android.OS.IParcelable
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']"
		[global::Android.Runtime.Register ("com/garteria/ecsdk/ECInitParams$LoginAuthType", DoNotGenerateAcw=true)]
		public sealed class LoginAuthType : global::Java.Lang.Enum
		{
			/// <summary>
			/// Cached JNI field ID for the static NORMAL_AUTH constant. Zero means it has not been
			/// looked up yet, and the getter below fills it on its first read.
			/// </summary>
			static IntPtr NORMAL_AUTH_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']/field[@name='NORMAL_AUTH']"
			[Register ("NORMAL_AUTH")]
			public static global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType NormalAuth {
				get {
					// Only the field ID is cached. The constant's object reference is fetched from
					// Java on every access, so this class holds no enum instance of its own.
					if (NORMAL_AUTH_jfieldId == IntPtr.Zero)
						NORMAL_AUTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NORMAL_AUTH", "Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NORMAL_AUTH_jfieldId);
					// TransferLocalRef gives the local reference from GetStaticObjectField to the
					// wrapper lookup, which takes over releasing it, so repeated reads do not pile
					// up local references.
					return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for PASSWORD_AUTH, cached lazily in the same way as NORMAL_AUTH_jfieldId.
			/// </summary>
			static IntPtr PASSWORD_AUTH_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']/field[@name='PASSWORD_AUTH']"
			[Register ("PASSWORD_AUTH")]
			public static global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType PasswordAuth {
				get {
					if (PASSWORD_AUTH_jfieldId == IntPtr.Zero)
						PASSWORD_AUTH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PASSWORD_AUTH", "Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;");
					// The static field is read against class_ref, so the first access here also
					// resolves the Java class if nothing else has yet.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PASSWORD_AUTH_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Holds the resolved Java class for LoginAuthType. class_ref passes it by ref to
			/// FindClass, so the lookup runs on first use and later reads return the stored handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/garteria/ecsdk/ECInitParams$LoginAuthType", ref java_class_handle);
				}
			}

			/// <summary>
			/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
			/// managed type this wrapper binds. The class is sealed, so no managed subclass can
			/// make the runtime type differ from ThresholdType.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LoginAuthType); }
			}

			/// <summary>
			/// Wraps an existing Java enum instance, and transfer says whether this wrapper takes
			/// ownership of javaReference. The constructor is internal, so instances come from the
			/// static members here and from runtime lookups, never from user code directly.
			/// </summary>
			internal LoginAuthType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Instance method ID for getAuthTypeValue, resolved on the first read of
			/// AuthTypeValue.
			/// </summary>
			static IntPtr id_getAuthTypeValue;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']/method[@name='getAuthTypeValue' and count(parameter)=0]"
			[Register ("getAuthTypeValue", "()I", "GetGetAuthTypeValueHandler")]
			public int AuthTypeValue {
				get {
					if (id_getAuthTypeValue == IntPtr.Zero)
						id_getAuthTypeValue = JNIEnv.GetMethodID (class_ref, "getAuthTypeValue", "()I");
					try {
						// A plain virtual call is enough here with no threshold check, because a
						// sealed wrapper has no managed override that a virtual dispatch could
						// re-enter. The int comes straight back from Java unchanged.
						return JNIEnv.CallIntMethod (Handle, id_getAuthTypeValue);
					} finally {
					}
				}
			}

			/// <summary>
			/// Static method ID for fromId, looked up on the first call of FromId.
			/// </summary>
			static IntPtr id_fromId_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']/method[@name='fromId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromId", "(I)Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;", "")]
			public static unsafe global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType FromId (int p0)
			{
				if (id_fromId_I == IntPtr.Zero)
					id_fromId_I = JNIEnv.GetStaticMethodID (class_ref, "fromId", "(I)Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;");
				try {
					// One JValue slot on the stack carries the int argument. Stack memory is
					// sufficient because JNI reads the arguments before CallStaticObjectMethod
					// returns.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// GetObject maps the returned reference to a LoginAuthType wrapper. If Java
					// returns a null reference, the result is null.
					return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromId_I, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;", "")]
			public static unsafe global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;");
				// The managed string becomes a new Java string whose local reference this method
				// owns, so the finally block deletes it whether valueOf returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Java's Enum.valueOf throws for a name that matches no constant. That
					// exception propagates out of this call after the finally block has released
					// the argument string.
					global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType __ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginAuthType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;", "")]
			public static global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;");
				try {
					// values returns a Java array of the constants. GetArray turns it into a
					// managed LoginAuthType array, and TransferLocalRef lets it release the
					// array's local reference.
					return (global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType));
				} finally {
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']"
		[global::Android.Runtime.Register ("com/garteria/ecsdk/ECInitParams$LoginMode", DoNotGenerateAcw=true)]
		public sealed class LoginMode : global::Java.Lang.Enum
		{
			/// <summary>
			/// Cached field ID for the static AUTO constant of LoginMode; zero until the Auto
			/// getter first runs.
			/// </summary>
			static IntPtr AUTO_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']/field[@name='AUTO']"
			[Register ("AUTO")]
			public static global::Com.Garteria.Ecsdk.ECInitParams.LoginMode Auto {
				get {
					// The ID lookup happens once, but each read of Auto still fetches the constant
					// from Java and wraps it.
					if (AUTO_jfieldId == IntPtr.Zero)
						AUTO_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AUTO", "Lcom/garteria/ecsdk/ECInitParams$LoginMode;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AUTO_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Field ID for FORCE_LOGIN, filled on the first read of ForceLogin.
			/// </summary>
			static IntPtr FORCE_LOGIN_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']/field[@name='FORCE_LOGIN']"
			[Register ("FORCE_LOGIN")]
			public static global::Com.Garteria.Ecsdk.ECInitParams.LoginMode ForceLogin {
				get {
					if (FORCE_LOGIN_jfieldId == IntPtr.Zero)
						FORCE_LOGIN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORCE_LOGIN", "Lcom/garteria/ecsdk/ECInitParams$LoginMode;");
					// Uses the same static-field read as Auto. Only the constant name in the
					// lookup differs.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FORCE_LOGIN_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginMode> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Stores the resolved Java class for LoginMode. It is separate from LoginAuthType's
			/// handle because the two nested classes are distinct Java types.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/garteria/ecsdk/ECInitParams$LoginMode", ref java_class_handle);
				}
			}

			/// <summary>
			/// For this sealed wrapper, ThresholdClass and ThresholdType only identify the bound
			/// Java class and managed type to the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LoginMode); }
			}

			/// <summary>
			/// Internal wrapping constructor used when the runtime meets an existing LoginMode
			/// reference; transfer decides who releases javaReference.
			/// </summary>
			internal LoginMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Method ID for getModeValue, cached on the first read of ModeValue.
			/// </summary>
			static IntPtr id_getModeValue;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']/method[@name='getModeValue' and count(parameter)=0]"
			[Register ("getModeValue", "()I", "GetGetModeValueHandler")]
			public int ModeValue {
				get {
					if (id_getModeValue == IntPtr.Zero)
						id_getModeValue = JNIEnv.GetMethodID (class_ref, "getModeValue", "()I");
					try {
						// Like AuthTypeValue, this is a direct virtual call that returns Java's
						// int as is, with no subclass branch.
						return JNIEnv.CallIntMethod (Handle, id_getModeValue);
					} finally {
					}
				}
			}

			/// <summary>
			/// Static method ID for LoginMode.fromId; it is distinct from LoginAuthType's
			/// id_fromId_I because it belongs to another class.
			/// </summary>
			static IntPtr id_fromId_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']/method[@name='fromId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("fromId", "(I)Lcom/garteria/ecsdk/ECInitParams$LoginMode;", "")]
			public static unsafe global::Com.Garteria.Ecsdk.ECInitParams.LoginMode FromId (int p0)
			{
				if (id_fromId_I == IntPtr.Zero)
					id_fromId_I = JNIEnv.GetStaticMethodID (class_ref, "fromId", "(I)Lcom/garteria/ecsdk/ECInitParams$LoginMode;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// The int goes through one stack JValue, and the returned reference, or null,
					// is wrapped exactly as in LoginAuthType.FromId.
					return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromId_I, __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Static method ID for LoginMode.valueOf.
			/// </summary>
			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams$LoginMode;", "")]
			public static unsafe global::Com.Garteria.Ecsdk.ECInitParams.LoginMode ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams$LoginMode;");
				// The Java string made from p0 is this method's to free. The finally block below
				// deletes it even when valueOf throws for an unknown name.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Garteria.Ecsdk.ECInitParams.LoginMode __ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginMode> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Static method ID for LoginMode.values, resolved on the first call.
			/// </summary>
			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams.LoginMode']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/garteria/ecsdk/ECInitParams$LoginMode;", "")]
			public static global::Com.Garteria.Ecsdk.ECInitParams.LoginMode[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/garteria/ecsdk/ECInitParams$LoginMode;");
				try {
					// Converts the Java array returned by values into a managed LoginMode array
					// and releases the array's local reference.
					return (global::Com.Garteria.Ecsdk.ECInitParams.LoginMode[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Garteria.Ecsdk.ECInitParams.LoginMode));
				} finally {
				}
			}

		}

		/// <summary>
		/// Field ID for the Java class's static CREATOR field, the Parcelable.Creator that Android
		/// uses to rebuild ECInitParams objects from a Parcel.
		/// </summary>
		static IntPtr CREATOR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='CREATOR']"
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				if (CREATOR_jfieldId == IntPtr.Zero)
					CREATOR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATOR", "Landroid/os/Parcelable$Creator;");

				// The Creator object is read from Java on each access and wrapped as
				// IParcelableCreator. Only the field ID is kept between calls.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CREATOR_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator>(__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Weak reference to the implementor behind the GetOfflineMessage property. It is kept
		/// apart from the implementor the chat events share.
		/// </summary>
		WeakReference weak_implementor_GetOfflineMessage;
		/// <summary>
		/// Weak reference to the one chat-listener implementor shared by every
		/// IOnChatReceiveListener event below. EventHelper reads and updates it through the ref
		/// parameter on each add and remove.
		/// </summary>
		WeakReference weak_implementor___SetOnChatReceiveListener;
		/// <summary>
		/// Weak reference to the device-connection implementor shared by Connect, ConnectState and
		/// Disconnect.
		/// </summary>
		WeakReference weak_implementor___SetOnDeviceConnectListener;

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ReceiveGroupNoticeMessageEventArgs> ReceiveGroupNoticeMessage {
			add {
				// If no live implementor is held, EventHelper builds one with
				// __CreateIOnChatReceiveListenerImplementor, and the w lambda installs it on the
				// Java object through the OnChatReceiveListener setter. The handler is then added
				// to that implementor's group-notice delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnReceiveGroupNoticeMessageHandler += value
				);
			}
			remove {
				// Takes the handler off the implementor. When __IsEmpty reports that no callback
				// has handlers left, the x lambda sets OnChatReceiveListener to null so Java holds
				// no listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnReceiveGroupNoticeMessageHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ReceivedMessageEventArgs> ReceivedMessage {
			add {
				// Shares the implementor with ReceiveGroupNoticeMessage, so subscribing here after
				// that event reuses the installed listener rather than replacing it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnReceivedMessageHandler += value
				);
			}
			remove {
				// Removing this handler detaches the Java listener only when handlers on every
				// other shared chat callback are also gone.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnReceivedMessageHandler -= value
				);
			}
		}

		global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor ImplGetOfflineMessage {
			// Yields null both when no implementor was ever set and when the weak reference's
			// target has been collected.
			get { return weak_implementor_GetOfflineMessage == null ? null : (global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor) weak_implementor_GetOfflineMessage.Target; }
			// Each assignment wraps the value in a new WeakReference with resurrection tracking
			// on, replacing any earlier reference.
			set { weak_implementor_GetOfflineMessage = new WeakReference (value, true); }
		}

		public global::Com.Garteria.Ecsdk.ChatReceiveOnGetOfflineMessageHandler GetOfflineMessage {
			get {
				var impl = ImplGetOfflineMessage;
				// Reading returns null when no implementor is alive, otherwise the handler last
				// stored on it.
				return impl == null ? null : impl.OnGetOfflineMessageHandler;
			}
			set {
				var impl = ImplGetOfflineMessage;
				// The first set creates the implementor, bound to this object, and keeps it only
				// through weak_implementor_GetOfflineMessage. Later sets reuse it while it is
				// still alive.
				if (impl == null) {
					impl = new global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor (this);
					ImplGetOfflineMessage = impl;
				}
				// Assigning null clears the stored handler but leaves the implementor in place.
				impl.OnGetOfflineMessageHandler = value;
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.OfflineMessageCountEventArgs> OfflineMessageCount {
			add {
				// Adds a handler for the offline-message-count callback to the shared chat
				// implementor, installing the listener first if none is alive.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnOfflineMessageCountHandler += value
				);
			}
			remove {
				// Removes the count handler. The listener is unset only if this left the
				// implementor empty.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnOfflineMessageCountHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ReceiveDeskMessageEventArgs> ReceiveDeskMessage {
			add {
				// Same pattern for desk messages: the shared implementor is created and installed
				// on demand, then the handler joins its delegate.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnReceiveDeskMessageHandler += value
				);
			}
			remove {
				// Detaching the desk-message handler follows the shared __IsEmpty check before the
				// Java listener is cleared.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnReceiveDeskMessageHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ReceiveOfflineMessageEventArgs> ReceiveOfflineMessage {
			add {
				// Offline-message handlers go onto the same implementor, so Java's single listener
				// object fans out to each C# event.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnReceiveOfflineMessageHandler += value
				);
			}
			remove {
				// Removes the offline-message handler, then unsets the Java listener only when
				// nothing remains subscribed.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnReceiveOfflineMessageHandler -= value
				);
			}
		}

		public event global::System.EventHandler ReceiveOfflineMessageCompletion {
			add {
				// Uses the non-generic EventHandler because this callback delivers no event data
				// of its own.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnReceiveOfflineMessageCompletionHandler += value
				);
			}
			remove {
				// Removes the completion handler under the same empty-implementor rule.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnReceiveOfflineMessageCompletionHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ServicePersonVersionEventArgs> ServicePersonVersion {
			add {
				// Service-person-version handlers also attach to the shared chat implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnServicePersonVersionHandler += value
				);
			}
			remove {
				// Unsubscribes the service-person-version handler and clears the listener if it
				// was the last one.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnServicePersonVersionHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.SoftVersionEventArgs> SoftVersion {
			add {
				// Soft-version handlers are the last callback sharing the chat implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor> (
						ref weak_implementor___SetOnChatReceiveListener,
						__CreateIOnChatReceiveListenerImplementor,
						w => OnChatReceiveListener = w,
						h => h.OnSoftVersionHandler += value
				);
			}
			remove {
				// Removes the soft-version handler, detaching the Java listener when the
				// implementor reports it is empty.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.IOnChatReceiveListener, global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor>(
						ref weak_implementor___SetOnChatReceiveListener,
						global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor.__IsEmpty,
						x => OnChatReceiveListener = null,
						h => h.OnSoftVersionHandler -= value
				);
			}
		}

		global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor __CreateIOnChatReceiveListenerImplementor ()
		{
			// Factory handed to EventHelper. It runs only when no live chat implementor exists and
			// binds the new one to this object.
			return new global::Com.Garteria.Ecsdk.IOnChatReceiveListenerImplementor (this);
		}

		public event global::System.EventHandler Connect {
			add {
				// Device events repeat the chat pattern with IOnECDeviceConnectListenerImplementor
				// and the OnDeviceConnectListener setter. The first subscription to any of the
				// three installs the listener.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener, global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor> (
						ref weak_implementor___SetOnDeviceConnectListener,
						__CreateIOnECDeviceConnectListenerImplementor,
						w => OnDeviceConnectListener = w,
						h => h.OnConnectHandler += value
				);
			}
			remove {
				// When the device implementor has no handlers left, the x lambda sets
				// OnDeviceConnectListener to null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener, global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor>(
						ref weak_implementor___SetOnDeviceConnectListener,
						global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor.__IsEmpty,
						x => OnDeviceConnectListener = null,
						h => h.OnConnectHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ECDevice.ConnectStateEventArgs> ConnectState {
			add {
				// Connection-state handlers attach to the same device implementor as Connect.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener, global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor> (
						ref weak_implementor___SetOnDeviceConnectListener,
						__CreateIOnECDeviceConnectListenerImplementor,
						w => OnDeviceConnectListener = w,
						h => h.OnConnectStateHandler += value
				);
			}
			remove {
				// Removes the connection-state handler under the shared empty check.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener, global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor>(
						ref weak_implementor___SetOnDeviceConnectListener,
						global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor.__IsEmpty,
						x => OnDeviceConnectListener = null,
						h => h.OnConnectStateHandler -= value
				);
			}
		}

		public event global::System.EventHandler<global::Com.Garteria.Ecsdk.ECDevice.DisconnectEventArgs> Disconnect {
			add {
				// Disconnect handlers also go onto the shared device implementor.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener, global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor> (
						ref weak_implementor___SetOnDeviceConnectListener,
						__CreateIOnECDeviceConnectListenerImplementor,
						w => OnDeviceConnectListener = w,
						h => h.OnDisconnectHandler += value
				);
			}
			remove {
				// Removing the last device handler of any kind unsets the Java listener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener, global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor>(
						ref weak_implementor___SetOnDeviceConnectListener,
						global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor.__IsEmpty,
						x => OnDeviceConnectListener = null,
						h => h.OnDisconnectHandler -= value
				);
			}
		}

		global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor __CreateIOnECDeviceConnectListenerImplementor ()
		{
			// Factory used by EventHelper only when no live device implementor is held.
			return new global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListenerImplementor (this);
		}

		/// <summary>
		/// Connector delegate and method ID for getInitParams. The delegate lets Java call a
		/// managed override of InitParams.
		/// </summary>
		static Delegate cb_getInitParams;
		static IntPtr id_getInitParams;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on InitParams, so the runtime finds it by that name when
		/// registering a managed subclass. It builds the marshalling delegate only once.
		/// </summary>
		static Delegate GetGetInitParamsHandler ()
		{
			if (cb_getInitParams == null)
				cb_getInitParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInitParams);
			return cb_getInitParams;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides getInitParams. It finds the managed
		/// peer without taking Java's reference, reads InitParams, and returns the dictionary as a
		/// new local Java map handle.
		/// </summary>
		static IntPtr n_GetInitParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.InitParams);
		}
#pragma warning restore 0169

		public virtual global::System.Collections.Generic.IDictionary<string, string> InitParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='getInitParams' and count(parameter)=0]"
			[Register ("getInitParams", "()Ljava/util/HashMap;", "GetGetInitParamsHandler")]
			get {
				// The cached ID is resolved against ECInitParams. The subclass branch below looks
				// the ID up again on ThresholdClass at every call instead of caching it.
				if (id_getInitParams == IntPtr.Zero)
					id_getInitParams = JNIEnv.GetMethodID (class_ref, "getInitParams", "()Ljava/util/HashMap;");
				try {
					// Equal types mean a plain ECInitParams, so a virtual call is right. For a
					// managed subclass the call goes non-virtually to the Java implementation,
					// because a virtual call would reach the subclass's Java override, which calls
					// back into managed code and could recurse endlessly.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getInitParams), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInitParams", "()Ljava/util/HashMap;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getOnChatReceiveListener;
		static Delegate cb_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_;
		static IntPtr id_getOnChatReceiveListener;
		static IntPtr id_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getter's connector delegate on first request and reuses it afterwards.
		/// </summary>
		static Delegate GetGetOnChatReceiveListenerHandler ()
		{
			if (cb_getOnChatReceiveListener == null)
				cb_getOnChatReceiveListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnChatReceiveListener);
			return cb_getOnChatReceiveListener;
		}

		static IntPtr n_GetOnChatReceiveListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the listener's Java object; a null listener
			// becomes a null handle.
			return JNIEnv.ToLocalJniHandle (__this.OnChatReceiveListener);
		}

		/// <summary>
		/// Connector for the setter, cached in its own static field.
		/// </summary>
		static Delegate GetSetOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_Handler ()
		{
			if (cb_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_ == null)
				cb_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_);
			return cb_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_;
		}

		static void n_SetOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener argument is wrapped without taking its reference, since the Java caller
			// still owns it. Running the managed setter lets a subclass override observe the
			// value.
			global::Com.Garteria.Ecsdk.IOnChatReceiveListener p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IOnChatReceiveListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChatReceiveListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backs the events above: their add and remove paths assign this property, which sets the
		/// listener on the Java object.
		/// </summary>
		public virtual unsafe global::Com.Garteria.Ecsdk.IOnChatReceiveListener OnChatReceiveListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='getOnChatReceiveListener' and count(parameter)=0]"
			[Register ("getOnChatReceiveListener", "()Lcom/garteria/ecsdk/OnChatReceiveListener;", "GetGetOnChatReceiveListenerHandler")]
			get {
				if (id_getOnChatReceiveListener == IntPtr.Zero)
					id_getOnChatReceiveListener = JNIEnv.GetMethodID (class_ref, "getOnChatReceiveListener", "()Lcom/garteria/ecsdk/OnChatReceiveListener;");
				try {
					// Returns the wrapper for whatever listener the Java object holds, which after
					// an event subscription is the shared chat implementor.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IOnChatReceiveListener> (JNIEnv.CallObjectMethod  (Handle, id_getOnChatReceiveListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.IOnChatReceiveListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOnChatReceiveListener", "()Lcom/garteria/ecsdk/OnChatReceiveListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setOnChatReceiveListener' and count(parameter)=1 and parameter[1][@type='com.garteria.ecsdk.OnChatReceiveListener']]"
			[Register ("setOnChatReceiveListener", "(Lcom/garteria/ecsdk/OnChatReceiveListener;)V", "GetSetOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_Handler")]
			set {
				if (id_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_ == IntPtr.Zero)
					id_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_ = JNIEnv.GetMethodID (class_ref, "setOnChatReceiveListener", "(Lcom/garteria/ecsdk/OnChatReceiveListener;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The listener is passed by its Java handle. A null value is how the events'
					// remove path detaches the listener.
					__args [0] = new JValue (value);
					// Same threshold rule as InitParams, applied to a void setter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOnChatReceiveListener_Lcom_garteria_ecsdk_OnChatReceiveListener_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnChatReceiveListener", "(Lcom/garteria/ecsdk/OnChatReceiveListener;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegates and method IDs for the getter and setter pair behind
		/// OnDeviceConnectListener.
		/// </summary>
		static Delegate cb_getOnDeviceConnectListener;
		static Delegate cb_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_;
		static IntPtr id_getOnDeviceConnectListener;
		static IntPtr id_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_;
#pragma warning disable 0169
		static Delegate GetGetOnDeviceConnectListenerHandler ()
		{
			if (cb_getOnDeviceConnectListener == null)
				cb_getOnDeviceConnectListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOnDeviceConnectListener);
			return cb_getOnDeviceConnectListener;
		}

		static IntPtr n_GetOnDeviceConnectListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the device listener for Java.
			return JNIEnv.ToLocalJniHandle (__this.OnDeviceConnectListener);
		}

		static Delegate GetSetOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_Handler ()
		{
			if (cb_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_ == null)
				cb_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_);
			return cb_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_;
		}

		static void n_SetOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming listener without owning it, then goes through the managed setter.
			global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDeviceConnectListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// The device events install and clear their shared implementor through this property.
		/// </summary>
		public virtual unsafe global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener OnDeviceConnectListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='getOnDeviceConnectListener' and count(parameter)=0]"
			[Register ("getOnDeviceConnectListener", "()Lcom/garteria/ecsdk/ECDevice$OnECDeviceConnectListener;", "GetGetOnDeviceConnectListenerHandler")]
			get {
				if (id_getOnDeviceConnectListener == IntPtr.Zero)
					id_getOnDeviceConnectListener = JNIEnv.GetMethodID (class_ref, "getOnDeviceConnectListener", "()Lcom/garteria/ecsdk/ECDevice$OnECDeviceConnectListener;");
				try {
					// Plain instances call getOnDeviceConnectListener virtually, and subclasses
					// call the Java base implementation directly.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener> (JNIEnv.CallObjectMethod  (Handle, id_getOnDeviceConnectListener), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECDevice.IOnECDeviceConnectListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOnDeviceConnectListener", "()Lcom/garteria/ecsdk/ECDevice$OnECDeviceConnectListener;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setOnDeviceConnectListener' and count(parameter)=1 and parameter[1][@type='com.garteria.ecsdk.ECDevice.OnECDeviceConnectListener']]"
			[Register ("setOnDeviceConnectListener", "(Lcom/garteria/ecsdk/ECDevice$OnECDeviceConnectListener;)V", "GetSetOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_Handler")]
			set {
				if (id_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_ == IntPtr.Zero)
					id_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_ = JNIEnv.GetMethodID (class_ref, "setOnDeviceConnectListener", "(Lcom/garteria/ecsdk/ECDevice$OnECDeviceConnectListener;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					// The device listener travels as a single object argument.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setOnDeviceConnectListener_Lcom_garteria_ecsdk_ECDevice_OnECDeviceConnectListener_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDeviceConnectListener", "(Lcom/garteria/ecsdk/ECDevice$OnECDeviceConnectListener;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate and method ID for getPwd.
		/// </summary>
		static Delegate cb_getPwd;
		static IntPtr id_getPwd;
#pragma warning disable 0169
		static Delegate GetGetPwdHandler ()
		{
			if (cb_getPwd == null)
				cb_getPwd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPwd);
			return cb_getPwd;
		}

		static IntPtr n_GetPwd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the managed Pwd value, for Java to consume.
			return JNIEnv.NewString (__this.Pwd);
		}
#pragma warning restore 0169

		/// <summary>
		/// Pwd has only a getter. Writes go through SetPwd, whose return value allows chaining.
		/// </summary>
		public virtual string Pwd {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='getPwd' and count(parameter)=0]"
			[Register ("getPwd", "()Ljava/lang/String;", "GetGetPwdHandler")]
			get {
				if (id_getPwd == IntPtr.Zero)
					id_getPwd = JNIEnv.GetMethodID (class_ref, "getPwd", "()Ljava/lang/String;");
				try {
					// The Java string result is turned into a managed string, and TransferLocalRef
					// frees its local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPwd), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPwd", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// getUserId and describeContents keep their connectors and IDs in this shared block.
		/// </summary>
		static Delegate cb_getUserId;
		static IntPtr id_getUserId;
		static Delegate cb_describeContents;
		static IntPtr id_describeContents;
#pragma warning disable 0169
		static Delegate GetGetUserIdHandler ()
		{
			if (cb_getUserId == null)
				cb_getUserId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserId);
			return cb_getUserId;
		}

		static IntPtr n_GetUserId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed UserId into a new Java string for the caller.
			return JNIEnv.NewString (__this.UserId);
		}

		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescribeContents);
			return cb_describeContents;
		}

		/// <summary>
		/// Lets Java reach a managed override of DescribeContents; the int passes through
		/// unchanged.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here; the value is written through SetUserid.
		/// </summary>
		public virtual string UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "GetGetUserIdHandler")]
			get {
				if (id_getUserId == IntPtr.Zero)
					id_getUserId = JNIEnv.GetMethodID (class_ref, "getUserId", "()Ljava/lang/String;");
				try {
					// Same two-branch dispatch as Pwd, returning the Java string as a managed
					// string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUserId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector and method ID for reset.
		/// </summary>
		static Delegate cb_reset;
		static IntPtr id_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's reset call to the managed Reset so a subclass override runs.
			__this.Reset ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector and method ID for setAppKey.
		/// </summary>
		static Delegate cb_setAppKey_Ljava_lang_String_;
		static IntPtr id_setAppKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetAppKey_Ljava_lang_String_Handler ()
		{
			if (cb_setAppKey_Ljava_lang_String_ == null)
				cb_setAppKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAppKey_Ljava_lang_String_);
			return cb_setAppKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for setAppKey. It reads the string argument without freeing Java's
		/// reference, runs the managed SetAppKey, and sends its result back as a new local handle.
		/// </summary>
		static IntPtr n_SetAppKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAppKey (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setAppKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setAppKey", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;", "GetSetAppKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Garteria.Ecsdk.ECInitParams SetAppKey (string p0)
		{
			// Calls Java setAppKey and wraps the object it returns, so callers can chain the next
			// setter on the result.
			if (id_setAppKey_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppKey_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppKey", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;");
			// The Java copy of p0 belongs to this method and is released in the finally block
			// after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Garteria.Ecsdk.ECInitParams __ret;
				// The subclass branch uses a non-virtual call so a managed SetAppKey override
				// calling base does not loop back through Java.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallObjectMethod  (Handle, id_setAppKey_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppKey", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector and method ID for setAuthType.
		/// </summary>
		static Delegate cb_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_;
		static IntPtr id_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_;
#pragma warning disable 0169
		static Delegate GetSetAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_Handler ()
		{
			if (cb_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_ == null)
				cb_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_);
			return cb_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_;
		}

		static IntPtr n_SetAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum argument arrives as a reference and is wrapped as LoginAuthType without
			// taking ownership.
			global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetAuthType (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setAuthType' and count(parameter)=1 and parameter[1][@type='com.garteria.ecsdk.ECInitParams.LoginAuthType']]"
		[Register ("setAuthType", "(Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;)Lcom/garteria/ecsdk/ECInitParams;", "GetSetAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_Handler")]
		public virtual unsafe global::Com.Garteria.Ecsdk.ECInitParams SetAuthType (global::Com.Garteria.Ecsdk.ECInitParams.LoginAuthType p0)
		{
			// Java setAuthType receives a LoginAuthType constant and returns an ECInitParams for
			// chaining.
			if (id_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_ == IntPtr.Zero)
				id_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_ = JNIEnv.GetMethodID (class_ref, "setAuthType", "(Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;)Lcom/garteria/ecsdk/ECInitParams;");
			try {
				JValue* __args = stackalloc JValue [1];
				// The enum wrapper is passed by its Java handle. No string is created, so the
				// finally block has nothing to release.
				__args [0] = new JValue (p0);
				global::Com.Garteria.Ecsdk.ECInitParams __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallObjectMethod  (Handle, id_setAuthType_Lcom_garteria_ecsdk_ECInitParams_LoginAuthType_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAuthType", "(Lcom/garteria/ecsdk/ECInitParams$LoginAuthType;)Lcom/garteria/ecsdk/ECInitParams;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Connector and method ID for setMode.
		/// </summary>
		static Delegate cb_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_;
		static IntPtr id_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_;
#pragma warning disable 0169
		static Delegate GetSetMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_Handler ()
		{
			if (cb_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_ == null)
				cb_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_);
			return cb_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_;
		}

		static IntPtr n_SetMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming LoginMode reference without owning it, then runs the managed
			// SetMode.
			global::Com.Garteria.Ecsdk.ECInitParams.LoginMode p0 = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams.LoginMode> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetMode (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setMode' and count(parameter)=1 and parameter[1][@type='com.garteria.ecsdk.ECInitParams.LoginMode']]"
		[Register ("setMode", "(Lcom/garteria/ecsdk/ECInitParams$LoginMode;)Lcom/garteria/ecsdk/ECInitParams;", "GetSetMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_Handler")]
		public virtual unsafe global::Com.Garteria.Ecsdk.ECInitParams SetMode (global::Com.Garteria.Ecsdk.ECInitParams.LoginMode p0)
		{
			// Java setMode takes a LoginMode constant, such as Auto or ForceLogin, and returns an
			// ECInitParams.
			if (id_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_ == IntPtr.Zero)
				id_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_ = JNIEnv.GetMethodID (class_ref, "setMode", "(Lcom/garteria/ecsdk/ECInitParams$LoginMode;)Lcom/garteria/ecsdk/ECInitParams;");
			try {
				JValue* __args = stackalloc JValue [1];
				// Only the mode's Java handle is passed; the result is wrapped under
				// TransferLocalRef.
				__args [0] = new JValue (p0);
				global::Com.Garteria.Ecsdk.ECInitParams __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallObjectMethod  (Handle, id_setMode_Lcom_garteria_ecsdk_ECInitParams_LoginMode_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMode", "(Lcom/garteria/ecsdk/ECInitParams$LoginMode;)Lcom/garteria/ecsdk/ECInitParams;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Connector and method ID for setPwd.
		/// </summary>
		static Delegate cb_setPwd_Ljava_lang_String_;
		static IntPtr id_setPwd_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPwd_Ljava_lang_String_Handler ()
		{
			if (cb_setPwd_Ljava_lang_String_ == null)
				cb_setPwd_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPwd_Ljava_lang_String_);
			return cb_setPwd_Ljava_lang_String_;
		}

		static IntPtr n_SetPwd_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The password string from Java is read without freeing its reference before the
			// managed setter runs.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPwd (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setPwd' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPwd", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;", "GetSetPwd_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Garteria.Ecsdk.ECInitParams SetPwd (string p0)
		{
			// Passes p0 to Java setPwd and returns the wrapped result for chaining; it follows the
			// same steps as SetAppKey.
			if (id_setPwd_Ljava_lang_String_ == IntPtr.Zero)
				id_setPwd_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPwd", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;");
			// The new Java string for p0 is released in finally, whichever branch runs.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Garteria.Ecsdk.ECInitParams __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallObjectMethod  (Handle, id_setPwd_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPwd", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector and method ID for setToken.
		/// </summary>
		static Delegate cb_setToken_Ljava_lang_String_;
		static IntPtr id_setToken_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetToken_Ljava_lang_String_Handler ()
		{
			if (cb_setToken_Ljava_lang_String_ == null)
				cb_setToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetToken_Ljava_lang_String_);
			return cb_setToken_Ljava_lang_String_;
		}

		static IntPtr n_SetToken_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Returns the managed SetToken result to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetToken (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setToken' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setToken", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;", "GetSetToken_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Garteria.Ecsdk.ECInitParams SetToken (string p0)
		{
			// Forwards p0 to Java setToken and wraps the returned object.
			if (id_setToken_Ljava_lang_String_ == IntPtr.Zero)
				id_setToken_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setToken", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;");
			// Creates the Java string argument that the finally block below deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Garteria.Ecsdk.ECInitParams __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallObjectMethod  (Handle, id_setToken_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setToken", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Connector and method ID for setUserid.
		/// </summary>
		static Delegate cb_setUserid_Ljava_lang_String_;
		static IntPtr id_setUserid_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetUserid_Ljava_lang_String_Handler ()
		{
			if (cb_setUserid_Ljava_lang_String_ == null)
				cb_setUserid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetUserid_Ljava_lang_String_);
			return cb_setUserid_Ljava_lang_String_;
		}

		static IntPtr n_SetUserid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed SetUserid, so a subclass override sees calls made from Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetUserid (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='setUserid' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setUserid", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;", "GetSetUserid_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Garteria.Ecsdk.ECInitParams SetUserid (string p0)
		{
			// Passes p0 to Java setUserid, with the usual threshold split, and returns the wrapped
			// result.
			if (id_setUserid_Ljava_lang_String_ == IntPtr.Zero)
				id_setUserid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setUserid", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;");
			// Java string created for p0, released after the call in the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::Com.Garteria.Ecsdk.ECInitParams __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallObjectMethod  (Handle, id_setUserid_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUserid", "(Ljava/lang/String;)Lcom/garteria/ecsdk/ECInitParams;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='KEY_APPKEY']"
		[Register ("KEY_APPKEY")]
		public const string KeyAppkey = (string) "ccp_key_appkey";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='KEY_AUTH_TYPE']"
		[Register ("KEY_AUTH_TYPE")]
		public const string KeyAuthType = (string) "ccp_key_authType";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='KEY_MODE']"
		[Register ("KEY_MODE")]
		public const string KeyMode = (string) "ccp_key_mode";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='KEY_PWD']"
		[Register ("KEY_PWD")]
		public const string KeyPwd = (string) "ccp_key_pwd";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='KEY_TOKEN']"
		[Register ("KEY_TOKEN")]
		public const string KeyToken = (string) "ccp_key_token";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/field[@name='KEY_USERID']"
		[Register ("KEY_USERID")]
		public const string KeyUserid = (string) "ccp_key_userid";

		/// <summary>
		/// Resolved handle for the ECInitParams Java class. Every member above resolves IDs against
		/// it through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/garteria/ecsdk/ECInitParams", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the threshold checks: non-virtual calls from a subclass target this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every virtual member to tell a plain instance from a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ECInitParams); }
		}

		/// <summary>
		/// Used by the runtime to wrap an ECInitParams that already exists in Java; transfer says
		/// whether ownership of javaReference passes to this wrapper.
		/// </summary>
		protected ECInitParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved on the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/constructor[@name='ECInitParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ECInitParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle may already be set when Java created the object and is activating its
			// managed peer. In that case no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type, found from GetType(), so overridden methods route back to managed
				// code. The ()V signature picks its no-argument constructor.
				if (GetType () != typeof (ECInitParams)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// The reference is recorded through SetHandle before FinishCreateInstance runs
					// the Java constructor, so this managed object is already tied to it when the
					// constructor body executes.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// A plain ECInitParams is created from class_ref and the cached <init> ID. The
				// handle is stored first, and then construction is finished.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='describeContents' and count(parameter)=0]"
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual int DescribeContents ()
		{
			// Method ID for describeContents, the Parcelable method that reports a bit mask of
			// special contents.
			if (id_describeContents == IntPtr.Zero)
				id_describeContents = JNIEnv.GetMethodID (class_ref, "describeContents", "()I");
			try {
				// Plain instances dispatch virtually, and subclasses call the Java base
				// implementation to avoid recursion through their own override.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_describeContents);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "describeContents", "()I"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='reset' and count(parameter)=0]"
		[Register ("reset", "()V", "GetResetHandler")]
		public virtual void Reset ()
		{
			// Method ID for reset, cached on first call.
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetMethodID (class_ref, "reset", "()V");
			try {

				// Has no arguments or result. Only the dispatch choice differs between the two
				// branches.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_reset);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Connector and method ID for validate.
		/// </summary>
		static Delegate cb_validate;
		static IntPtr id_validate;
#pragma warning disable 0169
		static Delegate GetValidateHandler ()
		{
			if (cb_validate == null)
				cb_validate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Validate);
			return cb_validate;
		}

		static bool n_Validate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed Validate result to Java, so a subclass can change what counts as
			// valid.
			return __this.Validate ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='validate' and count(parameter)=0]"
		[Register ("validate", "()Z", "GetValidateHandler")]
		public virtual bool Validate ()
		{
			// Java validate returns a boolean, per its ()Z signature, that reports whether the
			// current settings pass its checks.
			if (id_validate == IntPtr.Zero)
				id_validate = JNIEnv.GetMethodID (class_ref, "validate", "()Z");
			try {
				// CallBooleanMethod converts the JNI boolean to a managed bool for both branches.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_validate);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "validate", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Connector and method ID for writeToParcel.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		static IntPtr id_writeToParcel_Landroid_os_Parcel_I;
#pragma warning disable 0169
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_WriteToParcel_Landroid_os_Parcel_I);
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1)
		{
			global::Com.Garteria.Ecsdk.ECInitParams __this = global::Java.Lang.Object.GetObject<global::Com.Garteria.Ecsdk.ECInitParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Parcel is wrapped without taking its reference, since the Java caller still owns
			// it.
			global::Android.OS.Parcel p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The int flags from Java are cast to ParcelableWriteFlags without any check, so
			// unknown bits pass through unchanged.
			global::Android.OS.ParcelableWriteFlags p1 = (global::Android.OS.ParcelableWriteFlags) native_p1;
			__this.WriteToParcel (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.garteria.ecsdk']/class[@name='ECInitParams']/method[@name='writeToParcel' and count(parameter)=2 and parameter[1][@type='android.os.Parcel'] and parameter[2][@type='int']]"
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel p0, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags p1)
		{
			// Writes this object into the given Parcel through Java writeToParcel, the counterpart
			// of what CREATOR reads back.
			if (id_writeToParcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_writeToParcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "writeToParcel", "(Landroid/os/Parcel;I)V");
			try {
				// Two stack slots hold the arguments in signature order: the parcel first, then
				// the flags.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				// The cast turns the flags enum back into the plain int that the
				// (Landroid/os/Parcel;I)V signature expects.
				__args [1] = new JValue ((int) p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeToParcel_Landroid_os_Parcel_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeToParcel", "(Landroid/os/Parcel;I)V"), __args);
			} finally {
			}
		}

	}
}
