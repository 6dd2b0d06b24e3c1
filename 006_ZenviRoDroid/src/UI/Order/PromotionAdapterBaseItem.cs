/*
 * Row models for a promotion list: each carries its Promotion, and the subclasses add the applied
 * promotion, the unused reward options, or nothing for a promotion not earned.
 */
using System;
using System.Collections.Generic;

using Object = PRM;

namespace ZenviRo.Droid.UI.Order
{
    public class UnusedRewardItem : PromotionAdapterBaseItem
    {
        public Object.PromoFreeProductOptions FreeProductOption { get; set; }
        public List<Object.PromoDiscountOptions> DiscountOptions { get; set; }
    }

    public class NotEarnedPromotionItem : PromotionAdapterBaseItem
    {
    }

    public abstract class PromotionAdapterBaseItem
    {
        public Object.Promotion Promotion { get; set; }
    }

    public class UsedRewardItem : PromotionAdapterBaseItem
    {
        public Object.AppliedPromotion AppliedPromotion { get; set; }
    }
}
