/*
 * Binds a Java balloon render class through JNI and adds a managed Draw that paints a marker image
 * and a balloon bitmap for an OverlayItem onto an Android Canvas. The creating constructor builds
 * the Java peer, then decodes markerBitmap from the given Context's resources, and Draw reuses
 * that bitmap for every item. The instance field b, exposed as B, is read through JNI on each Draw
 * and is subtracted from the balloon's vertical position. Both a overloads forward to Java with
 * virtual or nonvirtual calls and have n_ entry points so Java can reach managed overrides.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace RU.Yandex.Garsatia.Overlay.Balloon
{
	// Metadata.xml XPath class reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonRender']"
	[global::Android.Runtime.Register ("ru/yandex/garsatia/overlay/balloon/BalloonRender", DoNotGenerateAcw=true)]
	public class BalloonRender : global::Java.Lang.Object, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::RU.Yandex.Garsatia.Overlay.IRender {
		/// <summary>
		/// The marker drawn under each balloon. It is set only in the creating constructor's
		/// finally block, so it stays null for wrappers made with the (IntPtr, JniHandleOwnership)
		/// constructor or when Handle was already set.
		/// </summary>
		global::Android.Graphics.Bitmap markerBitmap;

		/// <summary>
		/// A field ID belongs to the class, not the object, so one static cache serves every
		/// instance.
		/// </summary>
		static IntPtr b_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonRender']/field[@name='b' and count(parameter)=0]"
		[Register ("b")]
		public int B {
			get {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "I");
				// Unlike a static field, this reads from this object's Handle, so a bound peer is
				// needed.
				return JNIEnv.GetIntField (Handle, b_jfieldId);
			}
			set {
				if (b_jfieldId == IntPtr.Zero)
					b_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "I");
				JNIEnv.SetField (Handle, b_jfieldId, value);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("ru/yandex/garsatia/overlay/balloon/BalloonRender", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BalloonRender); }
		}

		protected BalloonRender (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonRender']/constructor[@name='BalloonRender' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe BalloonRender (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		// This return comes before the try, so the finally block and the marker decode do not run
		// on this path.
		if (Handle != IntPtr.Zero)
			return;

		// The finally block runs after either creation path, including the early return for
		// subclasses, and also when creation throws.
		try {
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (BalloonRender)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		} finally {
		// The resources come from the Context argument, so a null p0 throws here.
		global::Android.Content.Res.Resources __r = p0.Resources;
				markerBitmap = global::Android.Graphics.BitmapFactory.DecodeResource (__r, 17301510);
		}
		}

		static Delegate cb_a;
#pragma warning disable 0169
		static Delegate GetAHandler ()
		{
			if (cb_a == null)
				cb_a = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_A);
			return cb_a;
		}

		/// <summary>
		/// Java calls this for a(). It resolves the managed object without taking over the
		/// reference and returns its A() result.
		/// </summary>
		static float n_A (IntPtr jnienv, IntPtr native__this)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonRender __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonRender> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.A ();
		}
#pragma warning restore 0169

		static IntPtr id_a;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonRender']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()F", "GetAHandler")]
		public virtual float A ()
		{
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetMethodID (class_ref, "a", "()F");
			// An exact BalloonRender makes a virtual call. A subclass calls the Java
			// implementation nonvirtually, so a managed override calling base does not recurse,
			// and the method ID is looked up again on each call.
			if (GetType () == ThresholdType)
				return JNIEnv.CallFloatMethod (Handle, id_a);
			else
				return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()F"));
		}

		static Delegate cb_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
#pragma warning disable 0169
		static Delegate GetA_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler ()
		{
			if (cb_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == null)
				cb_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_A_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_);
			return cb_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		}

		/// <summary>
		/// Java calls this for a(Canvas, BalloonItem). All three references are wrapped with
		/// DoNotTransfer because the Java caller still owns them.
		/// </summary>
		static void n_A_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonRender __this = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonRender> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p1 = global::Java.Lang.Object.GetObject<global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_;
		// Metadata.xml XPath method reference: path="/api/package[@name='ru.yandex.garsatia.overlay.balloon']/class[@name='BalloonRender']/method[@name='a' and count(parameter)=2 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='ru.yandex.garsatia.overlay.balloon.BalloonItem']]"
		[Register ("a", "(Landroid/graphics/Canvas;Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V", "GetA_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_Handler")]
		public virtual unsafe void A (global::Android.Graphics.Canvas p0, global::RU.Yandex.Garsatia.Overlay.Balloon.BalloonItem p1)
		{
			if (id_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ == IntPtr.Zero)
				id_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_ = JNIEnv.GetMethodID (class_ref, "a", "(Landroid/graphics/Canvas;Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V");
			// Two JValue slots hold the canvas and the item handles, in the order the JNI
			// signature declares.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_a_Landroid_graphics_Canvas_Lru_yandex_garsatia_overlay_balloon_BalloonItem_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "(Landroid/graphics/Canvas;Lru/yandex/garsatia/overlay/balloon/BalloonItem;)V"), __args);
		}


		/// <summary>
		/// Computes a scaled destination rectangle for the item's balloon bitmap and a marker
		/// position, both anchored at the item's screen point plus its offsets. It draws the marker
		/// first and then the balloon.
		/// </summary>
		public void Draw (global::Android.Graphics.Canvas canvas , global::RU.Yandex.Garsatia.Overlay.OverlayItem item )
		{
			// Nothing is drawn when the balloon bitmap is null or recycled, because Canvas cannot
			// draw a recycled bitmap.
			global::Android.Graphics.Bitmap bitmap = item.BalloonItem.F();
			if (bitmap != null && !bitmap.IsRecycled) {
				global::RU.Yandex.Garsatia.Utils.ScreenPoint point = item.ScreenPoint;
				// The net horizontal offset is OffsetX minus OffsetCenterX, and the vertical
				// offset is built the same way on the next line.
				int offsetX = item.OffsetX- item.OffsetCenterX;
				int offsetY = item.OffsetY- item.OffsetCenterY;
				// P acts as a percentage scale, and E() shifts the rectangle left by that scaled
				// amount. Example: point (100,200), offsets 0, B 10, bitmap 80x40, E() 20, P 50
				// gives left 100-20*50/100=90, top 200-10-40*50/100=170, right
				// 100+(80-20)*50/100=130 and bottom 200-10=190. Only the bottom edge uses
				// Math.Round on Y.
				global::Android.Graphics.RectF destRect = new global::Android.Graphics.RectF(point.GetX()
						+ offsetX
						- item.BalloonItem.E() * item.BalloonItem.P
						/ 100.0F,
								point.GetY() - this.B + offsetY - bitmap.Height
								* item.BalloonItem.P / 100.0F, point
								.GetX()
								+ offsetX
								+ (bitmap.Width - item.BalloonItem.E()) * item.BalloonItem.P / 100.0F,
								  (float)(global::System.Math.Round(point.GetY()) - this.B + offsetY));
				// Integer division centres the marker horizontally. For a width of 25 the left
				// edge is x+offsetX-12, and the marker's bottom sits on y+offsetY.
				float markerLeft = point.GetX() + offsetX - markerBitmap.Width / 2;
				float markerTop = point.GetY() + offsetY - markerBitmap.Height;
				// The marker is drawn before the balloon so that the balloon paints over any
				// overlap.
				canvas.DrawBitmap(markerBitmap, markerLeft, markerTop, null);
				// The source rectangle covers the whole bitmap, so DrawBitmap scales all of it
				// into destRect.
				global::Android.Graphics.Rect srcRect = new global::Android.Graphics.Rect(0, 0, bitmap
						.Width, bitmap.Height);
				canvas.DrawBitmap(bitmap, srcRect, destRect, null);
			}

		}


	}
}
