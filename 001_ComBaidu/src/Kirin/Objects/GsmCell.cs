/*
 * Exposes a Java GsmCell object to C# as a subclass of SCell, adding its int fields CID and LAC as
 * the properties Cid and Lac. Each property caches a static JNI field ID on first use, then reads
 * or writes the live Java field through Handle, so values are never stored on the C# side. The
 * public constructor creates the Java object, and the protected one wraps a reference that already
 * exists.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace Com.Baidu.Kirin.Objects {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='GsmCell']"
	[global::Android.Runtime.Register ("com/baidu/kirin/objects/GsmCell", DoNotGenerateAcw=true)]
	public partial class GsmCell : global::Com.Baidu.Kirin.Objects.SCell {
		/// <summary>
		/// Shared by every GsmCell instance; a field ID stays valid for the whole class, so one
		/// lookup serves all objects.
		/// </summary>
		static IntPtr CID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='GsmCell']/field[@name='CID']"
		[Register ("CID")]
		public int Cid {
			get {
				if (CID_jfieldId == IntPtr.Zero)
					CID_jfieldId = JNIEnv.GetFieldID (class_ref, "CID", "I");
				return JNIEnv.GetIntField (Handle, CID_jfieldId);
			}
			set {
				if (CID_jfieldId == IntPtr.Zero)
					CID_jfieldId = JNIEnv.GetFieldID (class_ref, "CID", "I");
				JNIEnv.SetField (Handle, CID_jfieldId, value);
			}
		}

		static IntPtr LAC_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='GsmCell']/field[@name='LAC']"
		[Register ("LAC")]
		public int Lac {
			get {
				if (LAC_jfieldId == IntPtr.Zero)
					LAC_jfieldId = JNIEnv.GetFieldID (class_ref, "LAC", "I");
				return JNIEnv.GetIntField (Handle, LAC_jfieldId);
			}
			set {
				if (LAC_jfieldId == IntPtr.Zero)
					LAC_jfieldId = JNIEnv.GetFieldID (class_ref, "LAC", "I");
				JNIEnv.SetField (Handle, LAC_jfieldId, value);
			}
		}

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/kirin/objects/GsmCell", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GsmCell); }
		}

		/// <summary>
		/// Used when a Java GsmCell already exists; the transfer flag decides whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected GsmCell (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.baidu.kirin.objects']/class[@name='GsmCell']/constructor[@name='GsmCell' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public GsmCell ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this object is being bound to a Java instance that
			// exists, and in that case no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (GsmCell)) {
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
