// Stand-in for the signature pad control: it keeps the strokes it was given (a stroke is the points of one
// pen movement) and answers its image as a blank bitmap of its size.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace OnScreen.Signature
{
    public partial class SignaturePadView : RelativeLayout
    {
        readonly List<PointF[]> strokes = new List<PointF[]>();

        public SignaturePadView(Context context) : base(context) { }
        public SignaturePadView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected SignaturePadView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Color StrokeColor { get; set; } = Color.Black;
        public float StrokeWidth { get; set; } = 2f;
        public bool IsBlank => strokes.Count == 0;
        public PointF[][] Strokes => strokes.ToArray();

        /// <summary>The user draws a stroke.</summary>
        public void AddStroke(PointF[] stroke) => strokes.Add(stroke);

        public void LoadStrokes(PointF[][] loadedStrokes)
        {
            strokes.Clear();
            strokes.AddRange(loadedStrokes.Where(s => s != null && s.Length > 0));
        }

        public void Clear() => strokes.Clear();

        public Bitmap GetImage() => Bitmap.CreateBitmap(Math.Max(Width, 1), Math.Max(Height, 1), Bitmap.Config.Argb8888);
    }
}
