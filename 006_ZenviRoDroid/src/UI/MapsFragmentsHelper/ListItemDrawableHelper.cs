/*
 * List-row variant that returns Drawables paired with a color resource id. Customers outside the
 * visit list get only a color, with a null drawable. Otherwise it uses the shared cache with the
 * same numbered or numberless choice as the map helpers.
 */
using Android.Content;
using Android.Graphics.Drawables;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using System;

namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    class ListItemDrawableHelper : CustomerDrawableHelper
    {
        public ListItemDrawableHelper(Context c, MapTypes mapType) : base(c, mapType)
        {
            GenerateDrawableResources(context);
        }

        public Tuple<int, Drawable> GetListDrawableForCustomer(Context context, long? idCustomer, bool isInVisitList, int? number, bool flPlanned, int? colorResourceId
            , bool createForMap = false, long? idVisit = null)
        {
            // The passed context replaces the stored one, and later CreateDrawable calls use it. A
            // null context returns null before any lookup.
            this.context = context;
            if (this.context == null)
                return null;
            // Color and shape are computed even for customers outside the visit list, although
            // only the color is used for them.
            int colorCode = GetColorCodeForCustomer(idCustomer, isInVisitList, colorResourceId, idVisit);
            ShapeTypes shapeType = GetShapeTypeForCustomer(idCustomer, isInVisitList, flPlanned);
            return GetDrawableTupleForCustomerForList(context, shapeType, number, colorCode, isInVisitList);
        }

        private Tuple<int, Drawable> GetDrawableTupleForCustomerForList(Context context, ShapeTypes shapeType, int? number, int colorCode
            , bool isInVisitList)
        {
            Tuple<int, Drawable> drawableTuple;

            if (!isInVisitList)
            {
                // Not in the visit list gives a tuple of the color and a null drawable, so the row
                // gets a color but no icon.
                drawableTuple = new Tuple<int, Drawable>(colorCode, null);
            }
            else if (NumberlessIcons)
            {
                drawableTuple = GetDrawableTupleWithoutNumber(shapeType, colorCode);
            }
            else
            {
                // The number is drawn onto the cached plain drawable, producing a new drawable on
                // each call.
                drawableTuple = GetDrawableTupleWithNumber(shapeType, colorCode, number);
            }
            return drawableTuple;
        }

        private Tuple<int, Drawable> GetDrawableTupleWithNumber(ShapeTypes shapeType, int colorCode, int? number)
        {
            Tuple<int, Drawable> drawableResource;
            if (DrawableResourcesDictionary.ContainsKey(GenerateKey(shapeType, colorCode)))
            {
                Drawable tempDrawable = DrawableResourcesDictionary[GenerateKey(shapeType, colorCode)].Item2;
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

        private Tuple<int, Drawable> GetDrawableTupleWithoutNumber(ShapeTypes shapeType, int colorCode)
        {
            Tuple<int, Drawable> drawableResource;
            if (DrawableResourcesDictionary.ContainsKey(GenerateKey(shapeType, colorCode)))
            {
                // A hit returns the shared cached tuple, so rows with the same shape and color get
                // the same Drawable instance.
                drawableResource = DrawableResourcesDictionary[GenerateKey(shapeType, colorCode)];
            }
            else
            {
                Drawable tempDrawable = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, null, colorCode);
                DrawableResourcesDictionary.Add(GenerateKey(shapeType, colorCode), new Tuple<int, Drawable>(colorCode, tempDrawable));
                // On a miss the returned drawable comes from a separate CreateDrawable call, not
                // the instance just cached, so the first call and later hits return different
                // objects.
                drawableResource = new Tuple<int, Drawable>(colorCode, ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(context, shapeType, colorCode, (int?)null));
            }
            return drawableResource;
        }
    }
}
