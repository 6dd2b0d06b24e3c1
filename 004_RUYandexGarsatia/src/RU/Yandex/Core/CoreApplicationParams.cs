using System;
using Android.Runtime;

namespace RU.Yandex.Core {
	/// <summary>
	/// Parameters the map kit's core asks its application for. A map application supplies them
	/// through a subclass, as MapsCoreApplicationParams does.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.core']/class[@name='CoreApplicationParams']"
	[global::Android.Runtime.Register ("ru/yandex/core/CoreApplicationParams", DoNotGenerateAcw=true)]
	public abstract class CoreApplicationParams : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/core/CoreApplicationParams", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CoreApplicationParams); }
		}

		protected CoreApplicationParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract string AppAuthAuthority {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.core']/class[@name='CoreApplicationParams']/method[@name='getAppAuthAuthority' and count(parameter)=0]"
			[Register ("getAppAuthAuthority", "()Ljava/lang/String;", "GetGetAppAuthAuthorityHandler")] get;
		}

		public abstract string AppBetaName {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.core']/class[@name='CoreApplicationParams']/method[@name='getAppBetaName' and count(parameter)=0]"
			[Register ("getAppBetaName", "()Ljava/lang/String;", "GetGetAppBetaNameHandler")] get;
		}

		public abstract string AppDeviceIdAuthority {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.core']/class[@name='CoreApplicationParams']/method[@name='getAppDeviceIdAuthority' and count(parameter)=0]"
			[Register ("getAppDeviceIdAuthority", "()Ljava/lang/String;", "GetGetAppDeviceIdAuthorityHandler")] get;
		}

		public abstract string NativeLibraryName {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.core']/class[@name='CoreApplicationParams']/method[@name='getNativeLibraryName' and count(parameter)=0]"
			[Register ("getNativeLibraryName", "()Ljava/lang/String;", "GetGetNativeLibraryNameHandler")] get;
		}
	}
}
