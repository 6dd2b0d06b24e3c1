/*
 * Abstract base for the icons that mark customers on a map or in a list. GetInstance picks the
 * Google, Yandex or List subclass. Each subclass constructor prefills the caches with plain
 * drawables for every shape and color pair. GetColorCodeForCustomer and GetShapeTypeForCustomer
 * derive a color resource id and a shape from visit, order and calendar state. Subclasses combine
 * the two into a cache lookup, and when NumberlessIcons is false they draw a number onto the
 * cached plain icon.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using System;
using System.Collections.Generic;
using System.Linq;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using ZenviRo.Droid.Library;
using CUS;
using ORD;

namespace ZenviRo.Droid.UI.MapsFragmentsHelper
{
    public abstract class CustomerDrawableHelper
    {
        private readonly MapTypes mapType;
        protected Context context;

        /// <summary>
        /// Cache keyed by GenerateKey. The tuple holds the color resource id and the plain drawable
        /// with no number drawn on it.
        /// </summary>
        protected Dictionary<string, Tuple<int, Drawable>> DrawableResourcesDictionary = new Dictionary<string, Tuple<int, Drawable>>();
        protected Dictionary<string, Tuple<int, Bitmap>> BitmapResourcesDictionary = new Dictionary<string, Tuple<int, Bitmap>>();
        /// <summary>
        /// When true, subclasses hand back cached plain icons instead of rendering a numbered one
        /// on each call.
        /// </summary>
        protected bool NumberlessIcons;

        protected CustomerDrawableHelper(Context c, MapTypes mapType)
        {
            context = c;
        }

        /// <summary>
        /// Returns null for any MapTypes value other than the three handled. The per-map getters
        /// exist only on the subclasses, so the result must be cast to reach them.
        /// </summary>
        public static CustomerDrawableHelper GetInstance(Context c, MapTypes mapType)
        {
            CustomerDrawableHelper mapHelper = null;
            switch (mapType)
            {
                case MapTypes.Google:
                    mapHelper = new GoogleMapsDrawableHelper(c, mapType);
                    break;
                case MapTypes.Yandex:
                    mapHelper = new YandexMapsDrawableHelper(c, mapType);
                    break;
                case MapTypes.List:
                    mapHelper = new ListItemDrawableHelper(c, mapType);
                    break;
                default:
                    break;
            }

            return mapHelper;
        }

        public void ActivateMemorySavingMode(bool memorySaver)
        {
            NumberlessIcons = memorySaver;
        }

        /// <summary>
        /// Prefills 4 shapes × 5 colors = 20 entries. The ContainsKey check keeps Add from throwing
        /// if this runs again on a filled cache.
        /// </summary>
        protected virtual void GenerateDrawableResources(Context c)
        {
            List<ShapeTypes> shapes = GetAllShapeTypesAsList();
            List<int> colors = GetAllColorsForCustomerList();

            foreach (ShapeTypes shape in shapes)
            {
                foreach (int color in colors)
                {
                    Drawable drawableNumberless = ZenviRo.Droid.ControlLibrary.ControlUtils.CreateDrawable(c, shape, null, color);
                    if (!DrawableResourcesDictionary.ContainsKey(GenerateKey(shape, color)))
                    {
                        DrawableResourcesDictionary.Add(GenerateKey(shape, color), new Tuple<int, Drawable>(color, drawableNumberless));
                    }
                }
            }
        }

        protected List<int> GetAllColorsForCustomerList()
        {
            return new List<int> { Resource.Color.darkgreen, Resource.Color.gray, Resource.Color.lightgreen, Resource.Color.red, Resource.Color.darkgray };
        }

        protected List<ShapeTypes> GetAllShapeTypesAsList()
        {
            return new List<ShapeTypes>
            {
                ShapeTypes.Diamond,
                ShapeTypes.Square,
                ShapeTypes.RightTriangle,
                ShapeTypes.LeftTriangle
            };
        }

        /// <summary>
        /// The key is the shape's enum name followed by the decimal color resource id, for example
        /// "Square" plus the id digits.
        /// </summary>
        protected string GenerateKey(ShapeTypes shapeType, int colorId) => shapeType + colorId.ToString();

        /// <summary>
        /// Decision order: default darkgray. For a visit-list customer who was visited, any order
        /// gives red. With no orders, an ongoing visit of this customer gives gray, or darkgreen if
        /// idVisit names a different visit; otherwise darkgreen. A customer outside the visit list
        /// and not in the calendar gets lightgreen. A non-null colorResourceId overrides every
        /// case. Example: visited, no orders, ongoing visit of this customer, idVisit null, no
        /// override gives gray.
        /// </summary>
        public virtual int GetColorCodeForCustomer(long? idCustomer, bool isInVisitList, int? colorResourceId, long? idVisit)
        {
            int colorCode = Resource.Color.darkgray;
            bool? flCustomerWithCompletedVisit = null;
            if (isInVisitList)
            {
                //green for visited customers, valid for planned and unplanned visits
                if (Customer.IsCustomerVisited(idCustomer))
                {
                    // Orders for the customer and visit take precedence over any ongoing-visit
                    // state.
                    if (ORD.Order.RetrieveByCustomer(idCustomer, idVisit).Any())
                        colorCode = (Resource.Color.red);
                    else
                    {
                        //если идет визит - то только для него показывается прямоугольник
                        if ((Global.IsVisitOnGoing) && Global.Visit.IdCustomer.Equals(idCustomer))
                        {
                            // With no idVisit, any ongoing visit of this customer is enough for
                            // gray.
                            if (idVisit != null)
                            {
                                if (Global.Visit.IdVisit.Equals(idVisit))
                                    colorCode = Resource.Color.gray;
                                else
                                    colorCode = Resource.Color.darkgreen;
                            }
                            else
                                colorCode = Resource.Color.gray;
                        }
                        else
                            colorCode = Resource.Color.darkgreen;
                    }
                }
                else if (flCustomerWithCompletedVisit != null)
                    colorCode = flCustomerWithCompletedVisit.Value ? Resource.Color.darkgreen : Resource.Color.red;
            }
            else if (!Customer.IsCustomerBelongsToZCalendar(idCustomer))
                colorCode = Resource.Color.lightgreen;
            // The override is applied last, so it wins even over red.
            if (colorResourceId != null)
                colorCode = colorResourceId.Value;
            return colorCode;
        }

        /// <summary>
        /// Outside the visit list the shape is Diamond, and planned customers get Square. Unplanned
        /// customers get RightTriangle, unless they are unvisited and HasAnyOrderWithoutVisit
        /// returns any non-null value, true or false, which gives LeftTriangle.
        /// </summary>
        public virtual ShapeTypes GetShapeTypeForCustomer(long? idCustomer, bool isInVisitList, bool flPlanned)
        {
            bool visited = false;
            bool? docsWithoutVisit = null;

            ShapeTypes shapeType = ShapeTypes.Diamond;
            if (!isInVisitList)
                shapeType = ShapeTypes.Diamond;
            else
            {
                // The visited result only matters in the unplanned branch. A planned customer is a
                // Square either way.
                visited = Customer.IsCustomerVisited(idCustomer);
                if (flPlanned)
                    shapeType = ShapeTypes.Square;
                else
                {
                    shapeType = ShapeTypes.RightTriangle;
                    if (!visited)
                    {
                        docsWithoutVisit = CUS.Customer.GetInstance(idCustomer).HasAnyOrderWithoutVisit;
                        if (docsWithoutVisit != null)
                            shapeType = ShapeTypes.LeftTriangle;
                    }
                }
            }
            return shapeType;
        }
    }
}
