using System;
using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	/// <summary>
	/// A commercial contract with a customer (CUS_CONTRACT): its period, price list, credit area and
	/// open items; customers are linked to it through ContractCustomer.
	/// </summary>
	public partial class Contract : DbObject<Contract>
	{
		public long? IdContract { get; set; }
		/// <summary>The contract's own customer.</summary>
		public long? IdCustomer { get; set; }
		public string DsCommercialContract { get; set; }
		public string DsPeriod { get; set; }
		public long? IdPriceList { get; set; }
		public string DsPriceListType { get; set; }
		public string DsCreditControlArea { get; set; }
		public long? MtDueDays { get; set; }
		public bool FlActive { get; set; }
		public DateTime? DtValidFrom { get; set; }
		public DateTime? DtValidTo { get; set; }

		/// <summary>The contract's own customer.</summary>
		public Customer Customers => Customer.GetInstance(IdCustomer);

		public List<ACC.OpenItem> OpenItems => ACC.OpenItem.Retrieve("ID_CONTRACT = @p0", IdContract);

		/// <summary>The product categories of the contract's assortment list.</summary>
		public List<ContractAssortmentListCategory> ContractAssortmentListCategories => ContractAssortmentListCategory.Retrieve("ID_CONTRACT = @p0 ORDER BY DS_CATEGORY", IdContract);

		/// <summary>"contract - payer's title", or the contract alone when it has no payer.</summary>
		public string GetContractDescriptionWithPayer()
		{
			ContractCustomer payer = ContractCustomer.RetrivePayerByIdContract(IdContract);
			string title = Customer.GetInstance(payer?.IdCustomer ?? IdCustomer)?.DsTitle;
			return string.IsNullOrWhiteSpace(title) ? DsCommercialContract : $"{DsCommercialContract} - {title}";
		}
	}
}
