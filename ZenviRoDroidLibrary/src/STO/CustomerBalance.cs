using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.Library.ORM;

namespace STO
{
	/// <summary>
	/// A stock count at a customer (STO_CUSTOMER_BALANCE): the quantity counted on the shelf per product
	/// (CustomerBalanceDetail). Saved with its lines by CountingManager.
	/// </summary>
	public partial class CustomerBalance : DbObject<CustomerBalance>
	{
		public long? IdCustomerBalance { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdRoute { get; set; }
		public long? IdDealer { get; set; }
		public long? IdVisit { get; set; }
		public DateTime? DtCounting { get; set; }
		public bool VrFlSent { get; set; }

		List<CustomerBalanceDetail> details;

		/// <summary>The count's lines: the stored ones, read once; the screens add lines and mark removed ones not valid.</summary>
		public List<CustomerBalanceDetail> Details => details ?? (details = IdCustomerBalance == null ? new List<CustomerBalanceDetail>() : CustomerBalanceDetail.Retrieve("ID_CUSTOMER_BALANCE = @p0", IdCustomerBalance));

		/// <summary>The customer's stock count of today; null when there is none yet.</summary>
		public static CustomerBalance RetrieveByCustomer(long? idCustomer)
		{
			return RetrieveFirst("ID_CUSTOMER = @p0 AND DT_COUNTING >= @p1 ORDER BY ID_CUSTOMER_BALANCE DESC", idCustomer, DateTime.Today);
		}

		protected override void Validate()
		{
			if (!Details.Any(d => d.Valid))
				Errors.Add("No product is counted.");
		}
	}
}
