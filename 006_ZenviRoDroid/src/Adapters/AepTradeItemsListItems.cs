/*
 * Row models of the AEP trade items list: a category header, a product row that holds the answers
 * typed for it, and a promo AEP row listed under a product. Each GetType returns the view type
 * code the adapter switches on (0, 1 or 5). A promo row points to its product through ItemId,
 * which equals the product's Id.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Interop;
using SUR;
using InputTypes = Android.Text.InputTypes;

namespace ZenviRo.Droid.Adapters
{
    public class AepTradeItemsListHeader : ListItem
    {
        public long? Id { get; set; }
        public string Title { get; set; }

        public override int GetType()
        {
            return 0;
        }
    }

    public class AepTradeItemsListItem : ListItem
    {
        /// <summary>
        /// A sequential id assigned on each rebuild rather than a database id; promo rows refer to
        /// it.
        /// </summary>
        public long? Id { get; set; }
        /// <summary>
        /// Equals the Id of the header the row is listed under, and decides that header's
        /// visibility.
        /// </summary>
        public long? HeaderId { get; set; }
        public string ProductName { get; set; }
		public bool ShowFocusFlag { get; set; }
		public bool ShowPromoStar { get; set; }
        public decimal? Quantity { get; set; }
        public long? SelectedIdAepDistributionType { get; set; }
        public bool ShowQuestionMark { get; set; }

        /// <summary>
        /// Starts empty so the adapter's lookups find no saved answer instead of meeting null; it
        /// is filled only when saved results exist.
        /// </summary>
        public List<ResultAepDetail> SavedItems { get; set; } = new List<ResultAepDetail>();
        public long? IdAep { get; set; }
        public long? IdAepType { get; set; }
        public long? IdProduct { get; set; }
        public long? IdCategory3 { get; set; }
        public long? IdCategory7 { get; set; }
        public long? IdBusinessCategory1 { get; set; }
        public long? IdBusinessCategory2 { get; set; }

        public override int GetType()
        {
            return 1;
        }
    }

    public class AepTradeItemsListItemDetail : ListItem
    {
        public long? ItemId { get; set; }
        public string PromoAepName { get; set; }

        public bool? PromoPrice { get; set; }
        public bool? OutOfCommunication { get; set; }

        public List<ResultAepDetail> SavedItems { get; set; } = new List<ResultAepDetail>();
        public long? IdAep { get; set; }
        public long? IdAepType { get; set; }
        public long? IdProduct { get; set; }

        public bool PromoPriceEnabled { get; set; }
        public bool OutOfCommunicationEnabled { get; set; }

        public override int GetType()
        {
            return 5;
        }
    }
}
