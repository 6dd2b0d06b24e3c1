using System.Collections.Generic;
using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	/// <summary>
	/// An equipment (IdMem) placed at a customer (MEM_CUSTOMER_INVENTORY): what an audit of the customer checks.
	/// Equipment without a route (IdRoute null or 0) is not audited on the route.
	/// </summary>
	public partial class CustomerInventory : DbObject<CustomerInventory>
	{
		public long? IdCustomerInventory { get; set; }
		public long? IdMem { get; set; }
		public long? IdCustomer { get; set; }
		/// <summary>The customer who pays for the equipment.</summary>
		public long? IdMainCustomer { get; set; }
		public long? IdRoute { get; set; }
		public string DsBarcode { get; set; }
		public string DsSerial { get; set; }
		public long? IdModel { get; set; }
		public long? IdLogoType { get; set; }

		public Model Model => Model.GetInstance(IdModel);

		public LogoType LogoType => LogoType.GetInstance(IdLogoType);

		public static List<CustomerInventory> RetrieveByCustomer(long? idCustomer)
		{
			return Retrieve("ID_CUSTOMER = @p0 ORDER BY ID_CUSTOMER_INVENTORY", idCustomer);
		}

		/// <summary>The equipment with the barcode, at whichever customer it is; null when there is none.</summary>
		public static CustomerInventory RetrieveByBarcode(string dsBarcode)
		{
			return RetrieveFirst("DS_BARCODE = @p0", dsBarcode);
		}
	}
}
