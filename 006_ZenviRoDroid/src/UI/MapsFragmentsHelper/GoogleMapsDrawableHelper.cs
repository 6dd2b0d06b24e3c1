/*
 * Google Maps variant that hands out Bitmaps paired with their color resource id. Its constructor
 * fills both base caches, the plain drawables and bitmap copies of them, for all 20 shape and
 * color pairs. GetGoogleDrawableForCustomer takes color and shape from the base rules. It then
 * either returns the cached plain bitmap or renders the number onto the cached plain drawable and
 * converts the result to a new bitmap. Both caches are kept with the same keys, because the miss
 * paths add to both and Add throws on a key already present.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using System.Collections.Generic;
using System;

namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    public class GoogleMapsDrawableHelper : CustomerDrawableHelper
    {
        public GoogleMapsDrawableHelper(Context c, MapTypes mapType) : base(c, mapType)
        {
            // The virtual call runs the override below, so both caches are full before the
            // instance is returned.
            GenerateDrawableResources(context);
        }

        protected override void GenerateDrawableResources(Context c)
        {
            // The base fills the drawable cache first. The bitmap cache is then built with the
            // same keys.
            base.GenerateDrawableResources(c);
            GenerateDrawableResourcesForGoogle(c);
        }

        private void GenerateDrawableResourcesForGoogle(Context context)
        {
            List<ShapeTypes> shapes = GetAllShapeTypesAsList();
            List<int> colors = GetAllColorsForCustomerList();

            foreach (ShapeTypes shape in shapes)
            {
                foreach (int color in colors)
                {
                    // Each cached bitmap is converted from a freshly created drawable, not from
                    // the instance stored in the drawable cache.
                    Bitmap bitmapNumberless = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shape, null, color).ToBitmap();
                    if (!BitmapResourcesDictionary.ContainsKey(GenerateKey(shape, color)))
                    {
                        BitmapResourcesDictionary.Add(GenerateKey(shape, color), new Tuple<int, Bitmap>(color, bitmapNumberless));
                    }
                }
            }
        }

        public Tuple<int, Bitmap> GetGoogleDrawableForCustomer(Context context, long? idCustomer, bool isInVisitList, int? number, bool flPlanned, int? colorResourceId
            , bool createForMap = false, long? idVisit = null)
        {
            int colorCode = GetColorCodeForCustomer(idCustomer, isInVisitList, colorResourceId, idVisit);
            ShapeTypes shapeType = GetShapeTypeForCustomer(idCustomer, isInVisitList, flPlanned);
            // Returns a tuple of the color resource id and the bitmap. The createForMap argument
            // plays no part in the result.
            return GetDrawableTupleForCustomerForGoogle(context, shapeType, number, colorCode);
        }

        private Tuple<int, Bitmap> GetDrawableTupleForCustomerForGoogle(Context context, ShapeTypes shapeType, int? number, int colorCode)
        {
            Tuple<int, Bitmap> drawableTuple;
            if (NumberlessIcons)
            {
                drawableTuple = GenerateDrawableWithoutNumber(shapeType, colorCode);
            }
            else
            {
                // Numbered icons are never cached. Each call renders and converts a new bitmap.
                drawableTuple = GenerateDrawableWithNumber(shapeType, number, colorCode);
            }
            return drawableTuple;
        }

        /// <summary>
        /// On a cache hit the number is drawn onto the cached plain drawable; on a miss the pair is
        /// cached first, then the number is drawn onto the new plain drawable.
        /// </summary>
        private Tuple<int, Bitmap> GenerateDrawableWithNumber(ShapeTypes shapeType, int? number, int colorCode)
        {
            Tuple<int, Bitmap> drawableResource;
            if (DrawableResourcesDictionary.ContainsKey(GenerateKey(shapeType, colorCode)))
            {
                Drawable tempDrawable = DrawableResourcesDictionary[GenerateKey(shapeType, colorCode)].Item2;
                drawableResource = new Tuple<int, Bitmap>(colorCode, ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, number, tempDrawable).ToBitmap());
            }
            else
            {
                Drawable tempDrawable = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, null, colorCode);
                // A miss adds to both caches together so a later numberless request for this pair
                // hits the bitmap cache.
                DrawableResourcesDictionary.Add(GenerateKey(shapeType, colorCode), new Tuple<int, Drawable>(colorCode, tempDrawable));
                BitmapResourcesDictionary.Add(GenerateKey(shapeType, colorCode), new Tuple<int, Bitmap>(colorCode, tempDrawable.ToBitmap()));
                drawableResource = new Tuple<int, Bitmap>(colorCode, ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, number, tempDrawable).ToBitmap());
            }
            return drawableResource;
        }

        private Tuple<int, Bitmap> GenerateDrawableWithoutNumber(ShapeTypes shapeType, int colorCode)
        {
            Tuple<int, Bitmap> drawableResource;
            string drawableResourceKeyForDictionary = GenerateKey(shapeType, colorCode);
            if (BitmapResourcesDictionary.ContainsKey(drawableResourceKeyForDictionary))
            {
                // A hit returns the cached tuple itself, so every marker with this shape and color
                // shares one Bitmap instance.
                drawableResource = BitmapResourcesDictionary[drawableResourceKeyForDictionary];
            }
            else
            {
                Drawable tempDrawable = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, null, colorCode);
                DrawableResourcesDictionary.Add(drawableResourceKeyForDictionary, new Tuple<int, Drawable>(colorCode, tempDrawable));
                BitmapResourcesDictionary.Add(drawableResourceKeyForDictionary, new Tuple<int, Bitmap>(colorCode, tempDrawable.ToBitmap()));
                // On a miss the returned bitmap is a second conversion, a separate instance from
                // the one just cached.
                drawableResource = new Tuple<int, Bitmap>(colorCode, tempDrawable.ToBitmap());
            }
            return drawableResource;
        }
    }
}
