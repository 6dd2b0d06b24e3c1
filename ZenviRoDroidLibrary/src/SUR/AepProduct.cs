using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	/// <summary>
	/// A product of an AEP. Products of promotion AEPs are the promotions of the products the customer's other AEPs
	/// agree on.
	/// </summary>
	public partial class AepProduct : DbObject<AepProduct>
	{
		/// <summary>SUR_AEP.ID_AEP_TYPE of a promotion AEP.</summary>
		const long PromotionAepType = 2;

		const string SelectWithProductName = "SELECT ap.*, p.DS_PRODUCT FROM SUR_AEP_PRODUCT ap LEFT JOIN PRD_PRODUCT p ON p.ID_PRODUCT = ap.ID_PRODUCT";

		public long? IdAepProduct { get; set; }

		public long? IdAep { get; set; }

		public long? IdProduct { get; set; }

		public long? IdAssortmentListType { get; set; }

		public bool FlTradeItemBasedQuestion { get; set; }

		/// <summary>The product's name, read with the row.</summary>
		public string DsProduct { get; set; }

		public PRD.Product Product => PRD.Product.GetInstance(IdProduct);

		public static List<AepProduct> RetrieveByIdAep(long idAep)
		{
			return Query(SelectWithProductName + " WHERE ap.ID_AEP = @p0", idAep);
		}

		/// <summary>The products the customer's AEPs agree on, promotions left out.</summary>
		public static List<AepProductDto> RetrieveByCustomer(CUS.Customer customer)
		{
			return RetrieveByAeps(customer.Aeps.Where(a => a.IdAepType != PromotionAepType));
		}

		/// <summary>The products of the customer's promotion AEPs.</summary>
		public static List<AepProductDto> RetrievePromoAepProductsByCustomer(CUS.Customer customer)
		{
			return RetrieveByAeps(customer.Aeps.Where(a => a.IdAepType == PromotionAepType));
		}

		static List<AepProductDto> RetrieveByAeps(IEnumerable<Aep> aeps)
		{
			List<object> idAeps = aeps.Select(a => (object)a.IdAep).ToList();
			if (idAeps.Count == 0)
				return new List<AepProductDto>();

			string parameters = string.Join(", ", idAeps.Select((id, i) => "@p" + i));
			return Query(SelectWithProductName + " WHERE ap.ID_AEP IN (" + parameters + ")", idAeps.ToArray())
				.Select(ap => new AepProductDto
				{
					IdAep = ap.IdAep,
					IdProduct = ap.IdProduct,
					AssortmentListTypeEnum = (AssortmentListTypes?)ap.IdAssortmentListType,
					FlTradeItemBasedQuestion = ap.FlTradeItemBasedQuestion
				})
				.ToList();
		}
	}
}
