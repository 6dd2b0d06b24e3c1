/*
 * Builds the promotion rows for one order in a RecyclerView and turns taps on them into apply or
 * unapply requests. RefreshAdapter rebuilds the private Items list from the Order property, and
 * only for unlimited-type orders. Rows are of three kinds: used rewards (promotions already on
 * valid order lines), unused rewards (free-product and discount options the order offers) and
 * not-earned promotions (other suitable ones). OnBindViewHolder and the click handlers pick their
 * behaviour by each row's exact runtime type and index Items by adapter position. RefreshAdapter
 * calls NotifyDataSetChanged, so rebuilding through it keeps Items and the shown rows in step.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CUS;
using Java.Lang;
using ORD;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using Android.Util;
using System.Linq;
using ZenviRo.Droid.Activities;
using Android.Support.V4.App;
using ZenviRo.Droid.ControlLibrary;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using PRM;
using TransactionDictionary = System.Collections.Generic.Dictionary<long, int>;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderPromotionListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the row's item when an unused-reward row is tapped; the adapter itself
        /// changes nothing in the order.
        /// </summary>
        public event EventHandler<UnusedRewardItem> ApplyRequested;

		/// <summary>
		/// The event is raised only when a handler is attached, so a tap with no subscriber does
		/// nothing.
		/// </summary>
		protected virtual void OnApplyRequested(UnusedRewardItem item)
		{
			if (ApplyRequested != null)
				ApplyRequested(this, item);
		}

		/// <summary>
		/// Raised only for used-reward rows whose promotion type is not automatic; automatic ones
		/// show a toast instead.
		/// </summary>
		public event EventHandler<UsedRewardItem> UnapplyRequested;

		protected virtual void OnUnapplyRequested(UsedRewardItem item)
		{
			if (UnapplyRequested != null)
				UnapplyRequested(this, item);
		}

		/// <summary>
		/// Caches one row's text and icon views and reports taps and long presses by adapter
		/// position.
		/// </summary>
		internal class OrderPromotionListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;
            public event EventHandler<int> ItemLongClick;

			protected virtual void OnItemClick(int x)
			{
				if (ItemClick != null)
					ItemClick(this, x);
			}

			protected virtual void OnItemLongClick(int pos)
			{
				if (ItemLongClick != null)
					ItemLongClick(this, pos);
			}

			public TextView txvPromotionName { get; set; }
            public TextView txvPromotionDate { get; set; }
            public TextView txvPromotionType { get; set; }
            public TextView txvPromotionDescription { get; set; }
            public ImageView ivPromotionIcon { get; set; }

            public OrderPromotionListViewHolder(View view) : base(view)
            {
                txvPromotionName = view.FindViewById<TextView>(Resource.Id.txvPromotionName);
                txvPromotionDate = view.FindViewById<TextView>(Resource.Id.txvPromotionDate);
                txvPromotionType = view.FindViewById<TextView>(Resource.Id.txvPromotionType);
                txvPromotionDescription = view.FindViewById<TextView>(Resource.Id.txvPromotionDescription);
                ivPromotionIcon = view.FindViewById<ImageView>(Resource.Id.ivPromotionIcon);

                view.Click += delegate
                {
                    // AdapterPosition is read at click time, so it matches the current list; it is
                    // -1 (no position) while a row is being removed, which both adapter handlers
                    // ignore.
                    OnItemClick(base.AdapterPosition);
                };

				view.LongClick += delegate
				{
					OnItemLongClick(base.AdapterPosition);
				};
            }
        }

        /// <summary>
        /// Display order is used rewards, then free-product options, then discount groups, then
        /// not-earned promotions.
        /// </summary>
        private List<PromotionAdapterBaseItem> Items { get; set; } = new List<PromotionAdapterBaseItem>();
        /// <summary>
        /// Must be set before RefreshAdapter; while it is null the list stays empty.
        /// </summary>
        public ORD.Order Order { get; set; } = null;

		public void RefreshAdapter()
        {
			// Clearing first means that any order that is not unlimited ends with no rows.
			Items.Clear();

			if (Order != null && Order.OrderType == OrderTypes.Unlimited)
            {
                // Records every promotion id given a row, so the last step does not list it again
                // as not earned.
                var addedPromotionIds = new HashSet<long?>();

                foreach (var appliedPromotion in GetAppliedPromotions())
                {
                    addedPromotionIds.Add(appliedPromotion.IdPromotion);

                    Items.Add(new UsedRewardItem()
                    {
                        Promotion = Promotion.GetInstance(appliedPromotion.IdPromotion),
                        AppliedPromotion = appliedPromotion
                    });
                }

                // Each free-product option gets its own row, so two options of one promotion give
                // two rows.
                foreach (var freeProductOption in Order.FreeProductOptions)
                {
                    addedPromotionIds.Add(freeProductOption.IdPromotion);

                    Items.Add(new UnusedRewardItem()
                    {
                        Promotion = Promotion.GetInstance(freeProductOption.IdPromotion),
                        FreeProductOption = freeProductOption
                    });
                }

                // Discount options are grouped by promotion id: three options for promotion 12 and
                // one for 15 give two rows, the first holding a list of three.
                foreach (var dio in Order.DiscountOptions.GroupBy(dio => dio.IdPromotion).ToDictionary(g => g.Key, g => g.ToList()))
                {
                    addedPromotionIds.Add(dio.Key);

                    Items.Add(new UnusedRewardItem()
                    {
                        Promotion = Promotion.GetInstance(dio.Key),
                        DiscountOptions = dio.Value
                    });
                }

                // Suitable promotions of a constant type are never shown; the rest appear only if
                // no earlier step added their id.
                var notAddedSuitablePromotions = Order.CustomerDelivery.SuitablePromotions.Where(p => !p.PromotionType.FlConstant && !addedPromotionIds.Contains(p.IdPromotion)).ToList();

                foreach (var promotion in notAddedSuitablePromotions)
                {
                    Items.Add(new NotEarnedPromotionItem()
                    {
                        Promotion = promotion
                    });
                }
            }

			NotifyDataSetChanged();
		}

        private List<AppliedPromotion> GetAppliedPromotions()
        {
            // Only valid lines and their valid promotion links count. Grouping by promotion and
            // rule gives one entry per pair, so one promotion under two rules yields two used
            // rows.
            return Order.OrderDetails
                .Where(d => d.Valid)
                .SelectMany(d => d.Promotions)
                .Where(p => p.Valid)
                .GroupBy(p => new { p.IdPromotion, p.IdPromotionRule })
                .Select(g => new AppliedPromotion
                {
                    IdPromotion = g.Key.IdPromotion,
                    IdPromotionRule = g.Key.IdPromotionRule
                })
                .ToList();
        }

		public override int ItemCount
		{
			get { return Items.Count; }
		}

		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
            if (position < 0)
                return;

            var tableItem = Items[position];
            var promotion = tableItem.Promotion;
            var viewHolder = holder as OrderPromotionListViewHolder;

            // Holders are reused, so opacity is reset here; otherwise a recycled not-earned row
            // would stay half transparent.
            viewHolder.ItemView.Alpha = 1;
            viewHolder.txvPromotionName.Text = promotion.DsPromotionName;
            viewHolder.txvPromotionDate.Text = promotion.DsPromotionValidInterval;
            // D6 pads the id to six digits, e.g. 42 becomes "000042".
            viewHolder.txvPromotionType.Text = $"{promotion.PromotionType.DsPromotionType} ({promotion.IdPromotion:D6})";

            // Exact type comparison rather than "is", so only these three exact classes match a
            // branch.
            if (tableItem.GetType() == typeof(NotEarnedPromotionItem))
            {
                viewHolder.ItemView.Alpha = 0.5f;
                viewHolder.ivPromotionIcon.SetImageResource(Resource.Drawable.promoRewardInactive);
                viewHolder.txvPromotionDescription.Text = promotion.DsNote;
            }
            else if (tableItem.GetType() == typeof(UnusedRewardItem))
            {
                var item = (UnusedRewardItem)tableItem;
                viewHolder.ivPromotionIcon.SetImageResource(Resource.Drawable.promoRewardExecuted);

                // A row from the free-product step carries FreeProductOption; a discount row
                // carries a list instead.
                if (item.FreeProductOption != null)
                {
                    viewHolder.txvPromotionDescription.Text = Global.Context.GetString(Resource.String.PromotionListAdapter_AvailablePresent).With(item.FreeProductOption.DsInfo);
                }
                else if (!item.DiscountOptions.IsNullOrEmpty())
                {
                    // The reward texts of all options in the group are joined with "; ", e.g. "A;
                    // B".
                    viewHolder.txvPromotionDescription.Text = Global.Context.GetString(Resource.String.PromotionListAdapter_AvailableDiscount).With(string.Join("; ", item.DiscountOptions.Select(dio => dio.DsReward)));
                }
            }
            else if (tableItem.GetType() == typeof(UsedRewardItem))
            {
                // Automatic promotions get their own icon, matching the tap handler that refuses
                // to unapply them.
                if (promotion.PromotionType.ApplicationMode == ApplicationModes.Automatic)
                {
                    viewHolder.ivPromotionIcon.SetImageResource(Resource.Drawable.promoRewardAppliedAutomatic);
                }
                else
                {
                    viewHolder.ivPromotionIcon.SetImageResource(Resource.Drawable.promoRewardApplied);
                }

                viewHolder.txvPromotionDescription.Text = Global.Context.GetString(Resource.String.PromotionListAdapter_UsedPromotionScore);
            }
        }

		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
            // Inflated with attachToRoot false, so the RecyclerView adds the view itself while
            // layout params still come from the parent.
            var vh = new OrderPromotionListViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.tListviewElementOrderPromotionList, parent, false));

            vh.ItemClick += ViewHolder_ItemClick;

            // A long press on any row kind opens the detail dialog. Like a tap, it is dropped
            // when the position is negative.
            vh.ItemLongClick += (s, e) => 
            {
                if (e < 0)
                    return;

                var promotion = Items[e].Promotion;
                // The dialog needs the support fragment manager of the host activity, taken from
                // the parent's context.
                var activity = parent.Context as BaseActivity;

                var orderPromotionDetailDialog = new OrderPromotionDetailDialog()
                {
                    ShowsDialog = true,
                    IdPromotion = promotion.IdPromotion
                };

				orderPromotionDetailDialog.Show(activity.SupportFragmentManager, "order_promotion_detail");
            };

            return vh;
        }


        /// <summary>
        /// Tap handler: not-earned rows only show a toast, unused rewards ask to be applied, used
        /// rewards ask to be unapplied unless automatic.
        /// </summary>
        private void ViewHolder_ItemClick(object sender, int e)
        {
            if (e < 0)
                return;

            var tableItem = Items[e];
            var promotion = tableItem.Promotion;

            if (tableItem.GetType() == typeof(NotEarnedPromotionItem))
            {
                ControlUtils.ShowToast(ControlUtils.GlobalContext, Global.Context.GetString(Resource.String.PromotionListAdapter_NotAvailableForUsage));
            }
            else if (tableItem.GetType() == typeof(UnusedRewardItem))
            {
                var item = (UnusedRewardItem)tableItem;

                OnApplyRequested(item);
            }
            else if (tableItem.GetType() == typeof(UsedRewardItem))
            {
                var item = (UsedRewardItem)tableItem;

                if (promotion.PromotionType.ApplicationMode == ApplicationModes.Automatic)
                {
                    ControlUtils.ShowToast(ControlUtils.GlobalContext, Global.Context.GetString(Resource.String.PromotionListAdapter_AutomaticPromotionCannotBeUnapplied));
                }
                else
                {
                    OnUnapplyRequested(item);
                }
            }
        }
	}
}
