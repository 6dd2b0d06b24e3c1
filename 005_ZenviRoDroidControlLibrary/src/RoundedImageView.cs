/*
 * An ImageView that draws its drawable as a circle sized to the smaller side of the canvas, with
 * an optional border ring and drop shadow read from styled attributes. OnDraw converts the
 * drawable to a bitmap on every draw and scales it to a square. It textures the inner circle with
 * a BitmapShader and draws a larger border circle behind it with paintBorder. The border and
 * shadow setters update paintBorder and redraw. Measuring uses the spec size, or the last drawn
 * canvasSize when the spec is unspecified.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.ControlLibrary
{
    public class RoundedImageView : ImageView
    {
        private int borderWidth;
        /// <summary>
        /// The side of the square last drawn. It stays 0 until OnDraw first has an image, and the
        /// measure methods use it in unspecified mode.
        /// </summary>
        private int canvasSize;
        private float shadowRadius;
        private Bitmap image;
        private Paint paint;
        private Paint paintBorder;

        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }

            set
            {
                borderWidth = value;
                // A new width changes the geometry, so the view both re-lays itself out and
                // redraws.
                RequestLayout();
                Invalidate();
            }
        }

        public int BorderColor
        {
            get
            {
                return (int)paintBorder.Color;
            }
            set
            {
                if (paintBorder != null)
                    paintBorder.Color = new Color(value);
                Invalidate();
            }
        }

        public float ShadowRadius
        {
            get
            {
                return shadowRadius;
            }

            set
            {
                shadowRadius = value;
                // DrawShadow reapplies the shadow layer with the new radius and redraws.
                DrawShadow();
            }
        }

        public int ShadowColor
        {
            get
            {
                return shadowColor;
            }

            set
            {
                shadowColor = value;
                DrawShadow();
            }
        }

        public RoundedImageView(Context context) : this(context, null) { }

        public RoundedImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        private int shadowColor = (int)Color.Black;

        public RoundedImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            paint = new Paint();
            paint.AntiAlias = true;
            paintBorder = new Paint();
            paintBorder.AntiAlias = true;

            TypedArray style = context.ObtainStyledAttributes(attrs, Resource.Styleable.RoundedImageView, defStyle, 0);

            // The border is on by default. Its width defaults to 4 dp, so at density 3.0 that is
            // (int)(12 + 0.5) = 12 px, and its colour defaults to white.
            if (style.GetBoolean(Resource.Styleable.RoundedImageView_border, true))
            {
                var defaultBorderSize = (int)(4 * context.Resources.DisplayMetrics.Density + 0.5f);
                BorderWidth = style.GetDimensionPixelOffset(Resource.Styleable.RoundedImageView_border_width, defaultBorderSize);
                BorderColor = (int)style.GetColor(Resource.Styleable.RoundedImageView_border_color, (int)Color.White);
            }

            // The shadow is off by default; when it is on, the radius defaults to 8.
            if (style.GetBoolean(Resource.Styleable.RoundedImageView_shadow, false))
            {
                shadowRadius = style.GetFloat(Resource.Styleable.RoundedImageView_shadow_radius, 8.0f);
                shadowColor = (int)style.GetColor(Resource.Styleable.RoundedImageView_shadow_color, (int)Color.Black);
                DrawShadow();
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            image = DrawableToBitmap(Drawable);

            if (image != null)
            {
                // Uses the smaller canvas side; for example, a 300 × 200 canvas gives 200.
                canvasSize = canvas.Width;
                if (canvas.Height < canvasSize)
                    canvasSize = canvas.Height;

                // Scales the image to canvasSize × canvasSize without keeping its aspect ratio;
                // Clamp repeats edge pixels beyond the bitmap.
                var sh = new BitmapShader(Bitmap.CreateScaledBitmap(image, canvasSize, canvasSize, false), Shader.TileMode.Clamp, Shader.TileMode.Clamp);
                paint.SetShader(sh);

                // paint contains the shader that will texture the shape
                int radius = (canvasSize - borderWidth * 2) / 2;
                // The border circle is drawn first so the image circle covers its centre. With
                // canvasSize 200 and borderWidth 12: radius = 88, centre = (100, 100), border
                // radius = 96 and image radius = 84, leaving a 12 px ring. The integer division
                // truncates for odd sizes.
                canvas.DrawCircle((float)(radius + borderWidth), (float)(radius + borderWidth), ((canvasSize - borderWidth * 2) / 2) + borderWidth - 4.0f, paintBorder);
                canvas.DrawCircle((float)(radius + borderWidth), (float)(radius + borderWidth), (canvasSize - borderWidth * 2) / 2 - 4.0f, paint);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int width = MeasureWidth(widthMeasureSpec);
            int height = MeasureHeight(heightMeasureSpec);
            SetMeasuredDimension(width, height);
        }

        private void DrawShadow()
        {
            if ((int)Build.VERSION.SdkInt >= 11)
            {
                // Necessary for ShadowLayer to work.
                SetLayerType(LayerType.Software, paintBorder);
            }

            // The shadow falls straight down by half its radius; for example, a radius of 8 gives
            // a 4 px offset.
            paintBorder.SetShadowLayer(shadowRadius, 0.0f, shadowRadius / 2, new Color(shadowColor));
            Invalidate();
        }

        /// <summary>
        /// A BitmapDrawable gives back its own bitmap. Any other drawable is rendered into a new
        /// ARGB_8888 bitmap at its intrinsic size. The result is null for no drawable or for one
        /// with no intrinsic size, such as a ColorDrawable.
        /// </summary>
        public virtual Bitmap DrawableToBitmap(Drawable drawable)
        {
            if (drawable == null)
            {
                return null;
            }

            if (drawable is BitmapDrawable)
            {
                return ((BitmapDrawable)drawable).Bitmap;
            }

            if (drawable.IntrinsicWidth <= 0 || drawable.IntrinsicHeight <= 0)
                return null;

            try
            {
                Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
                Canvas canvas = new Canvas(bitmap);

                drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
                drawable.Draw(canvas);

                return bitmap;
            }
            catch (OutOfMemoryException e)
            {
                // On out-of-memory, this logs and returns null, and OnDraw then draws nothing.
                Log.Error(Class.ToString(), $"Encountered OutOfMemoryError while generating bitmap! : { e.GetBaseException()}");

                return null;
            }
        }

        private int MeasureWidth(int measureSpec)
        {
            MeasureSpecMode specMode = MeasureSpec.GetMode(measureSpec);
            int specSize = MeasureSpec.GetSize(measureSpec);

            // Exactly and AtMost both take the spec size; only Unspecified falls back to
            // canvasSize.
            if (specMode == MeasureSpecMode.Exactly)
            {
                return specSize;
            }
            else if (specMode == MeasureSpecMode.AtMost)
            {
                return specSize;
            }
            else
            {
                return canvasSize;
            }
        }

        private int MeasureHeight(int measureSpecHeight)
        {
            int result = 0;
            MeasureSpecMode specMode = MeasureSpec.GetMode(measureSpecHeight);
            int specSize = MeasureSpec.GetSize(measureSpecHeight);

            if (specMode == MeasureSpecMode.Exactly)
            {
                result = specSize;
            }
            else if (specMode == MeasureSpecMode.AtMost)
            {
                result = specSize;
            }
            else
            {
                result = canvasSize;
            }

            // Height gets 2 px added in every mode and width does not; for example, an exact 100
            // becomes 102.
            return result + 2;
        }
    }
}
