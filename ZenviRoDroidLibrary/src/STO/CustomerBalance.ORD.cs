using System.Collections.Generic;

namespace STO
{
	// Members the order code reads; the customer balance's own file defines them in full.
	public partial class CustomerBalance
	{
		public List<CustomerBalanceDetail> Details { get; } = new List<CustomerBalanceDetail>();
	}
}
