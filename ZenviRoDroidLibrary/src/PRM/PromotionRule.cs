using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	/// <summary>
	/// A rule of a promotion: its conditions (RuleDetails), all of which an order must meet, and the
	/// rewards it then earns.
	/// </summary>
	public partial class PromotionRule : DbObject<PromotionRule>
	{
		public long? IdPromotionRule { get; set; }
		public long? IdPromotion { get; set; }
		public string DsRule { get; set; }

		List<PromotionRuleDetail> ruleDetails;
		public List<PromotionRuleDetail> RuleDetails => ruleDetails ?? (ruleDetails = PromotionRuleDetail.Retrieve("ID_PROMOTION_RULE = @p0 ORDER BY ID_PROMOTION_RULE_DETAIL", IdPromotionRule));

		List<PromotionReward> rewards;
		public List<PromotionReward> Rewards => rewards ?? (rewards = PromotionReward.Retrieve("ID_PROMOTION_RULE = @p0 ORDER BY ID_PROMOTION_REWARD", IdPromotionRule));

		/// <summary>
		/// The reward that gives the product: the one naming it, else one whose product group holds it.
		/// </summary>
		public PromotionReward GetRelatedRewardWithProductId(long? idProduct)
		{
			return Rewards.FirstOrDefault(r => r.IdProduct.HasValue && r.IdProduct.Equals(idProduct))
				?? Rewards.FirstOrDefault(r => r.IdProductGroup.HasValue && PRD.ProductGroup.GetInstance(r.IdProductGroup)?.IdProducts.Contains(idProduct) == true);
		}

		/// <summary>The lines meet every condition of the rule; a rule without conditions needs any line.</summary>
		public bool IsFulfilledBy(List<ORD.OrderDetail> orderDetails)
		{
			if (!RuleDetails.Any())
				return orderDetails.Any();
			return RuleDetails.All(rd => rd.IsFulfilledBy(orderDetails));
		}

		/// <summary>The lines of products the rule's conditions count; all lines when it has none.</summary>
		public List<ORD.OrderDetail> MatchingLines(List<ORD.OrderDetail> orderDetails)
		{
			if (!RuleDetails.Any())
				return orderDetails;
			return orderDetails.Where(d => RuleDetails.Any(rd => rd.Matches(d))).ToList();
		}
	}
}
