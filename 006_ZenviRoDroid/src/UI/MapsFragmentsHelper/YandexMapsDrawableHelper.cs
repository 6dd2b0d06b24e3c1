/*
 * Yandex map variant returning Drawables paired with their color resource id. It follows the same
 * color, shape and numbered or numberless selection as the Google helper, but has no bitmap cache.
 * The public entry point is GetYandexDrawableForCustomer at the end of the class.
 */
using Android.Content;
using Android.Graphics.Drawables;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using System;

namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    class YandexMapsDrawableHelper : CustomerDrawableHelper
    {
        public YandexMapsDrawableHelper(Context c, MapTypes mapType) : base(c, mapType)
        {
            // Prefills the 20 plain drawables before the instance is returned.
            GenerateDrawableResources(context);
        }

        private Tuple<int, Drawable> GetDrawableTupleForCustomerForYandex(Context context, ShapeTypes shapeType, int? number, int colorCode)
        {
            Tuple<int, Drawable> drawableTuple;
            if (NumberlessIcons)
            {
                drawableTuple = GetDrawableTupleWithoutNumber(shapeType, colorCode);
            }
            else
            {
                drawableTuple = GetDrawableTupleWithNumber(shapeType, number, colorCode);
            }
            return drawableTuple;
        }

        private Tuple<int, Drawable> GetDrawableTupleWithoutNumber(ShapeTypes shapeType, int colorCode)
        {
            Tuple<int, Drawable> drawableResource;
            if (DrawableResourcesDictionary.ContainsKey(GenerateKey(shapeType, colorCode)))
            {
                // A hit returns the shared cached tuple, so all markers of one shape and color
                // share a single Drawable.
                drawableResource = DrawableResourcesDictionary[GenerateKey(shapeType, colorCode)];
            }
            else
            {
                Drawable tempDrawable = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, null, colorCode);
                DrawableResourcesDictionary.Add(GenerateKey(shapeType, colorCode), new Tuple<int, Drawable>(colorCode, tempDrawable));
                // The instance just cached is also the one returned, so the first call and later
                // hits give the same object.
                drawableResource = new Tuple<int, Drawable>(colorCode, tempDrawable);
            }
            return drawableResource;
        }

        private Tuple<int, Drawable> GetDrawableTupleWithNumber(ShapeTypes shapeType, int? number, int colorCode)
        {
            Tuple<int, Drawable> drawableResource;
            if (DrawableResourcesDictionary.ContainsKey(GenerateKey(shapeType, colorCode)))
            {
                Drawable tempDrawable = DrawableResourcesDictionary[GenerateKey(shapeType, colorCode)].Item2;
                // The number is drawn onto the cached plain drawable. Numbered results are never
                // stored.
                drawableResource = new Tuple<int, Drawable>(colorCode, ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, number, tempDrawable));
            }
            else
            {
                Drawable tempDrawable = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, null, colorCode);
                DrawableResourcesDictionary.Add(GenerateKey(shapeType, colorCode), new Tuple<int, Drawable>(colorCode, tempDrawable));
                drawableResource = new Tuple<int, Drawable>(colorCode, ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, number, tempDrawable));
            }
            return drawableResource;
        }

        public Tuple<int, Drawable> GetYandexDrawableForCustomer(Context context, long? idCustomer, bool isInVisitList, int? number, bool flPlanned, int? colorResourceId
            , bool createForMap = false, long? idVisit = null)
        {
            int colorCode = GetColorCodeForCustomer(idCustomer, isInVisitList, colorResourceId, idVisit);
            ShapeTypes shapeType = GetShapeTypeForCustomer(idCustomer, isInVisitList, flPlanned);
            // The createForMap argument plays no part in the result.
            return GetDrawableTupleForCustomerForYandex(context, shapeType, number, colorCode);
        }
    }
}
