/*
 * Wraps a Java SCell object, the base class of CdmaCell and GsmCell, exposing its int fields MCC,
 * MNC and MCCMNC and its string field cellType as properties. Every get and set goes straight to
 * the Java object's field through JNI using Handle, and each field ID is looked up once and kept
 * in a static. These IDs are resolved against SCell's own class and still apply when Handle points
 * at a Java subclass object, which is how CdmaCell and GsmCell inherit the properties.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace Com.Baidu.Kirin.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='SCell']"
	[global::Android.Runtime.Register ("com/baidu/kirin/objects/SCell", DoNotGenerateAcw=true)]
	public partial class SCell : global::Java.Lang.Object {
		/// <summary>
		/// Resolved on SCell's class; a superclass's JNI field ID also applies to subclass objects,
		/// so one cached ID serves SCell, CdmaCell and GsmCell instances alike.
		/// </summary>
		static IntPtr MCC_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='SCell']/field[@name='MCC']"
		[Register ("MCC")]
		public int Mcc {
			get {
				if (MCC_jfieldId == IntPtr.Zero)
					MCC_jfieldId = JNIEnv.GetFieldID (class_ref, "MCC", "I");
				return JNIEnv.GetIntField (Handle, MCC_jfieldId);
			}
			set {
				if (MCC_jfieldId == IntPtr.Zero)
					MCC_jfieldId = JNIEnv.GetFieldID (class_ref, "MCC", "I");
				JNIEnv.SetField (Handle, MCC_jfieldId, value);
			}
		}

		/// <summary>
		/// Mccmnc is a separate Java field, not computed here from Mcc and Mnc, so writing Mcc or
		/// Mnc leaves it unchanged.
		/// </summary>
		static IntPtr MCCMNC_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='SCell']/field[@name='MCCMNC']"
		[Register ("MCCMNC")]
		public int Mccmnc {
			get {
				if (MCCMNC_jfieldId == IntPtr.Zero)
					MCCMNC_jfieldId = JNIEnv.GetFieldID (class_ref, "MCCMNC", "I");
				return JNIEnv.GetIntField (Handle, MCCMNC_jfieldId);
			}
			set {
				if (MCCMNC_jfieldId == IntPtr.Zero)
					MCCMNC_jfieldId = JNIEnv.GetFieldID (class_ref, "MCCMNC", "I");
				JNIEnv.SetField (Handle, MCCMNC_jfieldId, value);
			}
		}

		static IntPtr MNC_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='SCell']/field[@name='MNC']"
		[Register ("MNC")]
		public int Mnc {
			get {
				if (MNC_jfieldId == IntPtr.Zero)
					MNC_jfieldId = JNIEnv.GetFieldID (class_ref, "MNC", "I");
				return JNIEnv.GetIntField (Handle, MNC_jfieldId);
			}
			set {
				if (MNC_jfieldId == IntPtr.Zero)
					MNC_jfieldId = JNIEnv.GetFieldID (class_ref, "MNC", "I");
				JNIEnv.SetField (Handle, MNC_jfieldId, value);
			}
		}

		static IntPtr cellType_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='SCell']/field[@name='cellType']"
		[Register ("cellType")]
		public string CellType {
			get {
				if (cellType_jfieldId == IntPtr.Zero)
					cellType_jfieldId = JNIEnv.GetFieldID (class_ref, "cellType", "Ljava/lang/String;");
				// cellType holds a Java string, so the getter copies it into a C# string, and
				// GetString releases the local reference it was given.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, cellType_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (cellType_jfieldId == IntPtr.Zero)
					cellType_jfieldId = JNIEnv.GetFieldID (class_ref, "cellType", "Ljava/lang/String;");
				// The setter makes a Java string from value, stores it in the field, then deletes
				// the temporary local reference; the field keeps its own reference to the string.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, cellType_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Not marked new here; CdmaCell and GsmCell hide it with their own class handles.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/objects/SCell", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SCell); }
		}

		protected SCell (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='SCell']/constructor[@name='SCell' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public SCell ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass that chains to this constructor gets a Java object of its own
				// type instead of a plain SCell. CdmaCell and GsmCell chain to the protected
				// constructor instead and create their own Java object.
				if (GetType () != typeof (SCell)) {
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
