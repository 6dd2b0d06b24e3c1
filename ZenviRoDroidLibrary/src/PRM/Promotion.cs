using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace PRM
{
	/// <summary>
	/// A promotion: its type, validity and rules (conditions with their rewards).
	/// </summary>
	public partial class Promotion : DbObject<Promotion>
	{
		public long? IdPromotion { get; set; }
		public string DsPromotion { get; set; }
		public string DsNote { get; set; }
		public long? IdPromotionType { get; set; }
		public DateTime? DtValidFrom { get; set; }
		public DateTime? DtValidTo { get; set; }

		public PromotionType PromotionType => PromotionType.GetInstance(IdPromotionType);

		/// <summary>
		/// The cast is unchecked, so an id with no matching member still gives a value. A null id
		/// stays null.
		/// </summary>
		public PromotionTypes? PromotionTypeEnum => (PromotionTypes?)IdPromotionType;

		public string DsPromotionName => DsPromotion;

		public string DsPromotionNameWithNumber => string.Format("{0} - {1}", IdPromotion, DsPromotion);

		/// <summary>
		/// A null end leaves its side of the " - " separator empty.
		/// </summary>
		public string DsPromotionValidInterval => string.Format("{0} - {1}", DtValidFrom?.ToShortDateString(), DtValidTo?.ToShortDateString());

		List<PromotionRule> rules;
		/// <summary>
		/// Loaded on first read and kept afterwards, so a later change to IdPromotion is not
		/// reflected.
		/// </summary>
		public List<PromotionRule> Rules => rules ?? (rules = PromotionRule.Retrieve("ID_PROMOTION = @p0 ORDER BY ID_PROMOTION_RULE", IdPromotion));
	}
}
