using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace POS
{
	/// <summary>
	/// A quantity of trade equipment (a product) at a customer, owned by a payer (IdMainCustomer), or in stock at a
	/// warehouse (POS_BALANCE).
	/// </summary>
	public partial class Balance : DbObject<Balance>
	{
		public long? IdBalance { get; set; }
		public long? IdCustomer { get; set; }
		public long? IdMainCustomer { get; set; }
		public long? IdWarehouse { get; set; }
		public long? IdProduct { get; set; }
		public int MtQuantity { get; set; }

		public CUS.Customer Customer => CUS.Customer.GetInstance(IdCustomer);

		public CUS.Customer MainCustomer => CUS.Customer.GetInstance(IdMainCustomer);

		public PRD.Product Product => PRD.Product.GetInstance(IdProduct);

		/// <summary>The equipment installed at the customer.</summary>
		public static List<Balance> RetrieveByIdCustomer(long? idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0", idCustomer);
		}

		/// <summary>The equipment in stock at the warehouse.</summary>
		public static List<Balance> RetrieveByIdWarehouse(long? idWarehouse)
		{
			return Retrieve("ID_WAREHOUSE = @p0", idWarehouse);
		}
	}
}
