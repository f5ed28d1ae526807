/*
 * Lets managed code call the methods of a Java com/umeng/socialize/media/BaseMediaObject instance
 * through JNI, given an existing handle and its ownership transfer. Each member looks up its Java
 * method ID on first use, caches it in a static field, then calls that method on the wrapped
 * handle and turns the returned Java reference into a managed value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Umeng.Socialize.Media {
	[Register ("com/umeng/socialize/media/BaseMediaObject", DoNotGenerateAcw=true)]
	internal class BaseMediaObjectInvoker : BaseMediaObject {

		/// <summary>
		/// Method IDs start as IntPtr.Zero and are filled in lazily; being static, they are shared
		/// by every instance of this wrapper.
		/// </summary>
		static IntPtr id_isMultiMedia;
		static IntPtr id_getMediaType;
		static IntPtr id_toByte;
		static IntPtr id_toByte_Lcom_umeng_socialize_media_UMediaObject_FetchMediaDataListener_;
		static IntPtr id_toUrlExtraParams;

		public BaseMediaObjectInvoker (IntPtr handle, JniHandleOwnership transfer) 
			: base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (BaseMediaObjectInvoker); }
		}

		public override bool IsMultiMedia {
			[Register ("isMultiMedia", "()Z", "GetIsMultiMediaHandler")]
			get {
				// The ID is resolved against the BaseMediaObject class, while the call on the
				// instance handle still reaches the subclass override on the Java side.
				if (id_isMultiMedia == IntPtr.Zero)
					id_isMultiMedia = JNIEnv.GetMethodID (BaseMediaObject.class_ref, "isMultiMedia", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (base.Handle, id_isMultiMedia);
				} finally {
				}
			}
		}

		public override UMediaObjectMediaType MediaType {
			[Register ("getMediaType", "()Lcom/umeng/socialize/media/UMediaObject$MediaType;", "GetGetMediaTypeHandler")]
			get {
				if (id_getMediaType == IntPtr.Zero)
					id_getMediaType = JNIEnv.GetMethodID (BaseMediaObject.class_ref, "getMediaType", "()Lcom/umeng/socialize/media/UMediaObject$MediaType;");
				try {
					// TransferLocalRef hands the local reference returned by Java to the wrapper,
					// which then owns releasing it.
					return GetObject<UMediaObjectMediaType> (JNIEnv.CallObjectMethod (base.Handle, id_getMediaType), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("toByte", "()[B", "GetToByteHandler")]
		public override byte[] ToByte ()
		{
			if (id_toByte == IntPtr.Zero)
				id_toByte = JNIEnv.GetMethodID (BaseMediaObject.class_ref, "toByte", "()[B");
			try {
				// GetArray converts the Java byte[] into a managed array of the given element
				// type, which the cast then relies on.
				return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (base.Handle, id_toByte), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		[Register ("toByte", "(Lcom/umeng/socialize/media/UMediaObject$FetchMediaDataListener;)V", "GetToByte_Lcom_umeng_socialize_media_UMediaObject_FetchMediaDataListener_Handler")]
		public override unsafe void ToByte (global::Com.Umeng.Socialize.Media.IUMediaObjectFetchMediaDataListener p0)
		{
			if (id_toByte_Lcom_umeng_socialize_media_UMediaObject_FetchMediaDataListener_ == IntPtr.Zero)
				id_toByte_Lcom_umeng_socialize_media_UMediaObject_FetchMediaDataListener_ = JNIEnv.GetMethodID (BaseMediaObject.class_ref, "toByte", "(Lcom/umeng/socialize/media/UMediaObject$FetchMediaDataListener;)V");
			try {
				// One stack slot holds the listener argument, which is why the method is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Nothing is returned here; the Java side reports its result through the listener.
				JNIEnv.CallVoidMethod (base.Handle, id_toByte_Lcom_umeng_socialize_media_UMediaObject_FetchMediaDataListener_, __args);
			} finally {
			}
		}

		[Register ("toUrlExtraParams", "()Ljava/util/Map;", "GetToUrlExtraParamsHandler")]
		public override IDictionary<string, global::Java.Lang.Object> ToUrlExtraParams ()
		{
			if (id_toUrlExtraParams == IntPtr.Zero)
				id_toUrlExtraParams = JNIEnv.GetMethodID (BaseMediaObject.class_ref, "toUrlExtraParams", "()Ljava/util/Map;");
			try {
				// The Java Map is exposed as a dictionary keyed by string.
				return JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (JNIEnv.CallObjectMethod (base.Handle, id_toUrlExtraParams), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
