/*
 * Exposes a Java CdmaCell object to C# as a subclass of SCell. It adds the int properties
 * NetworkId, StationId and SystemId, which read and write the Java object's networkId, stationId
 * and systemId fields through JNI on every access. Each property keeps its JNI field ID in a
 * static, and class_ref keeps the class handle, so each lookup happens once per process rather
 * than once per instance. An instance either wraps an existing Java reference through the
 * protected constructor, or is made by the public constructor, which creates a new Java object and
 * binds it as Handle.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace Com.Baidu.Kirin.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='CdmaCell']"
	[global::Android.Runtime.Register ("com/baidu/kirin/objects/CdmaCell", DoNotGenerateAcw=true)]
	public partial class CdmaCell : global::Com.Baidu.Kirin.Objects.SCell {
		/// <summary>
		/// Zero until the first get or set looks up the Java field; "I" is the JNI signature for a
		/// Java int.
		/// </summary>
		static IntPtr networkId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='CdmaCell']/field[@name='networkId']"
		[Register ("networkId")]
		public int NetworkId {
			get {
				if (networkId_jfieldId == IntPtr.Zero)
					networkId_jfieldId = JNIEnv.GetFieldID (class_ref, "networkId", "I");
				// No value is kept on the C# side, so each read goes to the Java object and sees
				// changes made from Java at once.
				return JNIEnv.GetIntField (Handle, networkId_jfieldId);
			}
			set {
				if (networkId_jfieldId == IntPtr.Zero)
					networkId_jfieldId = JNIEnv.GetFieldID (class_ref, "networkId", "I");
				JNIEnv.SetField (Handle, networkId_jfieldId, value);
			}
		}

		static IntPtr stationId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='CdmaCell']/field[@name='stationId']"
		[Register ("stationId")]
		public int StationId {
			get {
				if (stationId_jfieldId == IntPtr.Zero)
					stationId_jfieldId = JNIEnv.GetFieldID (class_ref, "stationId", "I");
				return JNIEnv.GetIntField (Handle, stationId_jfieldId);
			}
			set {
				if (stationId_jfieldId == IntPtr.Zero)
					stationId_jfieldId = JNIEnv.GetFieldID (class_ref, "stationId", "I");
				JNIEnv.SetField (Handle, stationId_jfieldId, value);
			}
		}

		static IntPtr systemId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='CdmaCell']/field[@name='systemId']"
		[Register ("systemId")]
		public int SystemId {
			get {
				if (systemId_jfieldId == IntPtr.Zero)
					systemId_jfieldId = JNIEnv.GetFieldID (class_ref, "systemId", "I");
				return JNIEnv.GetIntField (Handle, systemId_jfieldId);
			}
			set {
				if (systemId_jfieldId == IntPtr.Zero)
					systemId_jfieldId = JNIEnv.GetFieldID (class_ref, "systemId", "I");
				JNIEnv.SetField (Handle, systemId_jfieldId, value);
			}
		}

		/// <summary>
		/// Hides SCell's members of the same names so the lookups in this class resolve the
		/// CdmaCell class rather than its superclass.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/objects/CdmaCell", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CdmaCell); }
		}

		protected CdmaCell (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='CdmaCell']/constructor[@name='CdmaCell' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CdmaCell ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own type, so that object is
				// created from GetType() and the constructor returns without using id_ctor.
				if (GetType () != typeof (CdmaCell)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

	}
}
