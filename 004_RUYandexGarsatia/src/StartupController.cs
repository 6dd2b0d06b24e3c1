/*
 * Exposes a Java controller class and its inner parser class to managed code through JNI. Each
 * managed method looks up and caches the Java method ID on first use, packs its arguments into a
 * stack-allocated JValue array and calls into Java. Each matching static n_ method carries calls
 * the other way, from Java into the managed virtual method, so a managed subclass can override
 * Pause, Resume, OnStartupReady and SetStartupParser. The class reference, method IDs and callback
 * delegates are static fields shared by all instances. An instance needs its Java peer handle, set
 * by a constructor, before any method is called.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace RU.Yandex.Garsatia {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/StartupController", DoNotGenerateAcw=true)]
	public class StartupController : global::Java.Lang.Object {

		/// <summary>
		/// Cached class reference. FindClass fills it on the first read of class_ref and later
		/// reads reuse it, so every method ID below is looked up against the same class.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/StartupController", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java and managed types this wrapper binds.
		/// Each method compares GetType() with ThresholdType to choose between virtual and
		/// non-virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StartupController); }
		}

		/// <summary>
		/// Wraps an existing Java instance. The runtime uses it when a handle coming from Java must
		/// become a StartupController, and transfer says whether the wrapper takes over that
		/// reference.
		/// </summary>
		protected StartupController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor ID, resolved on the first direct construction and reused afterward.
		/// </summary>
		static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']/constructor[@name='StartupController' and count(parameter)=1 and parameter[1][@type='MapController']]"
		[global::Android.Runtime.Register (".ctor", "(Lru/yandex/garsatia/MapController;)V", "")]
		public unsafe StartupController (global::RU.Yandex.Garsatia.MapController p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, for example when Java created
			// the object and the managed side is only being attached. In that case no second Java
			// instance may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new global::Android.Runtime.JValue (p0);
				// A managed subclass has its own Java type, so the instance is created from the
				// subclass's type and this signature. Using class_ref here would create a plain
				// Java StartupController that never calls the subclass's overrides.
				if (GetType () != typeof (StartupController)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapController;)V", __args),
							global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					// Creation is split so that SetHandle registers the peer before the Java
					// constructor runs. Any Java callback raised during construction can then
					// already find the managed object.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapController;)V", __args);
					return;
				}

				// A zero ID means it has not been resolved yet. Once it is set, it stays valid for
				// the class.
				if (id_ctor_Lru_yandex_garsatia_MapController_ == IntPtr.Zero)
					id_ctor_Lru_yandex_garsatia_MapController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapController;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args),
						global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID for the stream overload, used only on the virtual-call path.
		/// </summary>
		static IntPtr id_onStartupReady_Ljava_io_InputStream_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']/method[@name='onStartupReady' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register ("onStartupReady", "(Ljava/io/InputStream;)V", "GetOnStartupReady_Ljava_io_InputStream_Handler")]
		public virtual unsafe void OnStartupReady (global::System.IO.Stream p0)
		{
			if (id_onStartupReady_Ljava_io_InputStream_ == IntPtr.Zero)
				id_onStartupReady_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "onStartupReady", "(Ljava/io/InputStream;)V");

			// Wraps the .NET stream as a Java InputStream local reference. The finally block
			// deletes it whether the Java call returns or throws, so repeated calls do not pile up
			// local references.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// When the object is exactly StartupController, a virtual call is enough. For a
				// managed subclass, the call is made non-virtually against ThresholdClass so that
				// Java runs its own implementation. A virtual call would reach the subclass
				// override again, and an override that calls base would then loop. The method ID
				// on this branch is looked up on every call instead of being cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_onStartupReady_Ljava_io_InputStream_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStartupReady", "(Ljava/io/InputStream;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// Delegate cache for the Java-to-managed callback. It is created once by the handler
		/// method below and shared by every registration.
		/// </summary>
		static Delegate cb_onStartupReady_Ljava_io_InputStream_;
		#pragma warning disable 0169

		/// <summary>
		/// Named in the Register attribute above. The runtime calls it when it binds the Java
		/// native method for a subclass, and JNINativeWrapper.CreateDelegate wraps n_OnStartupReady
		/// so that managed exceptions are handed to Java instead of crossing JNI unhandled.
		/// </summary>
		static Delegate GetOnStartupReady_Ljava_io_InputStream_Handler ()
		{
			if (cb_onStartupReady_Ljava_io_InputStream_ == null)
				cb_onStartupReady_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStartupReady_Ljava_io_InputStream_);
			return cb_onStartupReady_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this, wraps the InputStream
		/// as a .NET Stream and calls the virtual method, which runs a subclass override if there
		/// is one. DoNotTransfer leaves both local references owned by the JNI caller.
		/// </summary>
		static void n_OnStartupReady_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.StartupController __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.StartupController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStartupReady (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for the ByteBuffer overload.
		/// </summary>
		static IntPtr id_onStartupReady_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']/method[@name='onStartupReady' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("onStartupReady", "(Ljava/nio/ByteBuffer;)V", "GetOnStartupReady_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void OnStartupReady (global::Java.Nio.ByteBuffer p0)
		{
			if (id_onStartupReady_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_onStartupReady_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "onStartupReady", "(Ljava/nio/ByteBuffer;)V");

			// The buffer is already a Java object, so its own handle is passed. Unlike the stream
			// overload, no local reference is created or deleted here.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onStartupReady_Ljava_nio_ByteBuffer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onStartupReady", "(Ljava/nio/ByteBuffer;)V"), __args);
		}
		static Delegate cb_onStartupReady_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169

		static Delegate GetOnStartupReady_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_onStartupReady_Ljava_nio_ByteBuffer_ == null)
				cb_onStartupReady_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStartupReady_Ljava_nio_ByteBuffer_);
			return cb_onStartupReady_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Callback from Java. The buffer handle is wrapped as a ByteBuffer peer without taking
		/// ownership, then handed to the virtual overload.
		/// </summary>
		static void n_OnStartupReady_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.StartupController __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.StartupController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnStartupReady (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for the parameterless pause method.
		/// </summary>
		static IntPtr id_pause;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']/method[@name='pause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler")]
		public virtual void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");

			// Same dispatch rule as OnStartupReady: a virtual call for an exact StartupController,
			// a non-virtual call on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_pause);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pause", "()V"));
		}
		static Delegate cb_pause;
		#pragma warning disable 0169

		/// <summary>
		/// Builds the pause callback delegate once and caches it, like the other handlers.
		/// </summary>
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Java calls this for a subclass instance. It resolves the peer and invokes Pause, so the
		/// managed override runs.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.StartupController __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.StartupController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for the resume overload that takes a HashMap.
		/// </summary>
		static IntPtr id_resume_Ljava_util_HashMap_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']/method[@name='resume' and count(parameter)=1 and parameter[1][@type='java.util.HashMap']]"
		[global::Android.Runtime.Register ("resume", "(Ljava/util/HashMap;)V", "GetResume_Ljava_util_HashMap_Handler")]
		public virtual unsafe void Resume (global::System.Collections.IDictionary p0)
		{
			if (id_resume_Ljava_util_HashMap_ == IntPtr.Zero)
				id_resume_Ljava_util_HashMap_ = JNIEnv.GetMethodID (class_ref, "resume", "(Ljava/util/HashMap;)V");

			// Converts the dictionary to a Java map local reference for the call. The finally
			// block deletes that reference after the call, on success or exception.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_resume_Ljava_util_HashMap_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resume", "(Ljava/util/HashMap;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		static Delegate cb_resume_Ljava_util_HashMap_;
		#pragma warning disable 0169

		static Delegate GetResume_Ljava_util_HashMap_Handler ()
		{
			if (cb_resume_Ljava_util_HashMap_ == null)
				cb_resume_Ljava_util_HashMap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Resume_Ljava_util_HashMap_);
			return cb_resume_Ljava_util_HashMap_;
		}

		/// <summary>
		/// The Java map arrives as a local reference. It is wrapped as an IDictionary without
		/// taking ownership before Resume is called.
		/// </summary>
		static void n_Resume_Ljava_util_HashMap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.StartupController __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.StartupController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IDictionary p0 = global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Resume (p0);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID for setStartupParser.
		/// </summary>
		static IntPtr id_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController']/method[@name='setStartupParser' and count(parameter)=1 and parameter[1][@type='StartupController.StartupParser']]"
		[global::Android.Runtime.Register ("setStartupParser", "(Lru/yandex/garsatia/StartupController$StartupParser;)V", "GetSetStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_Handler")]
		public virtual unsafe void SetStartupParser (global::RU.Yandex.Garsatia.StartupController.StartupParser p0)
		{
			if (id_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_ == IntPtr.Zero)
				id_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_ = JNIEnv.GetMethodID (class_ref, "setStartupParser", "(Lru/yandex/garsatia/StartupController$StartupParser;)V");

			JValue* __args = stackalloc JValue [1];
			// The parser crosses to Java by its peer handle; no conversion or local reference is
			// needed.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartupParser", "(Lru/yandex/garsatia/StartupController$StartupParser;)V"), __args);
		}
		static Delegate cb_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_;
		#pragma warning disable 0169

		static Delegate GetSetStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_Handler ()
		{
			if (cb_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_ == null)
				cb_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_);
			return cb_setStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_;
		}

		/// <summary>
		/// Resolves both the controller peer and the parser peer from their handles, then calls the
		/// virtual setter so an override can intercept it.
		/// </summary>
		static void n_SetStartupParser_Lru_yandex_garsatia_StartupController_StartupParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::RU.Yandex.Garsatia.StartupController __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.StartupController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.StartupController.StartupParser p0 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.StartupController.StartupParser> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetStartupParser (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController.StartupParser']"
		[Register ("ru/yandex/garsatia/StartupController$StartupParser", DoNotGenerateAcw=true)]
		public class StartupParser : global::Java.Lang.Object {

			/// <summary>
			/// Class reference for the inner parser class, cached the same way as the outer one.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("ru/yandex/garsatia/StartupController$StartupParser", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Dispatch threshold types for the parser wrapper.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (StartupParser); }
			}

			/// <summary>
			/// Wraps an existing Java parser instance.
			/// </summary>
			protected StartupParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Constructor ID for the inner class.
			/// </summary>
			static IntPtr id_ctor_Lru_yandex_garsatia_StartupController_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='StartupController.StartupParser']/constructor[@name='StartupController.StartupParser' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "(Lru/yandex/garsatia/StartupController;)V", "")]
			public unsafe StartupParser (global::RU.Yandex.Garsatia.StartupController __self)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The Java constructor of this inner class takes the outer instance as its
					// single argument. That is why __self is the only JValue, even though the
					// metadata lists no parameters.
					global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
					__args [0] = new global::Android.Runtime.JValue (__self);
					// For a managed subclass, the constructor signature is built from the
					// subclass's declaring type. For example, a subclass nested in a type whose
					// JNI name is a/B gets the signature (La/B;)V.
					if (GetType () != typeof (StartupParser)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args),
								global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V", __args);
						return;
					}

					// Direct construction uses the fixed outer-class signature and the cached ID.
					if (id_ctor_Lru_yandex_garsatia_StartupController_ == IntPtr.Zero)
						id_ctor_Lru_yandex_garsatia_StartupController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/StartupController;)V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_StartupController_, __args),
							global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_StartupController_, __args);
				} finally {
				}
			}
		}
	}
}
