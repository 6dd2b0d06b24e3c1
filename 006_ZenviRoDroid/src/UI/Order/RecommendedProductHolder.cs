/*
 * Plain data holder for a recommended product, its unit and its quantity, with no behaviour of its
 * own.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;
using Bogus.Extensions;
using Com.Bumptech.Glide;
using PRD;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Views;
using Com.Nostra13.Universalimageloader.Core;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using static meltenex.pep.stdlib.Extension;

namespace ZenviRo.Droid.UI.Order
{
    public class RecommendedProductHolder
    {
        public long? IdProduct { get; set; }
        public long? IdUnit { get; set; }
        /// <summary>
        /// Nullable, so "no quantity given" is kept apart from a quantity of zero.
        /// </summary>
        public decimal? MtQuantity { get; set; }
    }
}
