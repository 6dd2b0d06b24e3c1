// Stand-in for the Android platform (Mono.Android): drawables keep their bounds, colours and layers;
// drawable resources are read from the project's XML (layer-list, shape) or are bitmaps.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; } = new Rect();
        public int? ColorFilterColor { get; private set; }
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;

        public void SetBounds(int left, int top, int right, int bottom) { Bounds.Set(left, top, right, bottom); }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { ColorFilterColor = color.ToArgb(); }
        public void SetColorFilter(int color, PorterDuff.Mode mode) { ColorFilterColor = color; }
        /// <summary>
        /// A filter other than PorterDuffColorFilter clears the recorded colour here; Android
        /// applies any filter.
        /// </summary>
        public void SetColorFilter(ColorFilter colorFilter) { ColorFilterColor = (colorFilter as PorterDuffColorFilter)?.Color.ToArgb(); }
        /// <summary>
        /// Draws nothing here, unlike Android, which paints into the canvas.
        /// </summary>
        public virtual void Draw(Canvas canvas) { }
        /// <summary>Each GetDrawable here inflates a new drawable, so no state is shared to copy.</summary>
        public Drawable Mutate() => this;
    }

    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }

    public partial class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; set; }
    }

    public partial class GradientDrawable : Drawable
    {
        public int Color { get; private set; }

        public float CornerRadius { get; private set; }

        public void SetColor(int argb) { Color = argb; }
        public void SetCornerRadius(float radius) { CornerRadius = radius; }
    }

    public partial class LayerDrawable : Drawable
    {
        readonly List<(int Id, Drawable Drawable)> layers = new List<(int, Drawable)>();

        public LayerDrawable(Drawable[] layers)
        {
            foreach (Drawable layer in layers)
                this.layers.Add((0, layer));
        }

        internal void AddLayer(int id, Drawable drawable) { layers.Add((id, drawable)); }

        public int NumberOfLayers => layers.Count;

        public Drawable FindDrawableByLayerId(int id) => layers.FirstOrDefault(l => l.Id == id).Drawable;
        public Drawable GetDrawable(int index) => layers[index].Drawable;
    }

    static class DrawableInflater
    {
        internal static Drawable Inflate(Resources res, string file)
        {
            // Any resource not ending in .xml becomes a blank 1×1 bitmap here, whereas Android
            // decodes the actual image file.
            if (!file.EndsWith(".xml"))
                return new BitmapDrawable(res, Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888));
            return Inflate(res, XDocument.Load(file).Root);
        }

        static Drawable Inflate(Resources res, XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "layer-list":
                    var layers = new LayerDrawable(new Drawable[0]);
                    foreach (XElement item in element.Elements("item"))
                    {
                        string id = (string)item.Attribute(Resources.AndroidNs + "id");
                        int layerId = id == null ? 0 : res.IdOf("id", id.Substring(id.IndexOf('/') + 1));
                        XElement child = item.Elements().FirstOrDefault();
                        string drawable = (string)item.Attribute(Resources.AndroidNs + "drawable");
                        layers.AddLayer(layerId, child != null ? Inflate(res, child)
                            : drawable != null ? res.GetDrawable(res.IdOf(drawable.Contains("mipmap") ? "mipmap" : "drawable", drawable.Substring(drawable.IndexOf('/') + 1)))
                            : new GradientDrawable());
                    }
                    return layers;
                case "shape":
                    var shape = new GradientDrawable();
                    string color = (string)element.Element("solid")?.Attribute(Resources.AndroidNs + "color");
                    if (color != null)
                        shape.SetColor(Color.ParseColor(res.Resolve(color)).ToArgb());
                    return shape;
                case "color":
                    return new ColorDrawable(Color.ParseColor(res.Resolve((string)element.Attribute(Resources.AndroidNs + "color"))));
                default:
                    return new BitmapDrawable(res, Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888));
            }
        }
    }
}
