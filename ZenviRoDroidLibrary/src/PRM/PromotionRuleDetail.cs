using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	/// <summary>
	/// One condition of a rule: at least MtMinQuantity (in IdUnit) of one product, or of the
	/// products of one brand (IdCategory3), or of any product when neither is given.
	/// </summary>
	public partial class PromotionRuleDetail : DbObject<PromotionRuleDetail>
	{
		public long? IdPromotionRuleDetail { get; set; }
		public long? IdPromotionRule { get; set; }
		public string DsRuleDetail { get; set; }
		public long? IdProduct { get; set; }
		public long? IdCategory3 { get; set; }
		public long? IdUnit { get; set; }
		public decimal? MtMinQuantity { get; set; }

		/// <summary>The order line is of a product this condition counts.</summary>
		public bool Matches(ORD.OrderDetail orderDetail)
		{
			PRD.ProductCache product = PRD.ProductCache.GetInstance(orderDetail.IdProduct);
			return (!IdProduct.HasValue || IdProduct.Equals(orderDetail.IdProduct))
				&& (!IdCategory3.HasValue || IdCategory3.Equals(product?.IdCategory3));
		}

		/// <summary>The quantity of the matching lines, in the condition's unit, reaches the minimum.</summary>
		public bool IsFulfilledBy(IEnumerable<ORD.OrderDetail> orderDetails)
		{
			decimal quantity = orderDetails.Where(Matches).Sum(d => QuantityInUnit(d));
			return quantity >= MtMinQuantity.GetValueOrDefault();
		}

		decimal QuantityInUnit(ORD.OrderDetail orderDetail)
		{
			if (!IdUnit.HasValue || IdUnit.Equals(orderDetail.IdUnit))
				return orderDetail.MtQuantity.GetValueOrDefault();
			decimal? multiplier = PRD.ProductCache.GetInstance(orderDetail.IdProduct)?.UnitMultiplier(orderDetail.IdUnit, IdUnit);
			// The factor is a rounded decimal (1/30); rounding the product back gives whole units for whole quantities.
			return decimal.Round(orderDetail.MtQuantity.GetValueOrDefault() * multiplier.GetValueOrDefault(), 10);
		}
	}
}
