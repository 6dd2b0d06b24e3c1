/*
 * Lets managed code read and drive a Java map-model object through JNI: the constants mirror Java
 * static fields, the POW2, x and y properties read and write Java fields directly, and the other
 * properties and methods call Java methods on this object's Handle. Each field or method ID is
 * kept in its own static IntPtr that starts as IntPtr.Zero and is filled on first use, so the
 * first call pays for the lookup and later calls on any instance reuse it. Every lookup goes
 * through class_ref, so the Java class must be found before any member works. An instance is
 * either built by the public constructor, which creates a new Java object from a MapController, or
 * handed over by the runtime through the internal handle constructor. All map state lives in the
 * Java object; this wrapper stores only the handle and the shared IDs.
 */
using System;
using Android.Runtime;

namespace RU.Yandex.Garsatia {

	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/MapModel", DoNotGenerateAcw=true)]
	public sealed class MapModel : global::Java.Lang.Object, global::Java.Lang.IRunnable {

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='DEFAULT_COORD_X']"
		[Register ("DEFAULT_COORD_X")]
		public const int DefaultCoordX = (int) 1298148171;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='DEFAULT_COORD_Y']"
		[Register ("DEFAULT_COORD_Y")]
		public const int DefaultCoordY = (int) 673221848;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='DEFAULT_ZOOM']"
		[Register ("DEFAULT_ZOOM")]
		public const int DefaultZoom = (int) 12;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='DELAY_FAST']"
		[Register ("DELAY_FAST")]
		public const int DelayFast = (int) 400;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='DELAY_SLOW']"
		[Register ("DELAY_SLOW")]
		public const int DelaySlow = (int) 700;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='DELAY_VERY_FAST']"
		[Register ("DELAY_VERY_FAST")]
		public const int DelayVeryFast = (int) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='MAX_ZOOM']"
		[Register ("MAX_ZOOM")]
		public const int MaxZoom = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='MIN_ZOOM']"
		[Register ("MIN_ZOOM")]
		public const int MınZoom = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='POW2']"
		[Register ("POW2")]
		public global::System.Collections.Generic.IList<long> Pow2 {
			get {
				// IntPtr.Zero marks an ID that has not been looked up yet. The ID is static
				// because JNI field IDs belong to the class, not the object, so one lookup serves
				// every MapModel instance, and the getter and setter share it.
				if (id_POW2 == IntPtr.Zero)
					id_POW2 = JNIEnv.GetFieldID (class_ref, "POW2", "[J");
				// GetObjectField returns a local reference to the Java long[]; TransferLocalRef
				// gives that reference to the returned list wrapper, so this getter must not
				// delete it as well.
				return global::Android.Runtime.JavaArray<long>.FromJniHandle (JNIEnv.GetObjectField (Handle, id_POW2), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_POW2 == IntPtr.Zero)
					id_POW2 = JNIEnv.GetFieldID (class_ref, "POW2", "[J");
				// Builds a new Java long[] from the managed list and returns a local reference to
				// it; the array has to exist on the Java side before SetField can store it in the
				// object.
				IntPtr native_value = global::Android.Runtime.JavaArray<long>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_POW2, native_value);
				} finally {
					// Deleting the local reference in finally frees it even if SetField throws, so
					// repeated sets do not pile up local references. The Java field keeps its own
					// reference, so the stored array stays alive.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr id_POW2;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='x']"
		[Register ("x")]
		public int X {
			get {
				if (id_x == IntPtr.Zero)
					id_x = JNIEnv.GetFieldID (class_ref, "x", "I");
				// Reads the Java int field x directly, with no Java method in between; GetX
				// further down calls the Java method getX instead.
				return JNIEnv.GetIntField (Handle, id_x);
			}
			set {
				if (id_x == IntPtr.Zero)
					id_x = JNIEnv.GetFieldID (class_ref, "x", "I");
				// Writes straight into the Java field, so no Java setter runs and no Java code
				// that reacts to a change through a setter is triggered.
				JNIEnv.SetField (Handle, id_x, value);
			}
		}
		static IntPtr id_x;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/field[@name='y']"
		[Register ("y")]
		public int Y {
			get {
				if (id_y == IntPtr.Zero)
					id_y = JNIEnv.GetFieldID (class_ref, "y", "I");
				// Same direct field access as X, with its own ID. X and Y are read by two separate
				// JNI calls, not in one step.
				return JNIEnv.GetIntField (Handle, id_y);
			}
			set {
				if (id_y == IntPtr.Zero)
					id_y = JNIEnv.GetFieldID (class_ref, "y", "I");
				JNIEnv.SetField (Handle, id_y, value);
			}
		}
		static IntPtr id_y;

		/// <summary>
		/// Holds the Java class reference. FindClass takes it by ref, fills it on the first call
		/// and returns the stored value on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/MapModel", ref java_class_handle);
			}
		}

		/// <summary>
		/// Give the Java.Lang.Object base class the Java class and the managed type that this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MapModel); }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base class whether this
		/// wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		internal MapModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lru_yandex_garsatia_MapController_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/constructor[@name='MapModel' and count(parameter)=1 and parameter[1][@type='ru.yandex.garsatia.MapController']]"
		[Register (".ctor", "(Lru/yandex/garsatia/MapController;)V", "")]
		public unsafe MapModel (global::RU.Yandex.Garsatia.MapController p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, so the
			// constructor returns instead of creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The single argument sits in stack memory that JNI reads during the calls below. It
			// is valid only until this constructor returns, which is enough because those calls
			// are synchronous.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (MapModel)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lru/yandex/garsatia/MapController;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lru/yandex/garsatia/MapController;)V", __args);
				return;
			}

			// The Java constructor is found as <init> with a signature that takes one
			// MapController and returns void.
			if (id_ctor_Lru_yandex_garsatia_MapController_ == IntPtr.Zero)
				id_ctor_Lru_yandex_garsatia_MapController_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lru/yandex/garsatia/MapController;)V");
			// Creation happens in two steps. StartCreateInstance allocates the Java object and
			// SetHandle takes over the returned local reference; then FinishCreateInstance runs
			// the Java constructor with p0. Because the handle is bound first, the Java object is
			// already tied to this wrapper while its constructor runs.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lru_yandex_garsatia_MapController_, __args);
		}

		static IntPtr id_getDeltaZoom;
		public float DeltaZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getDeltaZoom' and count(parameter)=0]"
			[Register ("getDeltaZoom", "()F", "GetGetDeltaZoomHandler")]
			get {
				// Method IDs are looked up by name and by JNI signature; ()F means no arguments
				// and a float result. If the signature no longer matches the Java declaration, the
				// lookup fails, so the string must change together with the Java method.
				if (id_getDeltaZoom == IntPtr.Zero)
					id_getDeltaZoom = JNIEnv.GetMethodID (class_ref, "getDeltaZoom", "()F");
				// Calls the Java method each time and keeps nothing on the managed side, so two
				// reads can return different values as the Java state changes.
				return JNIEnv.CallFloatMethod  (Handle, id_getDeltaZoom);
			}
		}

		static IntPtr id_isBlockRotate;
		public bool IsBlockRotate {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isBlockRotate' and count(parameter)=0]"
			[Register ("isBlockRotate", "()Z", "GetIsBlockRotateHandler")]
			get {
				if (id_isBlockRotate == IntPtr.Zero)
					id_isBlockRotate = JNIEnv.GetMethodID (class_ref, "isBlockRotate", "()Z");
				// Like the other boolean getters below, this calls a Java method whose result is
				// JNI Z and returns it as bool. Only the method ID is cached, never the result.
				return JNIEnv.CallBooleanMethod  (Handle, id_isBlockRotate);
			}
		}

		static IntPtr id_isChanged;
		public bool IsChanged {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isChanged' and count(parameter)=0]"
			[Register ("isChanged", "()Z", "GetIsChangedHandler")]
			get {
				if (id_isChanged == IntPtr.Zero)
					id_isChanged = JNIEnv.GetMethodID (class_ref, "isChanged", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isChanged);
			}
		}

		static IntPtr id_isDissolving;
		public bool IsDissolving {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isDissolving' and count(parameter)=0]"
			[Register ("isDissolving", "()Z", "GetIsDissolvingHandler")]
			get {
				if (id_isDissolving == IntPtr.Zero)
					id_isDissolving = JNIEnv.GetMethodID (class_ref, "isDissolving", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isDissolving);
			}
		}

		static IntPtr id_isNeedChangePivot;
		public bool IsNeedChangePivot {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isNeedChangePivot' and count(parameter)=0]"
			[Register ("isNeedChangePivot", "()Z", "GetIsNeedChangePivotHandler")]
			get {
				if (id_isNeedChangePivot == IntPtr.Zero)
					id_isNeedChangePivot = JNIEnv.GetMethodID (class_ref, "isNeedChangePivot", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isNeedChangePivot);
			}
		}

		static IntPtr id_isRulerVisible;
		public bool IsRulerVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isRulerVisible' and count(parameter)=0]"
			[Register ("isRulerVisible", "()Z", "GetIsRulerVisibleHandler")]
			get {
				if (id_isRulerVisible == IntPtr.Zero)
					id_isRulerVisible = JNIEnv.GetMethodID (class_ref, "isRulerVisible", "()Z");
				// Read-only from managed code: no setter is bound, so only the Java side can
				// change what this returns.
				return JNIEnv.CallBooleanMethod  (Handle, id_isRulerVisible);
			}
		}

		static IntPtr id_isScrolling;
		public bool IsScrolling {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isScrolling' and count(parameter)=0]"
			[Register ("isScrolling", "()Z", "GetIsScrollingHandler")]
			get {
				if (id_isScrolling == IntPtr.Zero)
					id_isScrolling = JNIEnv.GetMethodID (class_ref, "isScrolling", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isScrolling);
			}
		}

		static IntPtr id_isZooming;
		public bool IsZooming {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isZooming' and count(parameter)=0]"
			[Register ("isZooming", "()Z", "GetIsZoomingHandler")]
			get {
				if (id_isZooming == IntPtr.Zero)
					id_isZooming = JNIEnv.GetMethodID (class_ref, "isZooming", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isZooming);
			}
		}

		static IntPtr id_getMatrixPerspBack;
		public global::Android.Graphics.Matrix MatrixPerspBack {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getMatrixPerspBack' and count(parameter)=0]"
			[Register ("getMatrixPerspBack", "()Landroid/graphics/Matrix;", "GetGetMatrixPerspBackHandler")]
			get {
				if (id_getMatrixPerspBack == IntPtr.Zero)
					id_getMatrixPerspBack = JNIEnv.GetMethodID (class_ref, "getMatrixPerspBack", "()Landroid/graphics/Matrix;");
				// CallObjectMethod returns a local reference; GetObject with TransferLocalRef
				// takes it over and returns a managed Matrix wrapper for the Java matrix that
				// getMatrixPerspBack returned.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (JNIEnv.CallObjectMethod  (Handle, id_getMatrixPerspBack), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_isMoved;
		static IntPtr id_setMoved_Z;
		public unsafe bool Moved {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isMoved' and count(parameter)=0]"
			[Register ("isMoved", "()Z", "GetIsMovedHandler")]
			get {
				if (id_isMoved == IntPtr.Zero)
					id_isMoved = JNIEnv.GetMethodID (class_ref, "isMoved", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isMoved);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='setMoved' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setMoved", "(Z)V", "GetSetMoved_ZHandler")]
			set {
				// The setter uses its own method ID, looked up apart from the getter's, because
				// isMoved and setMoved are separate Java methods. The bool goes across as a JNI
				// boolean in a one-slot argument array.
				if (id_setMoved_Z == IntPtr.Zero)
					id_setMoved_Z = JNIEnv.GetMethodID (class_ref, "setMoved", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setMoved_Z, __args);
			}
		}

		static IntPtr id_getNextZoom;
		static IntPtr id_setNextZoom_I;
		public unsafe int NextZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getNextZoom' and count(parameter)=0]"
			[Register ("getNextZoom", "()I", "GetGetNextZoomHandler")]
			get {
				if (id_getNextZoom == IntPtr.Zero)
					id_getNextZoom = JNIEnv.GetMethodID (class_ref, "getNextZoom", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getNextZoom);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='setNextZoom' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setNextZoom", "(I)V", "GetSetNextZoom_IHandler")]
			set {
				if (id_setNextZoom_I == IntPtr.Zero)
					id_setNextZoom_I = JNIEnv.GetMethodID (class_ref, "setNextZoom", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// No range check against MınZoom or MaxZoom happens here; the int is passed
				// unchanged to setNextZoom. For example, NextZoom = 20 sends 20 even though
				// MaxZoom is 17.
				JNIEnv.CallVoidMethod  (Handle, id_setNextZoom_I, __args);
			}
		}

		static IntPtr id_getPerspective;
		public bool Perspective {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getPerspective' and count(parameter)=0]"
			[Register ("getPerspective", "()Z", "GetGetPerspectiveHandler")]
			get {
				if (id_getPerspective == IntPtr.Zero)
					id_getPerspective = JNIEnv.GetMethodID (class_ref, "getPerspective", "()Z");
				// Only a getter is bound for getPerspective, so this property cannot be set from
				// managed code.
				return JNIEnv.CallBooleanMethod  (Handle, id_getPerspective);
			}
		}

		static IntPtr id_isSoftMoving;
		static IntPtr id_setSoftMoving_Z;
		public unsafe bool SoftMoving {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='isSoftMoving' and count(parameter)=0]"
			[Register ("isSoftMoving", "()Z", "GetIsSoftMovingHandler")]
			get {
				if (id_isSoftMoving == IntPtr.Zero)
					id_isSoftMoving = JNIEnv.GetMethodID (class_ref, "isSoftMoving", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isSoftMoving);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='setSoftMoving' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSoftMoving", "(Z)V", "GetSetSoftMoving_ZHandler")]
			set {
				if (id_setSoftMoving_Z == IntPtr.Zero)
					id_setSoftMoving_Z = JNIEnv.GetMethodID (class_ref, "setSoftMoving", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Mirrors the Moved setter: a separate lookup of the (Z)V method and a one-slot
				// argument array.
				JNIEnv.CallVoidMethod  (Handle, id_setSoftMoving_Z, __args);
			}
		}

		static IntPtr id_getXStart;
		public int XStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getXStart' and count(parameter)=0]"
			[Register ("getXStart", "()I", "GetGetXStartHandler")]
			get {
				if (id_getXStart == IntPtr.Zero)
					id_getXStart = JNIEnv.GetMethodID (class_ref, "getXStart", "()I");
				// getXStart and getYStart below are separate Java calls, so the pair is not read
				// in one step.
				return JNIEnv.CallIntMethod  (Handle, id_getXStart);
			}
		}

		static IntPtr id_getYStart;
		public int YStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getYStart' and count(parameter)=0]"
			[Register ("getYStart", "()I", "GetGetYStartHandler")]
			get {
				if (id_getYStart == IntPtr.Zero)
					id_getYStart = JNIEnv.GetMethodID (class_ref, "getYStart", "()I");
				return JNIEnv.CallIntMethod  (Handle, id_getYStart);
			}
		}

		static IntPtr id_getZoom;
		public int Zoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getZoom' and count(parameter)=0]"
			[Register ("getZoom", "()I", "GetGetZoomHandler")]
			get {
				if (id_getZoom == IntPtr.Zero)
					id_getZoom = JNIEnv.GetMethodID (class_ref, "getZoom", "()I");
				// Zoom is an int from getZoom, while ZoomCurrent below is a float from a different
				// Java method. The two are fetched separately and neither is derived from the
				// other here.
				return JNIEnv.CallIntMethod  (Handle, id_getZoom);
			}
		}

		static IntPtr id_getZoomCurrent;
		public float ZoomCurrent {
			// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getZoomCurrent' and count(parameter)=0]"
			[Register ("getZoomCurrent", "()F", "GetGetZoomCurrentHandler")]
			get {
				if (id_getZoomCurrent == IntPtr.Zero)
					id_getZoomCurrent = JNIEnv.GetMethodID (class_ref, "getZoomCurrent", "()F");
				return JNIEnv.CallFloatMethod  (Handle, id_getZoomCurrent);
			}
		}

		static IntPtr id_getX;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()I", "")]
		public int GetX ()
		{
			if (id_getX == IntPtr.Zero)
				id_getX = JNIEnv.GetMethodID (class_ref, "getX", "()I");
			// Calls the Java method getX, so any logic inside getX applies. The X property above
			// reads the raw field.
			return JNIEnv.CallIntMethod  (Handle, id_getX);
		}

		static IntPtr id_getY;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()I", "")]
		public int GetY ()
		{
			if (id_getY == IntPtr.Zero)
				id_getY = JNIEnv.GetMethodID (class_ref, "getY", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_getY);
		}

		static IntPtr id_processManualZoom_FFF;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='processManualZoom' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("processManualZoom", "(FFF)V", "")]
		public unsafe void ProcessManualZoom (float p0, float p1, float p2)
		{
			if (id_processManualZoom_FFF == IntPtr.Zero)
				id_processManualZoom_FFF = JNIEnv.GetMethodID (class_ref, "processManualZoom", "(FFF)V");
			// The three floats are packed in the order of the (FFF) signature. JNI reads arguments
			// by position, and all three have the same type, so swapping p0, p1 and p2 here would
			// send them to the wrong Java parameters without any error.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod  (Handle, id_processManualZoom_FFF, __args);
		}

		static IntPtr id_refreshNightAuto;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='refreshNightAuto' and count(parameter)=0]"
		[Register ("refreshNightAuto", "()Z", "")]
		public bool RefreshNightAuto ()
		{
			if (id_refreshNightAuto == IntPtr.Zero)
				id_refreshNightAuto = JNIEnv.GetMethodID (class_ref, "refreshNightAuto", "()Z");
			// Returns the boolean that the Java method refreshNightAuto returns; the managed side
			// adds no logic of its own.
			return JNIEnv.CallBooleanMethod  (Handle, id_refreshNightAuto);
		}

		static IntPtr id_run;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()V", "")]
		public void Run ()
		{
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			// Implements IRunnable by calling the Java object's own run method on the thread that
			// calls Run. The call returns when the Java method returns.
			JNIEnv.CallVoidMethod  (Handle, id_run);
		}

		static IntPtr id_setPosition_JJFI;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='setPosition' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='float'] and parameter[4][@type='int']]"
		[Register ("setPosition", "(JJFI)V", "")]
		public unsafe void SetPosition (long p0, long p1, float p2, int p3)
		{
			if (id_setPosition_JJFI == IntPtr.Zero)
				id_setPosition_JJFI = JNIEnv.GetMethodID (class_ref, "setPosition", "(JJFI)V");
			// The four slots follow the (JJFI) signature: long, long, float, int. An int passed
			// for p0 or p1 is widened to long in C# before it reaches the JValue, so it still
			// fills a J slot.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			JNIEnv.CallVoidMethod  (Handle, id_setPosition_JJFI, __args);
		}

		static IntPtr id_setPositionInRotateMode_JJZZZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='setPositionInRotateMode' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean']]"
		[Register ("setPositionInRotateMode", "(JJZZZ)V", "")]
		public unsafe void SetPositionInRotateMode (long p0, long p1, bool p2, bool p3, bool p4)
		{
			if (id_setPositionInRotateMode_JJZZZ == IntPtr.Zero)
				id_setPositionInRotateMode_JJZZZ = JNIEnv.GetMethodID (class_ref, "setPositionInRotateMode", "(JJZZZ)V");
			// Five slots follow (JJZZZ). The three bools are easy to mix up by position: for
			// example, SetPositionInRotateMode(a, b, true, false, false) sends true to the third
			// Java parameter and false to the fourth and fifth.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			JNIEnv.CallVoidMethod  (Handle, id_setPositionInRotateMode_JJZZZ, __args);
		}

		static IntPtr id_setZoomWithCenterPoint_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='setZoomWithCenterPoint' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setZoomWithCenterPoint", "(Z)V", "")]
		public unsafe void SetZoomWithCenterPoint (bool p0)
		{
			if (id_setZoomWithCenterPoint_Z == IntPtr.Zero)
				id_setZoomWithCenterPoint_Z = JNIEnv.GetMethodID (class_ref, "setZoomWithCenterPoint", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			// The single bool is passed unchanged to setZoomWithCenterPoint.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_setZoomWithCenterPoint_Z, __args);
		}

		static IntPtr id_startDissolveMap;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='startDissolveMap' and count(parameter)=0]"
		[Register ("startDissolveMap", "()V", "")]
		public void StartDissolveMap ()
		{
			if (id_startDissolveMap == IntPtr.Zero)
				id_startDissolveMap = JNIEnv.GetMethodID (class_ref, "startDissolveMap", "()V");
			// StartDissolveMap and StopDissolveMap are separate Java calls. Nothing here pairs
			// them, and neither one calls the other.
			JNIEnv.CallVoidMethod  (Handle, id_startDissolveMap);
		}

		static IntPtr id_startThread;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='startThread' and count(parameter)=0]"
		[Register ("startThread", "()V", "")]
		public void StartThread ()
		{
			if (id_startThread == IntPtr.Zero)
				id_startThread = JNIEnv.GetMethodID (class_ref, "startThread", "()V");
			// Runs the Java startThread method synchronously on the caller's thread and returns
			// when that method returns. Repeat calls are not guarded on the managed side.
			JNIEnv.CallVoidMethod  (Handle, id_startThread);
		}

		static IntPtr id_stopDissolveMap;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia']/class[@name='MapModel']/method[@name='stopDissolveMap' and count(parameter)=0]"
		[Register ("stopDissolveMap", "()V", "")]
		public void StopDissolveMap ()
		{
			if (id_stopDissolveMap == IntPtr.Zero)
				id_stopDissolveMap = JNIEnv.GetMethodID (class_ref, "stopDissolveMap", "()V");
			// Like StartDissolveMap, this caches only its method ID and returns nothing, so the
			// call itself reports no outcome to the caller.
			JNIEnv.CallVoidMethod  (Handle, id_stopDissolveMap);
		}

	}
}
