// Stand-in for the Android platform (Mono.Android): graphics. Nothing is rendered: bitmaps keep their size
// and configuration (a decoded one also the image it came from), paints and canvases keep their settings.
using System;
using System.Buffers.Binary;
using System.Globalization;
using System.IO;
using Android.Runtime;

namespace Android.Graphics
{
    public partial struct Color
    {
        int argb;

        public Color(int argb) { this.argb = argb; }
        public Color(byte r, byte g, byte b, byte a = 255) { argb = a << 24 | r << 16 | g << 8 | b; }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color Transparent => new Color(0);
        public static Color Red => new Color(unchecked((int)0xFFFF0000));
        public static Color Green => new Color(unchecked((int)0xFF00FF00));
        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);

        /// <summary>#RGB, #ARGB, #RRGGBB or #AARRGGBB.</summary>
        public static Color ParseColor(string colorString)
        {
            string hex = colorString.Trim().TrimStart('#');
            // #RGB and #ARGB are expanded here. Android's Color.parseColor throws on them and also
            // accepts colour names, which this stub does not.
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(Array.ConvertAll(hex.ToCharArray(), c => new string(c, 2)));
            uint value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (hex.Length == 6)
                value |= 0xFF000000;
            return new Color(unchecked((int)value));
        }

        public static implicit operator int(Color color) => color.argb;
    }

    public partial class Bitmap : Java.Lang.Object
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        public Config BitmapConfig { get; private set; }
        public bool IsRecycled { get; private set; }
        internal byte[] Image { get; set; }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap { Width = width, Height = height, BitmapConfig = config };

        /// <summary>
        /// Only the size is worked out, and x, y and the pixels are ignored. A 90° or 270° rotation
        /// swaps width and height, and any other matrix is ignored. Android copies and transforms
        /// the pixels.
        /// </summary>
        public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
        {
            bool quarterTurn = m != null && Math.Abs(m.Rotation % 180) == 90;
            return CreateBitmap(quarterTurn ? height : width, quarterTurn ? width : height, source.BitmapConfig);
        }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => CreateBitmap(dstWidth, dstHeight, src.BitmapConfig);

        /// <summary>
        /// Format and quality are ignored. The stub writes the decoded source bytes, or else the
        /// width and height as two ints, where Android encodes a JPEG or PNG.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var writer = new BinaryWriter(stream);
            if (Image != null)
                writer.Write(Image);
            else
            {
                writer.Write(Width);
                writer.Write(Height);
            }
            writer.Flush();
            return true;
        }

        public void Recycle() { IsRecycled = true; }

        public sealed partial class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
            public static Config Argb4444 { get; } = new Config();
            public static Config Rgb565 { get; } = new Config();
        }

        public sealed partial class CompressFormat : Java.Lang.Object
        {
            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }

    /// <summary>
    /// Decodes a PNG (its size from its header) or what Bitmap.Compress writes of a new bitmap (its width and
    /// height); other files decode to null. A bitmap decoded at full size keeps the bytes it came from.
    /// </summary>
    public static partial class BitmapFactory
    {
        public partial class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
            public Bitmap.Config InPreferredConfig { get; set; }
        }

        public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);

        public static Bitmap DecodeFile(string pathName, Options opts)
        {
            if (!File.Exists(pathName))
                return null;
            using (var stream = File.OpenRead(pathName))
                return DecodeStream(stream, null, opts);
        }

        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            byte[] image = bytes.ToArray();
            if (image.Length < 8)
                return null;
            bool png = image.Length >= 24 && image[0] == 0x89 && image[1] == 'P' && image[2] == 'N' && image[3] == 'G';
            int width = png ? BinaryPrimitives.ReadInt32BigEndian(image.AsSpan(16)) : BitConverter.ToInt32(image, 0);
            int height = png ? BinaryPrimitives.ReadInt32BigEndian(image.AsSpan(20)) : BitConverter.ToInt32(image, 4);
            if (width <= 0 || height <= 0)
                return null;
            int sample = Math.Max(1, opts?.InSampleSize ?? 1);
            if (opts != null)
            {
                opts.OutWidth = width;
                opts.OutHeight = height;
                if (opts.InJustDecodeBounds)
                    return null;
            }
            // The sample divides exactly here. Android rounds InSampleSize down to a power of two,
            // so 3 on a 300-pixel width gives 100 here but 150 on Android.
            Bitmap bitmap = Bitmap.CreateBitmap(width / sample, height / sample, Bitmap.Config.Argb8888);
            bitmap.Image = sample == 1 ? image : null;
            return bitmap;
        }

        /// <summary>
        /// Every id gives a 1×1 bitmap here, whereas Android decodes the resource.
        /// </summary>
        public static Bitmap DecodeResource(Content.Res.Resources res, int id) => Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);
    }

    public partial class Canvas : Java.Lang.Object
    {
        public Canvas() { }
        public Canvas(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }
        public int Width => Bitmap?.Width ?? 0;
        public int Height => Bitmap?.Height ?? 0;

        public void DrawText(string text, float x, float y, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) { }
        public void DrawCircle(float cx, float cy, float radius, Paint paint) { }
        public void DrawARGB(int a, int r, int g, int b) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) { }
        public void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint) { }
        public void DrawColor(Color color) { }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2
    }

    public partial class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(PaintFlags flags) { Flags = flags; }

        public PaintFlags Flags { get; set; }
        public bool AntiAlias { get; set; }
        public Align TextAlign { get; set; }
        public Color Color { get; set; }
        public float TextSize { get; set; }
        public Typeface Typeface { get; private set; }
        public Shader Shader { get; private set; }
        public Style PaintStyle { get; set; }
        public float StrokeWidth { get; set; }

        public Typeface SetTypeface(Typeface typeface) { Typeface = typeface; return typeface; }
        public Shader SetShader(Shader shader) { Shader = shader; return shader; }
        public void SetShadowLayer(float radius, float dx, float dy, Color shadowColor) { }
        public void SetStyle(Style style) { PaintStyle = style; }

        public sealed partial class Align : Java.Lang.Object
        {
            public static Align Center { get; } = new Align();
            public static Align Left { get; } = new Align();
            public static Align Right { get; } = new Align();
        }

        public sealed partial class Style : Java.Lang.Object
        {
            public static Style Fill { get; } = new Style();
            public static Style Stroke { get; } = new Style();
        }
    }

    public partial class Typeface : Java.Lang.Object
    {
        public static Typeface DefaultBold { get; } = new Typeface();
        public static Typeface Default { get; } = new Typeface();
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3
    }

    public partial class Shader : Java.Lang.Object
    {
        public enum TileMode { Clamp, Repeat, Mirror }
    }

    public partial class BitmapShader : Shader
    {
        public BitmapShader(Bitmap bitmap, TileMode tileX, TileMode tileY) { }
    }

    public partial class Matrix : Java.Lang.Object
    {
        public float Rotation { get; private set; }

        public bool PostRotate(float degrees) { Rotation += degrees; return true; }
    }

    public partial class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) { Set(left, top, right, bottom); }

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }

        public void Set(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }

        public bool Contains(int x, int y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;
    }

    public partial class ColorFilter : Java.Lang.Object
    {
    }

    public partial class PorterDuffColorFilter : ColorFilter
    {
        public PorterDuffColorFilter(Color color, PorterDuff.Mode mode) { Color = color; Mode = mode; }

        public Color Color { get; }
        public PorterDuff.Mode Mode { get; }
    }

    public partial class PorterDuff : Java.Lang.Object
    {
        public sealed partial class Mode : Java.Lang.Object
        {
            public static Mode SrcAtop { get; } = new Mode();
            public static Mode SrcIn { get; } = new Mode();
            public static Mode Multiply { get; } = new Mode();
        }
    }
}
