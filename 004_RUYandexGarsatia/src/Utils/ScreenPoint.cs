using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='ScreenPoint']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/utils/ScreenPoint", DoNotGenerateAcw=true)]
	public sealed class ScreenPoint : global::Java.Lang.Object {

		/// <summary>
		/// Screen coordinates given to the managed constructor, kept on the managed side as well,
		/// so GetX and GetY answer them without a call into Java. A point that wraps a Java object
		/// made elsewhere has none and reads Java.
		/// </summary>
		bool has_values;
		float x;
		float y;

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/utils/ScreenPoint", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScreenPoint); }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java point it already holds, for example one
		/// returned by OverlayItem.ScreenPoint.
		/// </summary>
		internal ScreenPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_FF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='ScreenPoint']/constructor[@name='ScreenPoint' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register (".ctor", "(FF)V", "")]
		public unsafe ScreenPoint (float p0, float p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Kept before the handle check, so the values are there whichever way the peer was
			// made.
			x = p0;
			y = p1;
			has_values = true;

			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (id_ctor_FF == IntPtr.Zero)
					id_ctor_FF = JNIEnv.GetMethodID (class_ref, "<init>", "(FF)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_FF, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FF, __args);
			} finally {
			}
		}

		static IntPtr id_getX;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='ScreenPoint']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()F", "")]
		public float GetX ()
		{
			if (has_values)
				return x;
			if (id_getX == IntPtr.Zero)
				id_getX = JNIEnv.GetMethodID (class_ref, "getX", "()F");
			return JNIEnv.CallFloatMethod (Handle, id_getX);
		}

		static IntPtr id_getY;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.utils']/class[@name='ScreenPoint']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()F", "")]
		public float GetY ()
		{
			if (has_values)
				return y;
			if (id_getY == IntPtr.Zero)
				id_getY = JNIEnv.GetMethodID (class_ref, "getY", "()F");
			return JNIEnv.CallFloatMethod (Handle, id_getY);
		}
	}
}
